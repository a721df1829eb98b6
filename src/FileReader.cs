/*
 * Hands out Pair objects built from two fixed relative paths: a .uasset file and its .uexp sibling
 * in the same folder.
 */
namespace ToMMovementTweaker
{
    class FileReader
    {
        private Pair pair;

        public FileReader()
        {
            
        }

        public Pair getANewPair()
        {
            // Each call overwrites the stored field with a fresh Pair.
            pair = new Pair("Trials of Mana-WindowsNoEditor_1_P/Trials of Mana/Content/Game00/GameMain/XeGameInstance.uasset", "Trials of Mana-WindowsNoEditor_1_P/Trials of Mana/Content/Game00/GameMain/XeGameInstance.uexp");
            return pair;
        }
    }
}
