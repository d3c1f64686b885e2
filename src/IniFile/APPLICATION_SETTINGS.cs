/*
 * Saves an ALL_PARAMETERS_STRUCT as an INI-style text file and reads it back through the Windows
 * profile API wrappers on Module1. Save writes four fixed sections, one text line per settings
 * object. Load lists the file's sections with Get_Sections_Names, reads each recognised section's
 * keys with Get_Parameter_As_String and passes each value to
 * All_Params.Update_Settings_From_File_Data. Load builds the numbered key names from the current
 * array lengths, so they match Save's only when the arrays have the same sizes in both calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GLOBALS;



namespace IniFile
{
    class APPLICATION_SETTINGS
    {
        /// <summary>
        /// Saves the current configuration settings
        /// into the local application configuration data file
        /// </summary>
        public void Save_Application_Settings(ALL_PARAMETERS_STRUCT All_Params, string Path)
        {
            StreamWriter SW;
            int i;


            // This constructor replaces any existing content, so each save rewrites the whole
            // file.
            SW = new StreamWriter(Path);
            SW.AutoFlush = true;
            SW.BaseStream.Position = 0;
            //Update Global Data String
            SW.WriteLine("[GLOBAL SETTINGS]");
            SW.WriteLine("Globals=" + All_Params.Global_Settings.Get_Parameters_As_Text_String());

            //Update Mnavuers Data Strings
            SW.WriteLine("[MANEUVERS SETTINGS]");
            // Index 0 is skipped, so keys run from 1 to Length-1; a 4-element array gives lines
            // keyed 1, 2 and 3.
            for (i = 1; i < All_Params.Maneuvers_Settings_Array.Length; i++)
                SW.WriteLine(String.Format("{0}= {1}", i, All_Params.Maneuvers_Settings_Array[i].Get_Parameters_As_Text_String()));

            SW.WriteLine("[ACCIDENT SETTINGS]");
            for (i = 1; i < All_Params.Accident_Settings_Array.Length; i++)
                SW.WriteLine(String.Format("{0}= {1}", i, All_Params.Accident_Settings_Array[i].Get_Parameters_As_Text_String()));


            SW.WriteLine("[OFF ROAD SETTINGS]");
            SW.WriteLine("OffRoad=" + All_Params.Off_Road_Settings.Get_Parameters_As_Text_String());
            SW.Close();
        }

        /// <summary>
        /// Loads the last configuration settings
        /// into the local NST Resource edit data
        /// from the local application configuration data file
        /// </summary>
        public int Load_Application_Settings(ref ALL_PARAMETERS_STRUCT All_Params, string Path)
        {
            List<string> Sections_List;
            int i, j, Err_Cntr = 0;

            Sections_List = Get_Sections_Names(Path);
            Err_Cntr = 0;

            // scan NST Info List
            for (i = 0; i < Sections_List.Count; i++)
            {
                // An exception counts as one error and abandons only the rest of the current
                // section; later sections are still read.
                try
                {
                    // Matching uses Contains, so a section name that only includes this text among
                    // other characters is accepted as well.
                    if (Sections_List[i].Contains("GLOBAL SETTINGS"))
                    {
                        // Every section's value goes to the same Update_Settings_From_File_Data on
                        // All_Params, which returns false to count an error; a missing key arrives
                        // as an empty string.
                        if (All_Params.Update_Settings_From_File_Data(Get_Parameter_As_String(Sections_List[i], "Globals", "", Path)) == false)
                        { Err_Cntr++; }
                    }

                    else if (Sections_List[i].Contains("MANEUVERS SETTINGS"))
                    {
                        // Keys are requested as 1 to Length-1, mirroring Save; a key absent from
                        // the file still passes an empty string on.
                        for (j = 1; j < All_Params.Maneuvers_Settings_Array.Length; j++)
                        {
                            if (All_Params.Update_Settings_From_File_Data(Get_Parameter_As_String(Sections_List[i], j.ToString(), "", Path)) == false)
                            { Err_Cntr++; }
                        }
                    }

                    else if (Sections_List[i].Contains("ACCIDENT SETTINGS"))
                    {
                        for (j = 1; j < All_Params.Accident_Settings_Array.Length; j++)
                        {
                            if (All_Params.Update_Settings_From_File_Data(Get_Parameter_As_String(Sections_List[i], j.ToString(), "", Path)) == false)
                            { Err_Cntr++; }
                        }
                    }

                    else if (Sections_List[i].Contains("OFF ROAD SETTINGS"))
                    {
                        if (All_Params.Update_Settings_From_File_Data(Get_Parameter_As_String(Sections_List[i], "OffRoad", "", Path)) == false)
                        { Err_Cntr++; }
                    }
                }
                catch (Exception)
                { Err_Cntr++; }

            }

            // Zero means every update succeeded; a file with no sections also returns zero.
            return Err_Cntr;
        }// Load_Application_Settings



        /// Returns Data From INI File
        private string Get_Parameter_As_String(string Section, string Key, string Default, string Path)
        {
            StringBuilder temp = new StringBuilder(10000);
            string retVal = Default;

            // A zero return means nothing was copied, so Default is kept.
            if (Module1.GetPrivateProfileString(Section, Key, Default, temp, 10000, Path) != 0)
            { retVal = temp.ToString(); }

            return retVal;
        }


        /// <summary>
        /// Gets a list of the section names from INI File
        /// </summary>
        private List<string> Get_Sections_Names(string Path)
        {
            int ii;
            List<string> Sections_List = new List<string>();
            byte[] Section_Names_Buffer = new byte[10000];

            // The API fills the buffer with names, each ended by a null character, and returns the
            // number of characters copied.
            int Strlen = Module1.GetPrivateProfileSectionNames(Section_Names_Buffer, 10000, Path);
            string Section_Names = System.Text.Encoding.Default.GetString(Section_Names_Buffer, 0, Strlen);

            // For sections A and B the text is A, null, B, null, which splits into A, B and an
            // empty last entry that the loop drops; with no sections the split gives one empty
            // entry and the list stays empty.
            string[] Section_Arr = Section_Names.Split(new char[] { '\0' });

            for (ii = 0; ii < (Section_Arr.Length - 1); ii++)
            {
                Sections_List.Add(Section_Arr[ii]);
            }

            return Sections_List;
        }
    }
}
