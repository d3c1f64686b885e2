using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;



namespace IniFile
{
     /// <summary>
    /// This class retrieves the Version Upgrade Data and Manages it
    /// It also Decrypts the INI file into a TEMP File
    /// </summary>
    class Version_Upgrade_Manager
    {
        /// <summary>
        /// Filled by the constructor. It stays empty when the file cannot be read or parsed.
        /// </summary>
        public List<Section_Data_Object> Sections_Data_List;
        /// <summary>
        /// True only when at least one section was parsed.
        /// </summary>
        public bool Is_File_Valid;

        /// <summary>
        /// Class cTor  
        //Retrievs all the Sections Data
        //All Sections, Blocks and Keys are updated into the file data list object
        /// </summary>
        public Version_Upgrade_Manager(string Original_File_Path)
        {
            // .ncr files are decrypted to a temporary INI copy before parsing. That copy is
            // deleted only after parsing succeeds.
            bool Is_Encrypted;
            string New_File_Path;

            Sections_Data_List = new List<Section_Data_Object>();
            try
            {
                if (Check_If_File_Is_Encrypted(Original_File_Path))
                {
                    New_File_Path = Decrypt_File(Original_File_Path);
                    Is_Encrypted = true;
                }
                else
                {
                    New_File_Path = Original_File_Path;
                    Is_Encrypted = false;
                }

                // Decrypt_File returns "" on failure, which fails this check and leaves
                // Is_File_Valid false.
                if (File.Exists(New_File_Path))
                {
                    if (Update_Object_Data(New_File_Path))
                    {
                        if (Is_Encrypted == true)
                        { File.Delete(New_File_Path); }
                        Is_File_Valid = true;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }

        }


        /// <summary>
        /// Returns the selected Block Data in a bytes Array
        /// </summary>
        public byte[] Get_Block_Data(UInt16 BlockID, string Section_Name)
        {

            int j;

            /// Get the data from the right section                    
            for (int i = 0; i < Sections_Data_List.Count; i++)
            {
                if (Sections_Data_List[i].Section_Name == Section_Name)
                {
                    // 0xFFFF is answered with a single zero byte, but only when the section
                    // exists. For an unknown section it falls through to the empty block.
                    if (BlockID == 0xFFFF)
                    {
                        return new byte[1];
                    }


                    // The first block with a matching ID wins. An unknown section or ID gets a
                    // framed block of 256 0xFF bytes, 262 bytes in all.
                    for (j = 0; j < Sections_Data_List[i].Data_Blocks_List.Count; j++)
                    {
                        if (BlockID == Sections_Data_List[i].Data_Blocks_List[j].Block_ID)
                        {
                            return Sections_Data_List[i].Data_Blocks_List[j].Block_Data_Array;
                        }
                    }

                }

            }

            //Block Not Found return Empty block
            return ConvertToDataArray(BlockID, Get_Empty_Block_Data());
        }//Get_Block_Data 


        /// <summary>
        /// Returns null rather than an empty list when no section was loaded.
        /// </summary>
        public List<string> Get_Sections_Names_List()
        {
            try
            {
                List<string> Sections = new List<string>();

                for (int i = 0; i < Sections_Data_List.Count; i++)
                {
                    Sections.Add(Sections_Data_List[i].Section_Name);
                }

                if (Sections.Count > 0) return Sections;
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Calculates the Progress Bar Value Percentage 
        /// From the Current Block ID
        /// </summary>
        public float Calculate_Progress_Percentage(UInt16 BlockID, string Section_Name)
        {
            for (int i = 0; i < Sections_Data_List.Count; i++)
            {
                if (Sections_Data_List[i].Section_Name == Section_Name)
                {
                    //Check Para Meters validation
                    if (BlockID < Sections_Data_List[i].Minimal_Value)
                    { BlockID = (ushort)Sections_Data_List[i].Minimal_Value; }
                    if (BlockID > Sections_Data_List[i].Maximal_Value)
                    { BlockID = (ushort)Sections_Data_List[i].Maximal_Value; }

                    // Clamping first keeps the result in 0..100: it is 100 at Minimal_Value and 0
                    // at Maximal_Value. For a range of 0x10..0x20 and block 0x18, (0x20 - 0x18) *
                    // 100 / 16 = 50. The divisor is never zero, because Get_Section_Data rejects
                    // sections whose bounds are equal.
                    return (float)(((Sections_Data_List[i].Maximal_Value - BlockID) * 100d) / (Sections_Data_List[i].Maximal_Value - Sections_Data_List[i].Minimal_Value));
                }
            }


            // An unknown section yields 0.
            return 0;              
        }


        /// <summary>
        /// Updates the Object Panel data
        /// of the selected configuration file  
        /// </summary>
        private bool Update_Object_Data(string Original_File_Path)
        {
            // Sections are appended to Sections_Data_List, which is not cleared here. The method
            // returns true only if at least one section was kept.
            try
            {
                List<string> Sections_List;
                Sections_List = Get_Sections_List(Original_File_Path);

                if ((Sections_List != null) && (Sections_List.Count > 0))
                {
                    for (int i = 0; i < Sections_List.Count; i++)
                    {
                        Section_Data_Object Section_Data = null;
                        Section_Data = Get_Section_Data(Original_File_Path, Sections_List[i]);
                        if (Section_Data != null)
                        {
                            Sections_Data_List.Add(Section_Data);
                        }
                               
                    }

                    if (Sections_Data_List.Count > 0) return true;

                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Retrieves the data of a single section
        /// including its information block and all of its data blocks
        /// </summary>
        private Section_Data_Object Get_Section_Data(string INI_Path, string Section_Name)
        {
            Section_Data_Object Section_Data = new Section_Data_Object(Section_Name);
            List<string> Get_Keys_List = Get_Section_Keys(INI_Path, Section_Name);
            UInt16 Block_Key;
            bool Range_Started = false;
            string Block_Data;


            if ((Get_Keys_List != null) && (Get_Keys_List.Count > 0))
            {

                // The information block is stored under ID 0xFFFD ahead of the numbered blocks and
                // is not counted in the range. Its conversion is outside the try, so non-hex text
                // in it makes the whole file invalid.
                Block_Data = Prepere_Block_Information_Data(Section_Name, INI_Path);
                Section_Data.Data_Blocks_List.Add(new Block_Data_Object(0xFFFD, Block_Data, ConvertToDataArray(0xFFFD, Block_Data)));

                for (int i = 0; i < Get_Keys_List.Count; i++)
                {
                    try
                    {
                        // Keys are parsed as decimal, so "16" becomes block 0x0010. The Blocks,
                        // CRC and HardwareID keys, and numbers above 65535, throw here and are
                        // skipped before anything is added.
                        Block_Key = Convert.ToUInt16(Get_Keys_List[i]);
                        Block_Data = IniReadValue(INI_Path, Section_Name, Get_Keys_List[i], "");
                        Section_Data.Data_Blocks_List.Add(new Block_Data_Object(Block_Key, Block_Data, ConvertToDataArray(Block_Key, Block_Data)));

                        if (Range_Started)
                        {
                            if (Block_Key < Section_Data.Minimal_Value)
                                Section_Data.Minimal_Value = Block_Key;

                            if (Block_Key > Section_Data.Maximal_Value)
                                Section_Data.Maximal_Value = Block_Key;
                        }
                        else
                        {
                            Section_Data.Minimal_Value = Block_Key;
                            Section_Data.Maximal_Value = Block_Key;
                            Range_Started = true;
                        }

                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }

                // The information block makes the count at least 1, so this check in effect
                // rejects sections with fewer than two distinct block IDs.
                if ((Section_Data.Data_Blocks_List.Count > 0) && (Section_Data.Minimal_Value != Section_Data.Maximal_Value))
                {
                    Section_Data.Section_Name = Section_Name;
                    return Section_Data;
                }
            }

            return null;
        }
        /// <summary>
        /// Concatenates Blocks, CRC and HardwareID in that order. An absent field is simply
        /// omitted, which shifts whatever follows it.
        /// </summary>
        private string Prepere_Block_Information_Data(string Section_Name, string IniPath)
        {
            string Retreived_Data = "";
            StringBuilder Stringbuf = new StringBuilder(5000);
            // The 10-character buffer holds at most 9 characters of the CRC value.
            StringBuilder CRC_String_Buf = new StringBuilder(10);
            int Get_Private_Profile_Int;

            /// First string is the Block Buffer
            if (Module1.GetPrivateProfileString(Section_Name, "Blocks", "", Stringbuf, 5000, IniPath) != 0)
            { Retreived_Data += Stringbuf.ToString(); }

            /// Second data is the CRC
            if (Module1.GetPrivateProfileString(Section_Name, "CRC", "", CRC_String_Buf, 10, IniPath) != 0)
            { Retreived_Data += CRC_String_Buf.ToString(); }

            /// Finally Retrieve Product ID
            Get_Private_Profile_Int = Module1.GetPrivateProfileInt(Section_Name, "HardwareID", 0, IniPath);
            // A HardwareID of 0, or a missing key, adds nothing. Otherwise it adds at least four
            // hex digits; for example, 26 gives "001A".
            if (Get_Private_Profile_Int != 0)
            {
                Retreived_Data += Get_Private_Profile_Int.ToString("X4");
            }

            return Retreived_Data;
        }

        /// <summary>
        /// Get All Sections Names
        /// This function is use to get all the sections name in order to
        /// retrieve the data from each section later
        /// </summary>
        private List<string> Get_Sections_List(string iniFile)
        {
            try
            {
                List<string> Sections_List = new List<string>();

                int BufferSize = (int)(new FileInfo(iniFile).Length);
                byte[] Sections_Buff = new byte[BufferSize];

                int Strlen = Module1.GetPrivateProfileSectionNames(Sections_Buff, BufferSize, iniFile);
                string Sect = System.Text.Encoding.Default.GetString(Sections_Buff, 0, Strlen);
                string[] Sections_List_Arr = Sect.Split(new char[] { '\0' });

                for (Int32 i = 0; i < Sections_List_Arr.Length; ++i)
                {
                    // Empty entries, including the one after the final terminator, are dropped.
                    if (Sections_List_Arr[i] != "")
                    {
                        Sections_List.Add(Sections_List_Arr[i]);
                    }

                }

                if (Sections_List.Count > 0)
                    return Sections_List;

            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Gets a list of the key names of an INI section
        /// </summary>
        private List<string> Get_Section_Keys(string iniFile, string Section)
        {
            try
            {
                //First determine the file length
                int BufferSize = (int)(new FileInfo(iniFile).Length);

                List<string> iniKeys = new List<string>();
                byte[] keysBuffer = new byte[BufferSize];
                //Read the keys
                int Strlen = Module1.GetPrivateProfileSection(Section, keysBuffer, BufferSize, iniFile);
                //Convert the buffer to string
                string iniKeysArrStr = System.Text.Encoding.Default.GetString(keysBuffer, 0, Strlen);
                //Split the multi string chars
                string[] iniKeysArr = iniKeysArrStr.Split(new char[] { '\0' });
                //Arrange the keys in the list of strings
                for (int i = 0; i < iniKeysArr.Length; i++)
                {
                    if (iniKeysArr[i] != "")
                    {
                        // The key is the text before the first '='. An entry without '=' makes
                        // Substring throw, and the catch then returns null for the whole section.
                        iniKeys.Add(iniKeysArr[i].Substring(0, iniKeysArr[i].IndexOf("=")));
                    }

                }

                if (iniKeys.Count > 0) return iniKeys;

            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Returns True if the file extension is .ncr
        /// </summary>
        private bool Check_If_File_Is_Encrypted(string Original_File_Path)
        {
            /// its .ncr encrypted file format
            /// current Conf file name...
            if (string.Compare(Path.GetExtension(Original_File_Path), 0, ".ncr", 0, 4, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }

            /// otherwise - its not encrypted file
            else
            {
                return false;
            }
        }// Check_If_File_Is_Encrypted 
        /// <summary>
        /// Decrypts selected file with DES encryption
        /// The function creates a new temp INI file
        /// </summary>
        private string Decrypt_File(string Original_File_Path)
        {
            try
            {
                /// convert to temporary object file name
                string New_Decrypted_File_Path = Path.GetTempPath() + @"TempVersion.INI";

                string myKey = "CHANGEME";

                /// decrypt selected object file to temp object file
                DESCryptoServiceProvider Des_Provider = new DESCryptoServiceProvider();
                // DES needs an 8-byte key and IV; both are taken from the same string.
                Des_Provider.Key = System.Text.Encoding.ASCII.GetBytes(myKey);
                Des_Provider.IV = System.Text.Encoding.ASCII.GetBytes(myKey);

                CryptoStream CryptStream;
                StreamReader StreamReader;
                StreamWriter StreamWriter;

                // Both files are closed by the using blocks, also when a bad file makes the read throw.
                using (FileStream fsInput = new FileStream(Original_File_Path, FileMode.Open, FileAccess.Read))
                using (StreamWriter = new StreamWriter(New_Decrypted_File_Path))
                {
                    /// decrypting a file...
                    ICryptoTransform Crypt = Des_Provider.CreateDecryptor();
                    CryptStream = new CryptoStream(fsInput, Crypt, CryptoStreamMode.Read);

                    StreamReader = new StreamReader(CryptStream);

                    // The whole decrypted content is read as text and written out in one step.
                    StreamWriter.Write(StreamReader.ReadToEnd());
                    StreamWriter.Flush();
                    StreamWriter.Close();

                    fsInput.Close();
                    CryptStream.Close();
                }
                return New_Decrypted_File_Path;
            }
            catch (Exception)
            { }
            // "" signals failure to the caller.
            return "";
        }// Decrypt_File 


        /// <summary>
        /// Convert an Integer Block Numder to
        //The New Data Array: [ Address Bytes - Lenth Byte - Data Buffer]
        /// </summary>
        public byte[] ConvertToDataArray(int Block, string HexData)
        {
            int i;
            int Data_Length;
            //Buffer[1] = Address High  Buffer[2] = Address Low Buffer[3] = Length
            byte[] Data_Buffer = new byte[HexData.Length / 2 + 6];
            int Check_Sum = 0;

            Data_Length = HexData.Length / 2;
            /// Adding address and lenght vars to data array
            string Block_Hex_String = IntToHex(Block, 4) + IntToHex(Data_Length % 256, 2) + HexData;
            Data_Buffer[0] = 0x7B;
            for (i = 0; i < (Data_Length + 3); i++)
            {
                // Non-hex characters throw a FormatException here.
                Data_Buffer[i + 1] = (byte)(Convert.ToInt16(Block_Hex_String.Substring(i << 1, 2), 16));
                Check_Sum += Data_Buffer[i + 1];
            }
            Data_Buffer[Data_Length + 4] = (byte)(Check_Sum % 256);
            Data_Buffer[Data_Length + 5] = 0x7D;

            return Data_Buffer;
        }

        /// <summary>
        /// Converting Integer value to Hex
        /// String with specific amount of digits
        /// </summary>
        public string IntToHex(int Value, int Digits)
        {
            string retVal;

            // Produces upper-case hex, left-padded with zeros. Longer values are never truncated;
            // for example, IntToHex(26, 4) is "001A".
            retVal = Value.ToString("X");
            if (retVal.Length < Digits)
            {
                do { retVal = "0" + retVal; }
                while (retVal.Length < Digits);
            }

            return retVal;
        }// IntToHex (int, byte)

        /// <summary>
        /// Get data From INI File
        /// Any user default is defined as empty
        /// </summary>
        private string IniReadValue(string Original_File_Path, string Section, string Key, string Default)
        {
            StringBuilder temp = new StringBuilder(600);
            string retVal = "";

            // Values over 599 characters are cut off by the 600-character buffer. With the ""
            // default, an empty or missing value becomes the 256-byte 0xFF block.
            if (Module1.GetPrivateProfileString(Section, Key, Default, temp, 600, Original_File_Path) != 0)
            { retVal = temp.ToString(); }
            else
            { retVal = Get_Empty_Block_Data(); }

            return retVal;
        }

        /// <summary>
        /// Building Empty Block Data
        /// Used as Default in case the Block is not found
        /// </summary>
        private string Get_Empty_Block_Data()
        {
            uint Var;
            string Retrived_Data = "";

            /// Building the Empty Block String "FF FF FF...."
            Var = 256;
            // 256 iterations give 512 'F' characters, which is 256 bytes of 0xFF.
            do
            {
                Retrived_Data += "FF";
                Var--;
            } while ((Var) > 0);

            return Retrived_Data;
        }



    }//Version_Upgrade_Manager
}
