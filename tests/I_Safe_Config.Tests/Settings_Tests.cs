/*
 * Checks that settings survive each of their stores: the ini file through APPLICATION_SETTINGS,
 * the text form read by Update_Settings_From_File_Data, and the binary record stream read by
 * Update_Settings_From_Comm. Changed_Parameters supplies non-default values, and All_Records
 * flattens a settings object into a fixed record order. Assert_Same_Settings compares two objects
 * record by record through their binary form. Bad input must be counted as errors or refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GLOBALS;
using IniFile;
using Xunit;

namespace I_Safe_Config.Tests
{
    public class Settings_Tests
    {
        /// <summary>
        /// Defaults with a few fields of each kind changed, signed and wide values among them.
        /// </summary>
        private static ALL_PARAMETERS_STRUCT Changed_Parameters()
        {
            ALL_PARAMETERS_STRUCT Params = new ALL_PARAMETERS_STRUCT();

            // The values include a mask with its top bit set, negative triggers, and values past
            // 16 bits, so sign and width errors show up in the round trip.
            Params.Global_Settings.Wide_Turn_Time = 4321;
            Params.Global_Settings.Global_Settings_Bit_Mask = 0x80002A5C;
            Params.Global_Settings.Minimal_Value_On_Z_For_Sending_Installation_Angle_Event = -45;
            Params.Global_Settings.Delay_Time_Before_Check_Accident_In_Ignition_Off = 0x1234;
            Params.Maneuvers_Settings_Array[7].Minimal_Time_For_Report = 0xBEEF;
            Params.Maneuvers_Settings_Array[18].Third_Level = 1000;
            Params.Accident_Settings_Array[3].Trigger_X_Pos = 300;
            Params.Accident_Settings_Array[3].Trigger_Z_Neg = -1234;
            Params.Off_Road_Settings.Logic_Type = 255;
            Params.Off_Road_Settings.Total_Sum_XYZ_Third_Level = 123456789;
            return Params;
        }

        /// <summary>
        /// The order is global, off-road, maneuvers from 1, then accidents from 1. Entry 0 of each
        /// array is left out, as in the window's maneuver tree.
        /// </summary>
        private static List<Settings_Base_Object> All_Records(ALL_PARAMETERS_STRUCT Params)
        {
            List<Settings_Base_Object> Records = new List<Settings_Base_Object> { Params.Global_Settings, Params.Off_Road_Settings };

            for (int Index = 1; Index < Params.Maneuvers_Settings_Array.Length; Index++)
            {
                Records.Add(Params.Maneuvers_Settings_Array[Index]);
            }
            for (int Index = 1; Index < Params.Accident_Settings_Array.Length; Index++)
            {
                Records.Add(Params.Accident_Settings_Array[Index]);
            }
            return Records;
        }

        private static void Assert_Same_Settings(ALL_PARAMETERS_STRUCT Expected, ALL_PARAMETERS_STRUCT Actual)
        {
            List<Settings_Base_Object> Expected_Records = All_Records(Expected);
            List<Settings_Base_Object> Actual_Records = All_Records(Actual);

            // Walks the expected list by index; both lists come from All_Records, so their counts
            // match when both objects have arrays of the same length.
            for (int Index = 0; Index < Expected_Records.Count; Index++)
            {
                // Comparing the binary forms checks each record as a whole rather than field by
                // field.
                Assert.Equal(Expected_Records[Index].Get_Parameters_As_Binary_Array(), Actual_Records[Index].Get_Parameters_As_Binary_Array());
            }
        }

        [Fact]
        public void Saved_Settings_Load_Back_Unchanged()
        {
            ALL_PARAMETERS_STRUCT Saved = Changed_Parameters();
            ALL_PARAMETERS_STRUCT Loaded = new ALL_PARAMETERS_STRUCT();
            APPLICATION_SETTINGS Settings_File = new APPLICATION_SETTINGS();
            string File_Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");

            try
            {
                Settings_File.Save_Application_Settings(Saved, File_Path);

                // The return value is the number of errors found while loading.
                Assert.Equal(0, Settings_File.Load_Application_Settings(ref Loaded, File_Path));
            }
            finally
            {
                File.Delete(File_Path);
            }

            Assert_Same_Settings(Saved, Loaded);
            // The signed and 32-bit values are also read back as numbers, not only compared as
            // bytes.
            Assert.Equal(-45, Loaded.Global_Settings.Minimal_Value_On_Z_For_Sending_Installation_Angle_Event);
            Assert.Equal(-1234, Loaded.Accident_Settings_Array[3].Trigger_Z_Neg);
            Assert.Equal(123456789u, Loaded.Off_Road_Settings.Total_Sum_XYZ_Third_Level);
        }

        [Fact]
        public void Bad_Settings_File_Counts_Errors()
        {
            ALL_PARAMETERS_STRUCT Params = new ALL_PARAMETERS_STRUCT();
            string Globals = Params.Global_Settings.Get_Parameters_As_Text_String();
            string Off_Road = Params.Off_Road_Settings.Get_Parameters_As_Text_String();
            string File_Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");

            // A non-hex pair in the global record and an off-road record cut short.
            File.WriteAllText(File_Path, "[GLOBAL SETTINGS]\nGlobals=" + Globals.Substring(0, 10) + "ZZ" + Globals.Substring(12)
                                  + "\n[OFF ROAD SETTINGS]\nOffRoad=" + Off_Road.Substring(0, 20) + "\n");
            try
            {
                Assert.Equal(2, new APPLICATION_SETTINGS().Load_Application_Settings(ref Params, File_Path));
            }
            finally
            {
                File.Delete(File_Path);
            }

            // A non-hex pair between two records loses only itself.
            Assert.True(Params.Update_Settings_From_File_Data(Globals + "ZZ" + Changed_Parameters().Off_Road_Settings.Get_Parameters_As_Text_String()));
            Assert.Equal(123456789u, Params.Off_Road_Settings.Total_Sum_XYZ_Third_Level);
        }

        [Fact]
        public void Comm_Records_Of_Each_Kind_Update_Settings()
        {
            ALL_PARAMETERS_STRUCT Source = Changed_Parameters();
            ALL_PARAMETERS_STRUCT Target = new ALL_PARAMETERS_STRUCT();
            List<byte> Stream = new List<byte>();

            foreach (Settings_Base_Object Record in All_Records(Source))
            {
                // Concatenating the records in All_Records order gives one stream that the comm
                // update must split using each record's own type and length bytes.
                Stream.AddRange(Record.Get_Parameters_As_Binary_Array());
            }

            Assert.True(Target.Update_Settings_From_Comm(Stream));
            Assert_Same_Settings(Source, Target);
        }

        [Theory]
        [InlineData("Unknown_Type")]
        [InlineData("Short_Payload")]
        [InlineData("Truncated_Tail")]
        public void Bad_Comm_Records_Are_Refused(string Case)
        {
            ALL_PARAMETERS_STRUCT Params = new ALL_PARAMETERS_STRUCT();
            List<byte> Stream = new List<byte>();

            if (Case == "Unknown_Type")
            {
                // A type byte no record uses, a length of 2 and two payload bytes: well formed but
                // unknown.
                Stream.AddRange(new byte[] { 0x09, 0x02, 0x01, 0x02 });
            }
            else if (Case == "Short_Payload")
            {
                // An accident record one byte short, its length byte saying so.
                byte[] Accident = Params.Accident_Settings_Array[2].Get_Parameters_As_Binary_Array();
                // Lowering the length byte by one and dropping the last byte keeps the length and
                // the data consistent, so only the record's size is wrong.
                Accident[1]--;
                Stream.AddRange(new List<byte>(Accident).GetRange(0, Accident.Length - 1));
            }
            else
            {
                // A good global record, then an off-road record cut short.
                Stream.AddRange(Params.Global_Settings.Get_Parameters_As_Binary_Array());
                // The global record is whole, while the off-road record stops after 10 bytes, so
                // the stream ends inside it.
                Stream.AddRange(new List<byte>(Params.Off_Road_Settings.Get_Parameters_As_Binary_Array()).GetRange(0, 10));
            }

            // In every case the whole update returns false.
            Assert.False(Params.Update_Settings_From_Comm(Stream));
        }
    }
}
