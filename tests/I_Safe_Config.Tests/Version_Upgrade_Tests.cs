/*
 * Checks how Version_Upgrade_Manager reads a version INI file. Plain .ini and DES-encrypted .ncr
 * copies of the same text must give the same section names, block frames and progress figures, and
 * a file lacking what the manager needs must be rejected. Load writes the bytes to a temp file,
 * builds the manager and deletes the file before any assertion runs. The later reads therefore
 * rely on the manager having taken everything while the file still existed.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using IniFile;
using Xunit;

namespace I_Safe_Config.Tests
{
    public class Version_Upgrade_Tests
    {
        private const string Version_Ini =
            "[V1]\nBlocks=0003\nCRC=1A2B3C4D\nHardwareID=258\n0=00112233\n1=FFEE\n2=7D7B\n" +
            "[V2]\nBlocks=0002\nCRC=00FF\nHardwareID=7\n10=AA\n12=BBCC\n";

        private static byte[] Hex(string Text)
        {
            // Spaces are dropped so frames can be written in groups. Each pair of hex digits
            // becomes one byte, e.g. "7B 00" gives 0x7B, 0x00. An odd last digit is ignored
            // because Length / 2 truncates.
            Text = Text.Replace(" ", "");
            return Enumerable.Range(0, Text.Length / 2).Select(Index => Convert.ToByte(Text.Substring(Index * 2, 2), 16)).ToArray();
        }

        private static Version_Upgrade_Manager Load(string Extension, byte[] Content)
        {
            // A Guid name keeps runs from clashing, and the caller's extension is the only
            // difference between the plain and encrypted cases.
            string File_Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Extension);

            File.WriteAllBytes(File_Path, Content);
            try
            {
                return new Version_Upgrade_Manager(File_Path);
            }
            finally
            {
                // Runs even when the constructor throws, so no temp file is left behind.
                File.Delete(File_Path);
            }
        }

        /// <summary>
        /// Shared by both file forms, so the encrypted file is held to exactly the plain file's
        /// expectations.
        /// </summary>
        private static void Assert_Version_File_Read(Version_Upgrade_Manager Manager)
        {
            Assert.True(Manager.Is_File_Valid);
            Assert.Equal(new[] { "V1", "V2" }, Manager.Get_Sections_Names_List());
            // Information block: Blocks, CRC, then HardwareID 258 as 0102.
            Assert.Equal(Hex("7B FF FD 08 00 03 1A 2B 3C 4D 01 02 D8 7D"), Manager.Get_Block_Data(0xFFFD, "V1"));
            Assert.Equal(Hex("7B 00 01 02 FF EE F0 7D"), Manager.Get_Block_Data(1, "V1"));
            Assert.Equal(Hex("7B 00 0C 02 BB CC 95 7D"), Manager.Get_Block_Data(12, "V2"));
        }

        [Fact]
        public void Version_File_Gives_Sections_And_Block_Frames()
        {
            Version_Upgrade_Manager Manager = Load(".ini", Encoding.ASCII.GetBytes(Version_Ini));

            Assert_Version_File_Read(Manager);

            // An id the section lacks: 256 bytes of FF, length byte 00, checksum 05.
            byte[] Empty_Block = Manager.Get_Block_Data(5, "V1");
            Assert.Equal(Hex("7B 00 05 00"), Empty_Block.Take(4).ToArray());
            Assert.Equal(Enumerable.Repeat((byte)0xFF, 256), Empty_Block.Skip(4).Take(256));
            Assert.Equal(Hex("05 7D"), Empty_Block.Skip(260).ToArray());

            // V1 declares three blocks, and its progress falls from 100 to 0 as the block ID goes
            // from 0 to 2.
            Assert.Equal(new float[] { 100, 50, 0 }, new ushort[] { 0, 1, 2 }.Select(Block_ID => Manager.Calculate_Progress_Percentage(Block_ID, "V1")));
            Assert.Equal(100, Manager.Calculate_Progress_Percentage(3, "V2"));
        }

        [Fact]
        public void Encrypted_Version_File_Gives_The_Same_Blocks()
        {
            // The same INI text is encrypted with one key used as both key and IV, so only the
            // decryption path differs from the plain test.
            DESCryptoServiceProvider Des = new DESCryptoServiceProvider();
            // The key Decrypt_File uses, as key and IV.
            Des.Key = Des.IV = Encoding.ASCII.GetBytes("CHANGEME");
            byte[] Plain = Encoding.ASCII.GetBytes(Version_Ini);

            Version_Upgrade_Manager Manager = Load(".ncr", Des.CreateEncryptor().TransformFinalBlock(Plain, 0, Plain.Length));

            Assert_Version_File_Read(Manager);
            // Decrypting must not leave its plain temporary INI in the temp folder.
            Assert.False(File.Exists(Path.GetTempPath() + "TempVersion.INI"));
        }

        [Fact]
        public void File_Without_Two_Blocks_Is_Not_A_Version_File()
        {
            // Has a non-version section and a V3 section declaring a single block, and must come
            // out invalid.
            Assert.False(Load(".ini", Encoding.ASCII.GetBytes("[GLOBAL SETTINGS]\nGlobals=0119\n[V3]\nBlocks=0001\n0=AA\n")).Is_File_Valid);
        }
    }
}
