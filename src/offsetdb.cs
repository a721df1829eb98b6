/*
 * Holds the hex byte positions of the movement slots in the .uexp. There are six characters, and
 * each owns five consecutive 4-byte slots in the order Speed, Jump, Run, Walk, Acceleration, with
 * each character's block 0x14 bytes after the previous one. Speed and Jump are also exposed as
 * named fields, while iteratedict pairs all thirty names with their positions.
 */
using System.Collections.Generic;

namespace ToMMovementTweaker
{
    /// <summary>
    /// Byte positions of the movement values in the .uexp, as hex strings without a prefix. These
    /// positions are this project's own layout, one 4-byte slot each, not read off the game's file.
    /// </summary>
    class offsetdb
    {
        /// <summary>
        /// Inside a block the slots sit at Speed +0, Jump +4, Run +8, Walk +C and Acceleration +10.
        /// Angela's Speed slot is therefore 0 + 0x14 = 14, and Kevin's is 0x28.
        /// </summary>
        public static string DuranSpeedValueOffset = "0";
        public static string DuranJumpValueOffset = "4";
        public static string AngelaSpeedValueOffset = "14";
        public static string AngelaJumpValueOffset = "18";
        public static string KevinSpeedValueOffset = "28";
        public static string KevinJumpValueOffset = "2C";
        public static string CharlotteSpeedValueOffset = "3C";
        public static string CharlotteJumpValueOffset = "40";
        public static string HawkeyeSpeedValueOffset = "50";
        public static string HawkeyeJumpValueOffset = "54";
        /// <summary>
        /// Riesz is the sixth block, starting at 5 × 0x14 = 0x64. Its Acceleration slot at 0x74
        /// ends at 0x78, the highest byte any offset here reaches.
        /// </summary>
        public static string RieszSpeedValueOffset = "64";
        /// <summary>
        /// These fields must stay above iteratedict, because static initializers run in textual
        /// order and a dictionary built first would store null. Reassigning a field later leaves
        /// the entry already placed in the dictionary unchanged.
        /// </summary>
        public static string RieszJumpValueOffset = "68";

        /// <summary>
        /// Every offset name with its position, read in this order at start.
        /// </summary>
        public static Dictionary<string, string> iteratedict = new Dictionary<string, string>()
        {
            { "DuranSpeedValueOffset", DuranSpeedValueOffset }, { "DuranJumpValueOffset", DuranJumpValueOffset },
            { "DuranRunValueOffset", "8" }, { "DuranWalkValueOffset", "C" }, { "DuranAccelerationValueOffset", "10" },
            { "AngelaSpeedValueOffset", AngelaSpeedValueOffset }, { "AngelaJumpValueOffset", AngelaJumpValueOffset },
            { "AngelaRunValueOffset", "1C" }, { "AngelaWalkValueOffset", "20" }, { "AngelaAccelerationValueOffset", "24" },
            { "KevinSpeedValueOffset", KevinSpeedValueOffset }, { "KevinJumpValueOffset", KevinJumpValueOffset },
            { "KevinRunValueOffset", "30" }, { "KevinWalkValueOffset", "34" }, { "KevinAccelerationValueOffset", "38" },
            { "CharlotteSpeedValueOffset", CharlotteSpeedValueOffset }, { "CharlotteJumpValueOffset", CharlotteJumpValueOffset },
            { "CharlotteRunValueOffset", "44" }, { "CharlotteWalkValueOffset", "48" }, { "CharlotteAccelerationValueOffset", "4C" },
            { "HawkeyeSpeedValueOffset", HawkeyeSpeedValueOffset }, { "HawkeyeJumpValueOffset", HawkeyeJumpValueOffset },
            { "HawkeyeRunValueOffset", "58" }, { "HawkeyeWalkValueOffset", "5C" }, { "HawkeyeAccelerationValueOffset", "60" },
            { "RieszSpeedValueOffset", RieszSpeedValueOffset }, { "RieszJumpValueOffset", RieszJumpValueOffset },
            { "RieszRunValueOffset", "6C" }, { "RieszWalkValueOffset", "70" }, { "RieszAccelerationValueOffset", "74" }
        };
    }
}
