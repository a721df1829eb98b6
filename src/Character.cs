/*
 * Defines a base type holding three public float movement values, and six subclasses that add no
 * members, so every instance starts with all three values at zero until something outside sets
 * them.
 */
namespace ToMMovementTweaker
{
    class Character
    {
        public float jumpheight;
        public float runspeed;
        public float dashspeed;
    }

    class Duran : Character
    {
    }

    class Angela: Character
    {
        public Angela()
        {
        }
    }

    class Kevin: Character
    {
        public Kevin()
        {
        }
    }

    class Charlotte: Character
    {
        public Charlotte()
        {
        }
    }

    class Hawkeye : Character
    {
        public Hawkeye()
        {
        }
    }

    class Riesz : Character
    {
        public Riesz()
        {
        }
    }
}
