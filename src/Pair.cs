using System;
using System.Globalization;
using System.IO;

namespace ToMMovementTweaker
{
    /// <summary>
    /// The game's .uasset and its matching .uexp, both held open for reading and writing.
    /// </summary>
    class Pair
    {
        public enum CharToEdit { Duran, Angela, Kevin, Charlotte, Hawkeye, Riesz }

        public enum ValueToEdit { DashSpeed, Jump, RunSpeed, WalkSpeed, Acceleration }

        /// <summary>
        /// The word each ValueToEdit stands under in the offsetdb names, in the enum's order.
        /// </summary>
        private static readonly string[] offsetwords = { "Speed", "Jump", "Run", "Walk", "Acceleration" };

        public FileStream uexpstream;
        private FileStream uassetstream;
        private string uassetpath;
        private string uexppath;

        public Pair(string uassetpath, string uexppath)
        {
            this.uassetpath = uassetpath;
            this.uexppath = uexppath;
            reopen();
        }

        /// <summary>
        /// Writes the value as 4 bytes, in the byte order the start reads, at the hex offset. An
        /// empty offset stands for the one offsetdb.iteratedict names for this character and value.
        /// </summary>
        public void editvalue(ValueToEdit value, CharToEdit character, string offset, float newvalue)
        {
            if (offset == "")
            {
                offset = offsetdb.iteratedict[character + offsetwords[(int)value] + "ValueOffset"];
            }

            uexpstream.Position = int.Parse(offset, NumberStyles.HexNumber);
            uexpstream.Write(BitConverter.GetBytes(newvalue), 0, 4);
        }

        /// <summary>
        /// Writes the five values for every character.
        /// </summary>
        public void masswrite(string jump, string run, string dash, string walk, string acceleration)
        {
            float jumpvalue = Convert.ToSingle(jump);
            float runvalue = Convert.ToSingle(run);
            float dashvalue = Convert.ToSingle(dash);
            float walkvalue = Convert.ToSingle(walk);
            float accelerationvalue = Convert.ToSingle(acceleration);

            foreach (CharToEdit character in Enum.GetValues(typeof(CharToEdit)))
            {
                editvalue(ValueToEdit.Jump, character, "", jumpvalue);
                editvalue(ValueToEdit.RunSpeed, character, "", runvalue);
                editvalue(ValueToEdit.DashSpeed, character, "", dashvalue);
                editvalue(ValueToEdit.WalkSpeed, character, "", walkvalue);
                editvalue(ValueToEdit.Acceleration, character, "", accelerationvalue);
            }
        }

        /// <summary>
        /// Flushes and closes both files, so the patch is on disk.
        /// </summary>
        public void closestreams()
        {
            uexpstream.Flush();
            uexpstream.Close();
            uassetstream.Flush();
            uassetstream.Close();
        }

        /// <summary>
        /// Opens both files again from the same paths.
        /// </summary>
        public void reopen()
        {
            uassetstream = new FileStream(uassetpath, FileMode.Open, FileAccess.ReadWrite);
            uexpstream = new FileStream(uexppath, FileMode.Open, FileAccess.ReadWrite);
        }
    }
}
