/*
 * Runs FileReader and Pair end to end against a throwaway copy of the game's folder layout. The
 * constructor writes a dummy .uasset and a .uexp whose slot at byte i holds i + 0.5, then points
 * the process's current directory at the temp folder. Dispose restores the directory and deletes
 * the folder. Each test patches through masswrite and editvalue and closes the streams. It then
 * either reopens and reads the slots back through uexpstream, or reads the file bytes directly
 * from disk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ToMMovementTweaker
{
    /// <summary>
    /// Runs FileReader and Pair as MainWindow joins them, in a temporary folder holding the
    /// relative tree that FileReader names, with a made .uexp that has a known float in every slot.
    /// </summary>
    public class PairTests : IDisposable
    {
        private const string tree = "Trials of Mana-WindowsNoEditor_1_P/Trials of Mana/Content/Game00/GameMain/XeGameInstance";
        private readonly string olddirectory = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random folder and
        /// its own constructor and Dispose pass.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// The All values as Patch_Button_Click hands them to masswrite, under the word of their offset names.
        /// </summary>
        private readonly Dictionary<string, string> allvalues = new Dictionary<string, string>()
        {
            { "Jump", "1100" }, { "Run", "750" }, { "Speed", "1200" }, { "Walk", "250" }, { "Acceleration", "3500" }
        };

        public PairTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(directory, tree)));
            File.WriteAllBytes(Path.Combine(directory, tree + ".uasset"), new byte[16]);
            // At 0x80 bytes the file covers the last slot, which ends at 0x78.
            byte[] uexp = new byte[0x80];
            for (int i = 0; i < uexp.Length; i += 4)
            {
                // A slot starts at its own offset plus 0.5, so slot 0x2C holds 44.5. None of the
                // whole numbers the tests write can equal such a value, so a slot left unpatched
                // fails its check.
                BitConverter.GetBytes(i + 0.5f).CopyTo(uexp, i);
            }
            File.WriteAllBytes(Path.Combine(directory, tree + ".uexp"), uexp);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = olddirectory;
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Reads one slot as loadallvaluesintowindow does.
        /// </summary>
        private static float read(Pair p, string offset)
        {
            byte[] readin = new byte[4];
            // HexNumber accepts no "0x" prefix, which matches offsetdb's strings: "2C" parses to
            // 44.
            p.uexpstream.Position = int.Parse(offset, NumberStyles.HexNumber);
            p.uexpstream.Read(readin, 0, 4);
            return BitConverter.ToSingle(readin, 0);
        }

        [Fact]
        public void patch_writes_all_values_then_character_boxes_and_start_reads_them_back()
        {
            Pair p = new FileReader().getANewPair();
            p.masswrite(allvalues["Jump"], allvalues["Run"], allvalues["Speed"], allvalues["Walk"], allvalues["Acceleration"]);
            p.editvalue(Pair.ValueToEdit.DashSpeed, Pair.CharToEdit.Kevin, offsetdb.KevinSpeedValueOffset, 2000);
            p.editvalue(Pair.ValueToEdit.RunSpeed, Pair.CharToEdit.Riesz, "", 900);
            p.closestreams();
            // read() goes through uexpstream, so the streams must be reopened after closestreams
            // before any slot is read back.
            p.reopen();

            // Checks that the thirty positions are distinct, so no two names share a slot and each
            // expectation below is tested against its own bytes.
            Assert.Equal(30, offsetdb.iteratedict.Values.Distinct().Count());
            foreach (KeyValuePair<string, string> i in offsetdb.iteratedict)
            {
                // Each offset name contains exactly one of the five words. "KevinRunValueOffset"
                // matches only "Run", and Single would throw on zero or two matches.
                float expected = Convert.ToSingle(allvalues.Single(a => i.Key.Contains(a.Key)).Value);
                if (i.Key == "KevinSpeedValueOffset")
                {
                    expected = 2000;
                }
                if (i.Key == "RieszRunValueOffset")
                {
                    expected = 900;
                }
                // The exact float comparison holds because these whole numbers are exactly
                // representable. The key is passed as the message so a failure names the slot.
                Assert.True(expected == read(p, i.Value), i.Key);
            }
            p.closestreams();
        }

        [Fact]
        public void a_second_patch_after_reopen_lands_on_disk()
        {
            Pair p = new FileReader().getANewPair();
            p.masswrite("1", "2", "3", "4", "5");
            p.closestreams();
            p.reopen();
            p.editvalue(Pair.ValueToEdit.Jump, Pair.CharToEdit.Duran, offsetdb.DuranJumpValueOffset, 1300);
            p.closestreams();

            // Reading the raw bytes after closestreams shows that the write reached the file, not
            // only a stream buffer.
            byte[] ondisk = File.ReadAllBytes(tree + ".uexp");
            Assert.Equal(1300, BitConverter.ToSingle(ondisk, int.Parse(offsetdb.DuranJumpValueOffset, NumberStyles.HexNumber)));
            // AngelaWalk is compared with 4, the Walk argument of the first masswrite. This shows
            // that the edit after reopen left the earlier patch intact.
            Assert.Equal(4, BitConverter.ToSingle(ondisk, int.Parse(offsetdb.iteratedict["AngelaWalkValueOffset"], NumberStyles.HexNumber)));
        }
    }
}
