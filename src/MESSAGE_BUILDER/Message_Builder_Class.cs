/*
 * Builds device command strings as comma-separated text and packages each one into a
 * Command_To_Send_Object with an integer and a success and a failure message. Every builder writes
 * the same header: the device id, a numeric command code, a "1" or "0" flag chosen by Binary, then
 * "1" and "1", each followed by a comma. Read commands with code 702 add a selector byte after the
 * header, sometimes followed by a set or type number. Write commands with code 700 append
 * parameter strings taken from an ALL_PARAMETERS_STRUCT. Create_All_Serevr_Commands calls most
 * builders in text mode for device 35, wraps each result with Create_Command and returns the
 * results as a printable list of lines.
 */
using System;
using System.Collections.Generic;
using GLOBALS;
using System.Windows.Forms;
namespace MESSAGE_BUILDER
{
    /// <summary>
    /// Holds no fields, so every method's result depends only on its arguments and one instance can
    /// be reused for any number of calls in any order.
    /// </summary>
    class Message_Builder_Class
    {
        /// <summary>
        /// The header is built by string concatenation. For DeviceID 35 and Binary false it is
        /// "35,703,0,1,1,", and with Binary true only the third field changes, to "35,703,1,1,1,".
        /// The result is paired with the integer 1.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Version_Command(bool Binary,byte DeviceID)
        {
            // Both branches below overwrite S1, so this empty value is never returned.
            String S1 = "";
            // In commands with no payload, Binary changes only the third header field ("1" or
            // "0"). Nothing else in the string depends on it.
            if (Binary == true)
            {
                // The trailing comma closes the header. Builders that carry a selector or
                // parameters append them directly after it, with no further separator.
                S1 = "" + DeviceID + "," + 703 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 703 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            // The arguments are, in order, an integer, the built string and two texts.
            // Create_All_Serevr_Commands later reads the string back through Command_Data.
            return new Command_To_Send_Object(1, S1, "The Device Is Connected", "Can't Connect To Device");
        }
        /// <summary>
        /// Uses the same header-only layout as the version command with code 701, so DeviceID 35 in
        /// text mode gives "35,701,0,1,1,". The result is paired with 12.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Set_Device_Settings_To_Defaults_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 701 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 701 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(12, S1, "Succssesfully Finish To Set Device Settings To Defaults Values.", "Have Error While Try To Set Device Settings To Defaults Values.");
        }
        /// <summary>
        /// Uses the header-only layout with code 709, so DeviceID 35 in text mode gives
        /// "35,709,0,1,1,". The result is paired with 10.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Do_Reset_To_Device_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 709 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 709 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(10, S1, "Succssesfully Finish To Preform Reset To Device.", "Have Error While Try To Preform Reset To Device.");
        }
        /// <summary>
        /// Uses the header-only layout with code 708, so text mode yields
        /// "&lt;DeviceID&gt;,708,0,1,1,". The result is paired with 11.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Start_Version_Upgrade_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 708 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 708 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(11, S1, "Succssesfully Finish To Upgrade Version For Device.", "Have Error While Try To Upgrade Version For Device.");
        }
        /// <summary>
        /// Uses the header-only layout with code 705, paired with 6. Unlike its neighbours, the
        /// failure text reports that no data is stored rather than an error.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Accident_Data_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 705 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 705 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(6, S1, "Succssesfully Finish To Load Accident Data From Device.", "Have No Accident Data Stored In Device.");
        }
        /// <summary>
        /// Uses the header-only layout with code 706, so DeviceID 35 in text mode gives
        /// "35,706,0,1,1,". The result is paired with 8.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Clear_Accident_Data_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 706 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 706 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(8, S1, "Succssesfully Finish To Clear Accident Data From Device.", "Have Error While Try To Clear Accident Data From Device.");
        }
        /// <summary>
        /// Uses the header-only layout with code 707, paired with 9.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Clear_Installation_Angle_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 707 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 707 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(9, S1, "Succssesfully Finish To Clear Installation Angle Data From Device.", "Have Error While Try To Clear Installation Angle Data From Device.");
        }
        /// <summary>
        /// Uses the header-only layout with code 704, so text mode yields
        /// "&lt;DeviceID&gt;,704,0,1,1,". The result is paired with 7.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Unit_Angle_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 704 + "," + "1" + "," + "1" + "," + "1" + ",";
            }
            else
            {
                S1 = "" + DeviceID + "," + 704 + "," + "0" + "," + "1" + "," + "1"+",";
            }
            return new Command_To_Send_Object(7, S1, "Succssesfully Finish To Load Unit Angle From Device.", "Have Error While Try To Load Unit Angle From Device.");
        }
        /// <summary>
        /// Code 702 takes a one-byte selector after the header, here 2. The two modes encode that
        /// byte differently: for DeviceID 35, text mode gives "35,702,0,1,1,02", while binary mode
        /// ends with the single character whose code is 2.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Global_Settings_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
              // Convert.ToChar(2) yields the control character with code 2, not the digit '2', so
              // the binary string is one character longer than the header.
              S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(2);
            }
            else
            {
             // Get_Byte_As_String_Hex(2) returns "02", so text mode always spends two characters
             // on the selector.
             S1 = "" + DeviceID + "," + 702 + "," + "0" +","+"1"+"," + "1" +","+ Get_Byte_As_String_Hex(2);
            }
            return new Command_To_Send_Object(2, S1, "Succssesfully Finish To Load Global Settings.", "Have Error While Try To Load Gloabl Settings");
        }
        /// <summary>
        /// Same 702 layout with selector 1. Text mode gives "&lt;DeviceID&gt;,702,0,1,1,01". The
        /// result is paired with 5.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_All_Device_Settings_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(1);
            }
            else
            {
             S1 = "" + DeviceID + "," + 702 + "," + "0" +","+"1"+"," + "1" +","+ Get_Byte_As_String_Hex(1);
            }
            return new Command_To_Send_Object(5, S1, "Succssesfully Finish To Load All Device Settings.", "Have Error While Try To Load All Device Settings");
        }
        /// <summary>
        /// Same 702 layout with selector 7. Text mode gives "&lt;DeviceID&gt;,702,0,1,1,07". The
        /// result is paired with 4.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Off_Road_Settings_Command(bool Binary, byte DeviceID)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(7);
            }
            else
            {
                S1 = "" + DeviceID + "," + 702 + "," + "0" + "," + "1" + "," + "1" + "," + Get_Byte_As_String_Hex(7);
            }
            return new Command_To_Send_Object(4, S1, "Succssesfully Finish To Load Off-Road Settings.", "Have Error While Try To Load Off-Road Settings");
        }
        /// <summary>
        /// Accident_Settings_Set_ID picks between two selectors. Any value outside 1..4 sends
        /// selector 5 alone, while 1..4 sends selector 6 followed by the set number. Tracing
        /// DeviceID 35 in text mode: ID 255 gives "35,702,0,1,1,05", and ID 3 gives
        /// "35,702,0,1,1,0603".
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Accident_Settings_Command(bool Binary, byte DeviceID, int Accident_Settings_Set_ID)
        {
            String S1 = "";
            if (Binary == true)
            {
                // The range test is done separately inside each branch. Zero, negative and large
                // values all land in the 5-selector case.
                if ((Accident_Settings_Set_ID < 1) || (Accident_Settings_Set_ID > 4))
                {//WRONG VALUE WILL SEND ALL ACCIDENTS
                    S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(5);
                }
                else
                { //RIGHT VALUE WILL SEND TO READ ONLY SPECIFIC ACCIDENT
                    // Two characters are appended back to back: the character with code 6, then
                    // the character whose code equals the set number, 1 to 4.
                    S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(6) + Convert.ToChar(Accident_Settings_Set_ID);
                }
            }
            else
            {
                if ((Accident_Settings_Set_ID < 1) || (Accident_Settings_Set_ID > 4))
                {//WRONG VALUE WILL SEND ALL ACCIDENTS
                    S1 = "" + DeviceID + "," + 702 + "," + "0" + "," + "1" + "," + "1" + "," + Get_Byte_As_String_Hex(5);
                }
                else
                {//RIGHT VALUE WILL SEND TO READ ONLY SPECIFIC ACCIDENT
                    // The byte cast cannot change the value, because the range test has already
                    // limited it to 1..4. Each byte becomes two hex digits, so ID 4 appends
                    // "0604".
                    S1 = "" + DeviceID + "," + 702 + "," + "0" + "," + "1" + "," + "1" + "," + Get_Byte_As_String_Hex(6) + Get_Byte_As_String_Hex((byte)Accident_Settings_Set_ID);
                }
            }
            // The result is paired with 3 whichever selector was chosen.
            return new Command_To_Send_Object(3, S1, "Succssesfully Finish To Load Accident Settings.", "Have Error While Try To Load Accident Settings");
        }
        /// <summary>
        /// Mirrors the accident read with range 1..18. Out-of-range types send selector 3 alone,
        /// and valid types send selector 4 then the type. In text mode type 18 appends "0412" (18
        /// is 0x12), and 255 appends "03". The result is paired with 4.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Get_Maneuver_Settings_Command(bool Binary, byte DeviceID, int Maneuver_Type)
        {
            String S1 = "";
            if (Binary == true)
            {
                if ((Maneuver_Type < 1) || (Maneuver_Type > 18))
                {//WRONG VALUE WILL SEND ALL MANEUVERS
                    S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(3);
                }
                else
                { //RIGHT VALUE WILL SEND TO READ ONLY SPECIFIC MANEUVER
                    // Convert.ToChar is only reached with Maneuver_Type between 1 and 18, so the
                    // second character's code is exactly the type number.
                    S1 = "" + DeviceID + "," + 702 + "," + "1" + "," + "1" + "," + "1" + "," + Convert.ToChar(4) + Convert.ToChar(Maneuver_Type);
                }
            }
            else
            {
                if ((Maneuver_Type < 1) || (Maneuver_Type > 18))
                {//WRONG VALUE WILL SEND ALL MANEUVERS
                    S1 = "" + DeviceID + "," + 702 + "," + "0" + "," + "1" + "," + "1" + "," + Get_Byte_As_String_Hex(3);
                }
                else
                {//RIGHT VALUE WILL SEND TO READ ONLY SPECIFIC MANEUVER
                    // Hex encoding turns types 10 to 15 into letters, for example 10 becomes "0A"
                    // and 15 becomes "0F".
                    S1 = "" + DeviceID + "," + 702 + "," + "0" + "," + "1" + "," + "1" + "," + Get_Byte_As_String_Hex(4) + Get_Byte_As_String_Hex((byte)Maneuver_Type);
                }
            }
            return new Command_To_Send_Object(4, S1, "Succssesfully Finish To Load Maneuver Settings.", "Have Error While Try To Load Maneuver Settings");
        }
        /// <summary>
        /// Write commands use code 700 and carry no selector added here. The payload is exactly the
        /// string returned by Global_Settings, appended after the header's trailing comma. Binary
        /// picks both the header flag and which of the two string methods is called.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Set_Global_Settings_Command(bool Binary, byte DeviceID,GLOBALS.ALL_PARAMETERS_STRUCT Settings_Var)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ","+ Settings_Var.Global_Settings.Get_Parameters_As_Binary_String();
            }
            else
            {
                S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ","+ Settings_Var.Global_Settings.Get_Parameters_As_Text_String();
            }
            // The result is paired with 13.
            return new Command_To_Send_Object(13, S1, "Succssesfully Finish To Set Global Settings In Device.", "Have Error While Try To Set Global Settings In Device.");
        }
        /// <summary>
        /// Same write layout as the global settings command, with the payload taken from
        /// Off_Road_Settings. The result is paired with 16.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Set_Off_Road_Settings_Command(bool Binary, byte DeviceID, GLOBALS.ALL_PARAMETERS_STRUCT Settings_Var)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ","+Settings_Var.Off_Road_Settings.Get_Parameters_As_Binary_String();
            }
            else
            {
                S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ","+ Settings_Var.Off_Road_Settings.Get_Parameters_As_Text_String();
            }
            return new Command_To_Send_Object(16, S1, "Succssesfully Finish To Set Off-Road Settings In Device.", "Have Error While Try To Set Off-Road Settings In Device.");
        }
        /// <summary>
        /// A Maneuver_Type outside 1..18 sends every maneuver entry in one command. A type in range
        /// sends only the first array entry whose Type field equals it. If no entry matches, S1
        /// keeps its initial empty value, and the returned object carries an empty string with no
        /// header. The result is paired with 15.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Set_Maneuver_Settings_Command(bool Binary, byte DeviceID, int Maneuver_Type, GLOBALS.ALL_PARAMETERS_STRUCT Settings_Var)
        {
            String S1 = "";
            // The range test is made before the Binary test, so both encodings share the same
            // choice between all entries and one entry.
            if ((Maneuver_Type < 1) || (Maneuver_Type > 18))
            {//WRONG MANEUVER TYPE SO SETT OTHER COMMAND
                if (Binary == true)
                {
                    S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ",";
                    // The loop starts at index 1, so element 0 of Maneuvers_Settings_Array is
                    // never sent. Entry strings are joined with no separator added here.
                    for (int i = 1; i < Settings_Var.Maneuvers_Settings_Array.Length; i++)
                    {
                        S1 = S1 + Settings_Var.Maneuvers_Settings_Array[i].Get_Parameters_As_Binary_String();
                    }
                }
                else
                {
                    S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ",";
                    for (int i = 1; i < Settings_Var.Maneuvers_Settings_Array.Length; i++)
                    {
                        S1 = S1 + Settings_Var.Maneuvers_Settings_Array[i].Get_Parameters_As_Text_String();
                    }
                }
            }
            else
            {//GOOD MANEUVER TYPE        
                // The search compares the entry's Type field, not its position, so the array order
                // does not need to match type numbers. It also starts at index 1, so an entry at
                // index 0 with a matching Type is never chosen.
                for (int Maneuver_Index = 1; Maneuver_Index < Settings_Var.Maneuvers_Settings_Array.Length; Maneuver_Index++)
                {
                    if (Settings_Var.Maneuvers_Settings_Array[Maneuver_Index].Type == Maneuver_Type)
                    {
                        if (Binary == true)
                        {
                            S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ","+Settings_Var.Maneuvers_Settings_Array[Maneuver_Index].Get_Parameters_As_Binary_String();
                        }
                        else
                        {
                            S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ","+Settings_Var.Maneuvers_Settings_Array[Maneuver_Index].Get_Parameters_As_Text_String();
                        }
                        // Stops at the first match, so if two entries share a Type only the lower
                        // index is sent.
                        break;
                    }
                }
            }
            return new Command_To_Send_Object(15, S1, "Succssesfully Finish To Set Maneuver Settings In Device.", "Have Error While Try To Set Maneuver Settings In Device.");
        }
        /// <summary>
        /// Follows the same pattern as the maneuver write, with range 1..4. Out-of-range IDs
        /// concatenate every accident entry from index 1 on, and an in-range ID sends the first
        /// entry whose Configuration_Settings_Set_ID matches. With no match the string stays empty.
        /// The result is paired with 15.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Set_Accident_Settings_Command(bool Binary, byte DeviceID, int Accident_Set_Type_Id, GLOBALS.ALL_PARAMETERS_STRUCT Settings_Var)
        {
            String S1 = "";
            if ((Accident_Set_Type_Id < 1) || (Accident_Set_Type_Id > 4))
            {//WRONG ACCIDENT SET ID SO SETT OTHER COMMAND
                if (Binary == true)
                {
                    S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ",";
                    // As in the maneuver write, index 0 is skipped and entries are concatenated
                    // directly after the header.
                    for (int i = 1; i < Settings_Var.Accident_Settings_Array.Length; i++)
                    {
                        S1 = S1 + Settings_Var.Accident_Settings_Array[i].Get_Parameters_As_Binary_String();
                    }
                }
                else
                {
                    S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ",";
                    for (int i = 1; i < Settings_Var.Accident_Settings_Array.Length; i++)
                    {
                        S1 = S1 + Settings_Var.Accident_Settings_Array[i].Get_Parameters_As_Text_String();
                    }
                }
            }
            else
            {//GOOD ACCIDENT SET ID        
                for (int Accident_Set_Index = 1; Accident_Set_Index < Settings_Var.Accident_Settings_Array.Length; Accident_Set_Index++)
                {
                    // The match uses the entry's own Configuration_Settings_Set_ID field, not its
                    // index in Accident_Settings_Array.
                    if (Settings_Var.Accident_Settings_Array[Accident_Set_Index].Configuration_Settings_Set_ID == Accident_Set_Type_Id)
                    {
                        if (Binary == true)
                        {
                            S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ","+Settings_Var.Accident_Settings_Array[Accident_Set_Index].Get_Parameters_As_Binary_String();
                        }
                        else
                        {
                            S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ","+Settings_Var.Accident_Settings_Array[Accident_Set_Index].Get_Parameters_As_Text_String();
                        }
                        // The first matching index wins, and later duplicates are ignored.
                        break;
                    }
                }
            }
            return new Command_To_Send_Object(15, S1, "Succssesfully Finish To Set Accident Settings In Device.", "Have Error While Try To Set Accident Settings In Device.");
        }
        /// <summary>
        /// Writes one 700 command whose payload is, in fixed order: global settings, maneuver
        /// entries from index 1, accident entries from index 1, then off-road settings. The binary
        /// and text branches keep that same order, and nothing separates the sections except what
        /// each string method returns. The result is paired with 15.
        /// </summary>
        public GLOBALS.Command_To_Send_Object Prepare_Set_All_Settings_Command(bool Binary, byte DeviceID, GLOBALS.ALL_PARAMETERS_STRUCT Settings_Var)
        {
            String S1 = "";
            if (Binary == true)
            {
                S1 = "" + DeviceID + "," + 700 + "," + "1" + "," + "1" + "," + "1" + ",";
                S1 = S1 + Settings_Var.Global_Settings.Get_Parameters_As_Binary_String();
                for (int Maneuver_Index = 1; Maneuver_Index < Settings_Var.Maneuvers_Settings_Array.Length; Maneuver_Index++)
                {
                    S1 = S1 + Settings_Var.Maneuvers_Settings_Array[Maneuver_Index].Get_Parameters_As_Binary_String();
                }
                for (int Acc_Set_Index = 1; Acc_Set_Index < Settings_Var.Accident_Settings_Array.Length; Acc_Set_Index++)
                {
                    S1 = S1 + Settings_Var.Accident_Settings_Array[Acc_Set_Index].Get_Parameters_As_Binary_String();
                }
               // Off-road settings come last in both branches, after both loops.
               S1 = S1 + Settings_Var.Off_Road_Settings.Get_Parameters_As_Binary_String();
            }
            else
            {
                S1 = "" + DeviceID + "," + 700 + "," + "0" + "," + "1" + "," + "1" + ",";
                S1 = S1 + Settings_Var.Global_Settings.Get_Parameters_As_Text_String();
                for (int Maneuver_Index = 1; Maneuver_Index < Settings_Var.Maneuvers_Settings_Array.Length; Maneuver_Index++)
                {
                    S1 = S1 + Settings_Var.Maneuvers_Settings_Array[Maneuver_Index].Get_Parameters_As_Text_String();
                }
                for (int Acc_Set_Index = 1; Acc_Set_Index < Settings_Var.Accident_Settings_Array.Length; Acc_Set_Index++)
                {
                    S1 = S1 + Settings_Var.Accident_Settings_Array[Acc_Set_Index].Get_Parameters_As_Text_String();
                }
                S1 = S1 + Settings_Var.Off_Road_Settings.Get_Parameters_As_Text_String();
            }
            return new Command_To_Send_Object(15, S1, "Succssesfully Finish To Set All Settings In Device.", "Have Error While Try To Set All Settings In Device.");
        }
        /// <summary>
        /// Builds a listing of lines rather than sending anything. Each section is a banner of
        /// three lines, a blank line, then one or more wrapped commands. Every builder is called
        /// with Binary false and DeviceID 35, so all payloads use the hex text form.
        /// Zaltazo_Protocol is passed unchanged to every Create_Command call. The returned list is
        /// newly created on each call.
        /// </summary>
        public List<String> Create_All_Serevr_Commands(GLOBALS.ALL_PARAMETERS_STRUCT Parameters_Settings, bool Zaltazo_Protocol)
        {
            List<String> Commands;
            Commands = new List<string>();
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ SEND ALL DEVICE SETTINGS COMMAND ------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Only Command_Data is kept from the builder's result. The integer and the messages
            // inside the Command_To_Send_Object are dropped here.
            Commands.Add(Create_Command(Prepare_Set_All_Settings_Command(false, 35,Parameters_Settings).Command_Data, Zaltazo_Protocol));
            Commands.Add("                                                                ");
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ SEND ACCIDENT SETTINGS COMMANDS -------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // 255 is outside 1..4, so this line takes the branch that writes every accident set.
            // The tab and label are appended after wrapping, so in the quoted form they fall
            // outside the closing quote.
            Commands.Add(Create_Command(Prepare_Set_Accident_Settings_Command(false,35,255, Parameters_Settings).Command_Data, Zaltazo_Protocol) +"\t ==> Set All Accident Sets Parameters Settings ");
            // Set numbers 1 to 4 each select one accident entry by Configuration_Settings_Set_ID.
            // If none matches, Create_Command wraps an empty string, leaving only the outer prefix
            // on this line.
            Commands.Add(Create_Command(Prepare_Set_Accident_Settings_Command(false,35,1, Parameters_Settings).Command_Data, Zaltazo_Protocol)+"\t ==> Set Only Accident Settings For Set # 1    ");
            Commands.Add(Create_Command(Prepare_Set_Accident_Settings_Command(false,35,2, Parameters_Settings).Command_Data, Zaltazo_Protocol)+"\t ==> Set Only Accident Settings For Set # 2    ");
            Commands.Add(Create_Command(Prepare_Set_Accident_Settings_Command(false,35,3, Parameters_Settings).Command_Data, Zaltazo_Protocol)+"\t ==> Set Only Accident Settings For Set # 3    ");
            Commands.Add(Create_Command(Prepare_Set_Accident_Settings_Command(false,35,4, Parameters_Settings).Command_Data, Zaltazo_Protocol)+"\t ==> Set Only Accident Settings For Set # 4    ");
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ SEND ONLY GLOBAL SETTINGS COMMAND -----------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Produces a single line with no label suffix, unlike the per-set lines above.
            Commands.Add(Create_Command(Prepare_Set_Global_Settings_Command(false, 35, Parameters_Settings).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ SEND ONLY OFF-ROAD SETTINGS COMMAND ---------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            Commands.Add(Create_Command(Prepare_Set_Off_Road_Settings_Command(false, 35, Parameters_Settings).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ SEND ONLY MANEUVERS SETTINGS COMMAND --------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // 255 is outside 1..18, so this line writes every maneuver entry. The lines that
            // follow pass types 1 to 18 in order, each with its own label.
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 255, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set All Maneuvers Settings                                         ");
            // The label text here is the only place in this file that ties a type number to a
            // maneuver name. The builder itself matches on the numeric Type alone.
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 1, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Accelerate Maneuver Parameters Settings                        ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 2, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Braking Maneuver Parameters Settings                           ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 3, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Left turn Maneuver Parameters Settings                         ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 4, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Right turn Maneuver Parameters Settings                        ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 5, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Wide left turn Maneuver Parameters Settings                    ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 6, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Wide right turn Maneuver Parameters Settings                   ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 7, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Left turn while Braking Maneuver Parameters Settings           ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 8, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Left turn while speeding up Maneuver Parameters Settings       ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false, 35, 9, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Wide left turn while Braking Maneuver Parameters Settings      ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 10, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set wide left turn while speeding up Maneuver Parameters Settings  ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 11, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Right turn while Braking Maneuver Parameters Settings          ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 12, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Right turn while speeding up Maneuver Parameters Settings      ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 13, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Wide right turn while Braking Maneuver Parameters Settings     ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 14, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Wide right turn while speeding up Maneuver Parameters Settings ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 15, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Traffic Circle(roundabout) Maneuver Parameters Settings        ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 16, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Lane change Maneuver Parameters Settings                       ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 17, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Bypassing Maneuver Parameters Settings                         ");
            Commands.Add(Create_Command(Prepare_Set_Maneuver_Settings_Command(false,35, 18, Parameters_Settings).Command_Data, Zaltazo_Protocol) + "\t ==> Set Bumps Maneuver Parameters Settings                             ");
            Commands.Add("                                                        ");
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ READ ALL DEVICE SETTINGS COMMAND ------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Uses selector 1, so the wrapped inner text ends "35,702,0,1,1,01".
            Commands.Add(Create_Command(Prepare_Get_All_Device_Settings_Command(false,35).Command_Data, Zaltazo_Protocol));
            Commands.Add("                                                                ");
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ READ ONLY GLOBAL SETTINGS COMMAND -----------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Uses selector 2, so the inner text ends ",02".
            Commands.Add(Create_Command(Prepare_Get_Global_Settings_Command(false, 35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ READ ONLY OFF-ROAD SETTINGS COMMAND ---------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Uses selector 7, so the inner text ends ",07".
            Commands.Add(Create_Command(Prepare_Get_Off_Road_Settings_Command(false, 35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ READ ONLY ACCIDENT SETTINGS COMMAND ---------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // 255 falls outside 1..4, giving selector 5 alone, so the inner text ends ",05". The
            // lines for sets 1 to 4 end ",0601" to ",0604".
            Commands.Add(Create_Command(Prepare_Get_Accident_Settings_Command(false,35, 255).Command_Data, Zaltazo_Protocol) + "\t ==> Get All Accident Sets Parameters Settings        ");
            Commands.Add(Create_Command(Prepare_Get_Accident_Settings_Command(false,35, 1).Command_Data, Zaltazo_Protocol)   + "\t ==> Get Only Accident Settings For Set # 1           ");
            Commands.Add(Create_Command(Prepare_Get_Accident_Settings_Command(false,35, 2).Command_Data, Zaltazo_Protocol)   + "\t ==> Get Only Accident Settings For Set # 2           ");
            Commands.Add(Create_Command(Prepare_Get_Accident_Settings_Command(false,35, 3).Command_Data, Zaltazo_Protocol)   + "\t ==> Get Only Accident Settings For Set # 3           ");
            Commands.Add(Create_Command(Prepare_Get_Accident_Settings_Command(false,35, 4).Command_Data, Zaltazo_Protocol)   + "\t ==> Get Only Accident Settings For Set # 4           ");
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ READ ONLY MANEUVER SETTINGS COMMAND ---------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // 255 falls outside 1..18, giving selector 3, so the inner text ends ",03". Types 1 to
            // 18 below end ",0401" to ",0412".
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 255).Command_Data, Zaltazo_Protocol) +       "\t ==> Get All Maneuvers Settings                                         ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 1).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Accelerate Maneuver Parameters Settings                        ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 2).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Braking Maneuver Parameters Settings                           ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 3).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Left turn Maneuver Parameters Settings                         ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 4).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Right turn Maneuver Parameters Settings                        ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 5).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Wide left turn Maneuver Parameters Settings                    ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 6).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Wide right turn Maneuver Parameters Settings                   ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 7).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Left turn while Braking Maneuver Parameters Settings           ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 8).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Left turn while speeding up Maneuver Parameters Settings       ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 9).Command_Data, Zaltazo_Protocol) +         "\t ==> Get Wide left turn while Braking Maneuver Parameters Settings      ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 10).Command_Data, Zaltazo_Protocol) +        "\t ==> Get wide left turn while speeding up Maneuver Parameters Settings  ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 11).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Right turn while Braking Maneuver Parameters Settings          ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 12).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Right turn while speeding up Maneuver Parameters Settings      ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 13).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Wide right turn while Braking Maneuver Parameters Settings     ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 14).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Wide right turn while speeding up Maneuver Parameters Settings ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 15).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Traffic Circle(roundabout) Maneuver Parameters Settings        ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 16).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Lane change Maneuver Parameters Settings                       ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 17).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Bypassing Maneuver Parameters Settings                         ");
            Commands.Add(Create_Command(Prepare_Get_Maneuver_Settings_Command(false,35, 18).Command_Data, Zaltazo_Protocol) +        "\t ==> Get Bumps Maneuver Parameters Settings                             ");
            Commands.Add("                                                                ");
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ SET ALL DEVICE SETTINGS TO DEFAULT VALUES ---------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 701, so its inner text is "35,701,0,1,1,".
            Commands.Add(Create_Command(Prepare_Get_Set_Device_Settings_To_Defaults_Command(false,35).Command_Data, Zaltazo_Protocol));
            Commands.Add("                                                                ");
            //--------------
            Commands.Add("################################################################");
            Commands.Add("------ READ ACCIDENT DATA FROM DEVICE (BLACK-BOX) --------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 705, so its inner text is "35,705,0,1,1,".
            Commands.Add(Create_Command(Prepare_Get_Accident_Data_Command(false, 35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ DELETE ACCIDENT DATA FROM DEVICE (BLACK-BOX) ------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 706, so its inner text is "35,706,0,1,1,".
            Commands.Add(Create_Command(Prepare_Clear_Accident_Data_Command(false, 35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ READ DEVICE VERSION -------------------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 703, so its inner text is "35,703,0,1,1,".
            Commands.Add(Create_Command(Prepare_Get_Version_Command(false,35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ READ DEVICE CURRENT ANGLE -------------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 704.
            Commands.Add(Create_Command(Prepare_Get_Unit_Angle_Command(false,35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ PREFORM RESET TO DEVICE ---------------------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 709.
            Commands.Add(Create_Command(Prepare_Get_Do_Reset_To_Device_Command(false,35).Command_Data, Zaltazo_Protocol));
            //--------------
            Commands.Add("                                                                ");
            Commands.Add("################################################################");
            Commands.Add("------ DELETE INSTALLATION ANGLE HISTORY -----------------------");
            Commands.Add("################################################################");
            Commands.Add("                                                                ");
            // Header-only command with code 707. It is the last command in the listing, followed
            // only by a blank line.
            Commands.Add(Create_Command(Prepare_Clear_Installation_Angle_Command(false,35).Command_Data, Zaltazo_Protocol));
            
            Commands.Add("                                                        ");
            // The list has a fixed shape for every input. Only the parameter payloads and the
            // outer wrapper vary between calls.
            return Commands;
        }
        /// <summary>
        /// Wraps a command for the server in one of two outer formats, both with the fixed value
        /// 35. When Zaltazo_Protocol is set, the command is quoted: "153,35,\"35,703,0,1,1,\"".
        /// Otherwise it is prefixed without quotes: "30,1,35,0,35,703,0,1,1,". Embedded quotes in
        /// Command are not escaped.
        /// </summary>
        private String Create_Command(String Command, bool Zaltazo_Protocol)
        {
            if (Zaltazo_Protocol == true)
            {
                // The outer 35 is written as an int literal and concatenated as decimal text. It
                // does not come from the DeviceID used inside Command.
                return "153,"+35+","+"\""+Command+"\"";
            }
            else
            {
                // In the unquoted form the inner command's fields simply continue the comma list
                // after the four prefix fields. A reader therefore cannot tell where the prefix
                // ends except by counting fields.
                return "30,1,"+35+",0,"+Command;
            }
        }
        /// <summary>
        /// Formats one byte as exactly two uppercase hex digits, so 5 becomes "05", 18 becomes "12"
        /// and 255 becomes "FF". Text-mode read commands use it for selectors and type numbers.
        /// </summary>
        private  String Get_Byte_As_String_Hex(byte Data)
        {
            String Result = "";
            // "X" with no width gives one digit for values under 16 (for example 10 gives "A"), so
            // a leading zero is added. Values of 16 and above already produce two digits.
            if (Data < 16)
            {
                Result = Result + "0";
            }
            // Because a byte is at most 255, the result never exceeds two characters.
            return Result + Data.ToString("X");
        }
    }
}
