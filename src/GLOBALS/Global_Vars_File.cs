/*
 * Holds the device settings model and the parsing that fills it from byte data sent over a link or
 * read from a hex-text file. ALL_PARAMETERS_STRUCT owns one global block, one off-road block, and
 * arrays of maneuver and accident blocks; its entry points turn the input into a byte list and
 * walk it as records of {type}{length}{data}. Each record's bytes are handed to the matching
 * block's Update_Params_Values, which reads fields big-endian at fixed offsets through
 * Get_Data_From_List. The file also declares plain holders for GPS samples, accelerometer samples,
 * per-second recordings, message results and commands to send.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


// bit - 1
// byte - 8
// half_word (16 bit) -  16
// word (32 bit) - 32


namespace GLOBALS
{
    /// <summary>
    /// Base for every settings block: it keeps an integer type tag and supplies byte-reading and
    /// text-export helpers shared by the derived blocks, which override the two virtual methods to
    /// parse and serialize their own layout.
    /// </summary>
    class Settings_Base_Object
    {
        public int Object_Type;

        public Settings_Base_Object(int _Object_Type)
        {
            this.Object_Type = _Object_Type;
        }

        /// <summary>
        /// Builds an upper-case hex text of the block by taking the one-char-per-byte string from
        /// Get_Parameters_As_Binary_String and writing two hex digits per char, so bytes {0x0A,
        /// 0xFF} give "0AFF".
        /// </summary>
        public string Get_Parameters_As_Text_String()
        {
            string Return_String;
            int Index;
            string Binary_Data_String;

            Binary_Data_String = Get_Parameters_As_Binary_String();

            Return_String = "";

            for (Index = 0; Index < Binary_Data_String.Length; Index++)
            { 
                byte Byte_In_Loop;
                // Each char was made from a single byte in Get_Parameters_As_Binary_String, so its
                // code is in 0 to 255 and converts back to a byte without overflow.
                Byte_In_Loop = Convert.ToByte(Binary_Data_String[Index]);

                // ToString("X") writes values below 16 as one digit, so 0x0A would become "A". The
                // leading "0" keeps every byte at exactly two characters, which the
                // two-chars-per-byte reader in ALL_PARAMETERS_STRUCT depends on.
                if (Byte_In_Loop < 16)
                {
                    Return_String = Return_String + "0"; // fill the diget gap on the string element that == 0
                }

                Return_String = Return_String + Byte_In_Loop.ToString("X");
            }

            return Return_String;
        }

        /// <summary>
        /// Maps each byte of the array returned by Get_Parameters_As_Binary_Array to the char with
        /// the same code. This depends on a derived class overriding that method and returning an
        /// array.
        /// </summary>
        public string Get_Parameters_As_Binary_String()
        {
            int Index;
            string Return_String;
            byte[] Binary_Array = Get_Parameters_As_Binary_Array();


            Return_String = "";

            for (Index = 0; Index < Binary_Array.Length; Index++)
            {
                Return_String = Return_String + Convert.ToChar(Binary_Array[Index]);
            }
            return Return_String;
        }

        /// <summary>
        /// Reads Total_Data_Bytes bytes starting at Start_Pos as one big-endian unsigned number.
        /// For example, {0x13, 0x88} at position 0 with length 2 gives 0x1388 = 5000. When the list
        /// is null, the range runs past the end, or an exception is thrown, Default_Value is
        /// returned instead. Start_Pos is a value parameter, so the caller's position is not moved.
        /// </summary>
        public uint Get_Data_From_List(List<byte> Data_List, int Start_Pos, int Total_Data_Bytes, uint Default_Value)
        {
            uint Return_uin32_Data;
            uint Calculated_Value;
            try
            {
                // This requires the last byte read, at Start_Pos + Total_Data_Bytes - 1, to lie
                // inside the list. With 25 bytes, offset 23 and length 2 ends at index 24 and
                // passes, while offset 24 and length 2 fails and returns the default. A length of
                // 0 passes this check, skips the loop and returns 0.
                if ((Data_List != null) && ((Start_Pos + Total_Data_Bytes - 1) < Data_List.Count))
                {
                    Calculated_Value = 0;

                    while (Total_Data_Bytes > 0)
                    {
                        // Shifting left by 8 before OR-ing in the next byte puts earlier bytes in
                        // higher positions, which gives big-endian order. With more than 4 bytes,
                        // the first bytes are shifted out of the 32-bit result.
                        Calculated_Value = Calculated_Value << 8;
                        Calculated_Value = Calculated_Value | Data_List[Start_Pos];

                        Start_Pos++;
                        Total_Data_Bytes--;
                    }



                    Return_uin32_Data = Calculated_Value;
                }
                else
                {
                    Return_uin32_Data = Default_Value;
                }

            }
            catch (Exception e)
            {
                Return_uin32_Data = Default_Value;
            }



            return Return_uin32_Data;
        }

        /// <summary>
        /// The base block cannot parse anything and reports failure. Derived blocks override this
        /// to copy their fields from a record's data bytes and return true on success.
        /// </summary>
        public virtual bool Update_Params_Values(List<byte> Binary_Data_List)
        {
            return false;
        }


        /// <summary>
        /// The base block has no serialized form and returns null. Get_Parameters_As_Binary_String
        /// reads the length of whatever this returns.
        /// </summary>
        public virtual byte[] Get_Parameters_As_Binary_Array()
        {
            return null;
        }
    }

    partial class GLOBAL_PARAMETERS_STRUCT: Settings_Base_Object
    {
        public byte Car_Gear_Type; // A/M (0 / other)
        public UInt16 Wide_Turn_Time;
        public byte Speed_Second_Level;
        public byte Speed_Third_Level;
        public byte Road_Side;         //left - 0 / right - 1
        public byte Turn_On_Yellow_Led_After;
        public byte Turn_On_Red_Led_After;
        public byte Accident_Minimal_Time_For_Rolling_Car;
        public byte GPS_Tail_Data_Length;
        public UInt16 Parameters_version;
        public UInt32 Global_Settings_Bit_Mask;
        // bit 0 - LDW Days Of Week Enable
        // bit 1
        // bit 2
        // bit 3
        // bit 4
        // bit 5 - Speed Limit by 5 teeth (and only if bi12 is on  (every 10 secondes).
        // bit 6 - Speed Limit by Changing Speed Value
        // bit 7 - Off Road Active
        // bit 8 - CAN
        // bit 9 - Need to Report Installation Angle
        // bit 10 - Need to Report Driving Summery every one Minute
        // bit 11 - Need to Report Driving Summery every 10 or less seconds
        // bit 12 - Need to Check Speed every 10 seconds
        // bit 13 - Need to Report Off Road Driving
        // unused bit: 14, 15


        public byte System_Too_Activated_Total_Manuvers;
        public byte System_Too_Activated_Time_To_Check;
        public byte Debounce_Time_Before_Checking_Installation_Angle;
        public sbyte Minimal_Value_On_Z_For_Sending_Installation_Angle_Event;
        public byte Driving_Summery_Second_Level;
        public byte Driving_Summery_Third_Level;
        public byte Send_Acceleration_Histograms_Timer;
        public UInt16 Delay_Time_Before_Check_Accident_In_Ignition_Off;


        /// <summary>
        /// Parses one global-settings record, which must hold at least 25 bytes, with fields at
        /// fixed offsets 0 through 24 in declaration order. Any bytes past offset 24 are ignored. A
        /// null or short list returns false and leaves every field unchanged.
        /// Try_To_Update_Settings calls this for records of type 0x01.
        /// </summary>
        public override bool Update_Params_Values(List<byte> Binary_Data_List)
        {
            int Data_List_Pointer;

            bool Process_Result;

            // Every read below ends at or before index 24, so once this check passes each read is
            // inside the list and the per-field defaults are not reached by a short list.
            if ((Binary_Data_List != null) && (Binary_Data_List.Count >= 25))
            {
                try
                {

                    Car_Gear_Type = (byte)Get_Data_From_List(Binary_Data_List, 0, 1, 0);

                    Data_List_Pointer = 1;
                    // This is a two-byte big-endian field at offsets 1 and 2. For example, bytes
                    // 0x13 0x88 give 5000.
                    Wide_Turn_Time = (UInt16)Get_Data_From_List(Binary_Data_List, 1, 2, 5000);

                    Data_List_Pointer = Data_List_Pointer + 2;
                    Speed_Second_Level = (byte)Get_Data_From_List(Binary_Data_List, 3, 1, 40);

                    Data_List_Pointer++;
                    Speed_Third_Level = (byte)Get_Data_From_List(Binary_Data_List, 4, 1, 80);


                    Data_List_Pointer++;
                    Road_Side = (byte)Get_Data_From_List(Binary_Data_List, 5, 1, 0);


                    Data_List_Pointer++;
                    Turn_On_Yellow_Led_After = (byte)Get_Data_From_List(Binary_Data_List, 6, 1, 2);


                    Data_List_Pointer++;
                    Turn_On_Red_Led_After = (byte)Get_Data_From_List(Binary_Data_List, 7, 1, 2);


                    Data_List_Pointer++;
                    Accident_Minimal_Time_For_Rolling_Car = (byte)Get_Data_From_List(Binary_Data_List, 8, 1, 10);


                    Data_List_Pointer++;
                    GPS_Tail_Data_Length = (byte)Get_Data_From_List(Binary_Data_List, 9, 1, 3);


                    Data_List_Pointer++;
                    Parameters_version = (UInt16)Get_Data_From_List(Binary_Data_List, 10, 2, 1);



                    Data_List_Pointer = Data_List_Pointer + 2;
                    // The 32-bit mask is taken from offsets 12 to 15, most significant byte first.
                    // For example, 00 00 01 00 sets only bit 8.
                    Global_Settings_Bit_Mask = Get_Data_From_List(Binary_Data_List, 12, 4, 0x0000013F);


                    Data_List_Pointer = Data_List_Pointer + 4;
                    System_Too_Activated_Total_Manuvers = (byte)Get_Data_From_List(Binary_Data_List, 16, 1, 10);

                    Data_List_Pointer++;
                    System_Too_Activated_Time_To_Check = (byte)Get_Data_From_List(Binary_Data_List, 17, 1, 5);

                    Data_List_Pointer++;
                    Debounce_Time_Before_Checking_Installation_Angle = (byte)Get_Data_From_List(Binary_Data_List, 18, 1, 60);

                    Data_List_Pointer++;
                    // The byte is reinterpreted as signed by the cast. For example, 0xD3 (211)
                    // becomes -45, so this field can hold negative thresholds from -128 to 127.
                    Minimal_Value_On_Z_For_Sending_Installation_Angle_Event = (sbyte)Get_Data_From_List(Binary_Data_List, 19, 1, 45);

                    Data_List_Pointer++;
                    Driving_Summery_Second_Level = (byte)Get_Data_From_List(Binary_Data_List, 20, 1, 95);

                    Data_List_Pointer++;
                    Driving_Summery_Third_Level = (byte)Get_Data_From_List(Binary_Data_List, 21, 1, 115);

                    Data_List_Pointer++;
                    Send_Acceleration_Histograms_Timer = (byte)Get_Data_From_List(Binary_Data_List, 22, 1, 0);

                    Data_List_Pointer++;
                    Delay_Time_Before_Check_Accident_In_Ignition_Off = (UInt16)Get_Data_From_List(Binary_Data_List, 23, 2, 300);

                    Data_List_Pointer = Data_List_Pointer + 2;
                    Process_Result = true;
                }
                catch (Exception e)
                {
                    Process_Result = false;
                }
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }


    }


    partial class MANEUVER_PARAMETERS_STRUCT : Settings_Base_Object
    {
        /// <summary>
        /// Record matching uses this identifier. Try_To_Update_Settings finds the array entry whose
        /// Type equals the first data byte, and Update_Params_Values rejects data whose first byte
        /// differs.
        /// </summary>
        public byte Type;
        public byte Active;
        public byte Levels_To_Report;
        public UInt16 Minimal_Time_For_Report;
        public byte Report_Type;
        public byte Ignoring_Time;
        public byte Turn_On_Led_Options;
        public byte Turn_On_Buzzer_Options;
        public UInt16 First_Level;
        public UInt16 Second_Level;
        public UInt16 Third_Level;
        public byte Percnet_In_Level;
        public string Maneuver_Name;

        /// <summary>
        /// Parses one maneuver record of at least 16 bytes. Byte 0 must equal this block's Type,
        /// and fields follow at fixed offsets 1 to 15, with the two-byte values big-endian. If the
        /// identifier does not match, or the list is null or short, this returns false and leaves
        /// every field unchanged.
        /// </summary>
        public override bool Update_Params_Values(List<byte> Binary_Data_List)
        {
            int Data_List_Pointer;
            bool Process_Result;

            if ((Binary_Data_List != null) && (Binary_Data_List.Count >= 16))
            {
                // Because of this identity check, a record can only update the block it names,
                // even when it is passed to a different block.
                if (Binary_Data_List[0] == Type) // on correction type
                {
                    try
                    {
                        // Each read passes the field's own current value as its default, so an
                        // out-of-range read keeps the existing setting instead of resetting it.
                        Active = (byte)Get_Data_From_List(Binary_Data_List, 1, 1, Active);

                        Data_List_Pointer = 2;
                        Levels_To_Report = (byte)Get_Data_From_List(Binary_Data_List, 2, 1, Levels_To_Report);

                        Data_List_Pointer++;
                        Minimal_Time_For_Report = (UInt16)Get_Data_From_List(Binary_Data_List, 3, 2, Minimal_Time_For_Report);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Report_Type = (byte)Get_Data_From_List(Binary_Data_List, 5, 1, Report_Type);

                        Data_List_Pointer++;
                        Ignoring_Time = (byte)Get_Data_From_List(Binary_Data_List, 6, 1, Ignoring_Time);

                        Data_List_Pointer++;
                        Turn_On_Led_Options = (byte)Get_Data_From_List(Binary_Data_List, 7, 1, Turn_On_Led_Options);

                        Data_List_Pointer++;
                        Turn_On_Buzzer_Options = (byte)Get_Data_From_List(Binary_Data_List, 8, 1, Turn_On_Buzzer_Options);

                        Data_List_Pointer++;
                        First_Level = (UInt16)Get_Data_From_List(Binary_Data_List, 9, 2, First_Level);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Second_Level = (UInt16)Get_Data_From_List(Binary_Data_List, 11, 2, Second_Level);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Third_Level = (UInt16)Get_Data_From_List(Binary_Data_List, 13, 2, Third_Level);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Percnet_In_Level = (byte)Get_Data_From_List(Binary_Data_List, 15, 1, Percnet_In_Level);
                        Data_List_Pointer++;

                        Process_Result = true;
                    }
                    catch (Exception e)
                    {
                        Process_Result = false;
                    }
                }
                else
                {
                    Process_Result = false;
                }
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }
    }

    partial class ACCIDENT_PARAMETERS_STRUCT : Settings_Base_Object
    {
        public byte Configuration_Settings_Set_ID; // Must always be the same number - used as validation identifier to update with input data
        public byte Configuration_Settings_BitMask;// against all other Configuration_Settings_Set_ID, valid only when value is 0
        public byte Time_To_Save_Before_Accident;
        public byte Time_To_Save_After_Accident;
        public byte Max_Time_To_Check_Speed_After_Accident_Triger;
        public byte Speed_Level;                // 1 for the First Level, 2 for the Second Level and 3 for the Third Level
        public UInt16 Trigger_Minimal_Time;
        public Int16 Trigger_X_Pos;
        public Int16 Trigger_X_Neg;
        public Int16 Trigger_Y_Pos;
        public Int16 Trigger_Y_Neg;
        public Int16 Trigger_Z_Pos;
        public Int16 Trigger_Z_Neg;
        public string Set_Type_Name;

        /// <summary>
        /// Parses one accident record of at least 20 bytes. Byte 0 must equal
        /// Configuration_Settings_Set_ID, byte 1 onward hold the one-byte settings, and offsets 6
        /// to 19 hold seven two-byte big-endian values. Current field values act as defaults, and
        /// on any rejection the block is left untouched.
        /// </summary>
        public override bool Update_Params_Values(List<byte> Binary_Data_List)
        {
            int Data_List_Pointer;
            bool Process_Result;


            if ((Binary_Data_List != null) && (Binary_Data_List.Count >= 20))
            {
                if (Binary_Data_List[0] == Configuration_Settings_Set_ID) // on correction type
                {
                    try
                    {
                        Configuration_Settings_BitMask = (byte)Get_Data_From_List(Binary_Data_List, 1, 1, Configuration_Settings_BitMask);

                        Data_List_Pointer = 2;
                        Time_To_Save_Before_Accident = (byte)Get_Data_From_List(Binary_Data_List, 2, 1, Time_To_Save_Before_Accident);

                        Data_List_Pointer++;
                        Time_To_Save_After_Accident = (byte)Get_Data_From_List(Binary_Data_List, 3, 1, Time_To_Save_After_Accident);

                        Data_List_Pointer++;
                        Max_Time_To_Check_Speed_After_Accident_Triger = (byte)Get_Data_From_List(Binary_Data_List, 4, 1, Max_Time_To_Check_Speed_After_Accident_Triger);

                        Data_List_Pointer++;
                        Speed_Level = (byte)Get_Data_From_List(Binary_Data_List, 5, 1, Speed_Level);

                        Data_List_Pointer++;
                        Trigger_Minimal_Time = (UInt16)Get_Data_From_List(Binary_Data_List, 6, 2, Trigger_Minimal_Time);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        // The two bytes are read as unsigned and then cast to Int16 to get the
                        // sign back. For example, 0xFF 0xAD is 65453, which becomes -83. The
                        // default is widened to uint first, and casting it back gives the same
                        // Int16.
                        Trigger_X_Pos = (Int16)Get_Data_From_List(Binary_Data_List, 8, 2, (uint)Trigger_X_Pos);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Trigger_X_Neg = (Int16)Get_Data_From_List(Binary_Data_List, 10, 2, (uint)Trigger_X_Neg);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Trigger_Y_Pos = (Int16)Get_Data_From_List(Binary_Data_List, 12, 2, (uint)Trigger_Y_Pos);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Trigger_Y_Neg = (Int16)Get_Data_From_List(Binary_Data_List, 14, 2, (uint)Trigger_Y_Neg);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Trigger_Z_Pos = (Int16)Get_Data_From_List(Binary_Data_List, 16, 2, (uint)Trigger_Z_Pos);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Trigger_Z_Neg = (Int16)Get_Data_From_List(Binary_Data_List, 18, 2, (uint)Trigger_Z_Neg);

                        Data_List_Pointer = Data_List_Pointer + 2;
                        Process_Result = true;
                    }
                    catch (Exception e)
                    {
                        Process_Result = false;
                    }
                }
                else
                {
                    Process_Result = false;
                }
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }
    }


    partial class OFF_ROAD_PARAMETERS_STRUCT : Settings_Base_Object
    {
        public byte Active;
        public byte Report_Manuvers_While_Off_Road_Driving;
        public byte Logic_Type; // 1 - Regular Logic / 255 - In Site Logic
        public byte Total_Minutes_In_Second_Level_To_Change_Status;
        public byte Total_Minutes_In_Third_Level_To_Change_Status;
        public UInt32 Total_Sum_XYZ_First_Level;
        public UInt32 Total_Sum_XYZ_Second_Level;
        public UInt32 Total_Sum_XYZ_Third_Level;
        public byte Minimal_Percent_For_Valid_Level;
        public byte Turn_On_Led_Options;
        public byte Turn_On_Buzzer_Options;
        public byte Levels_To_Report_Off_Road_Driving;


        /// <summary>
        /// Parses the off-road record, which needs at least 21 bytes and has no identifier byte.
        /// Offsets 0 to 4 are single bytes, offsets 5, 9 and 13 start three four-byte big-endian
        /// sums, and offsets 17 to 20 are single bytes. A null or short list returns false with no
        /// field changed. Try_To_Update_Settings calls this for records of type 0x04.
        /// </summary>
        public override bool Update_Params_Values(List<byte> Binary_Data_List)
        {
            int Data_List_Pointer;
            bool Process_Result;

            if ((Binary_Data_List != null) && (Binary_Data_List.Count >= 21))
            {
                try
                {

                    Active = (byte)Get_Data_From_List(Binary_Data_List, 0, 1, 1);

                    Data_List_Pointer = 1;
                    Report_Manuvers_While_Off_Road_Driving = (byte)Get_Data_From_List(Binary_Data_List, 1, 1, 0);

                    Data_List_Pointer = 2;
                    Logic_Type = (byte)Get_Data_From_List(Binary_Data_List, 2, 1, 1);

                    Data_List_Pointer = 3;
                    Total_Minutes_In_Second_Level_To_Change_Status = (byte)Get_Data_From_List(Binary_Data_List, 3, 1, 5);

                    Data_List_Pointer = 4;
                    Total_Minutes_In_Third_Level_To_Change_Status = (byte)Get_Data_From_List(Binary_Data_List, 4, 1, 5);

                    Data_List_Pointer = 5;
                    // The four bytes at offsets 5 to 8 are combined big-endian. For example, 00 00
                    // 01 F4 gives 500.
                    Total_Sum_XYZ_First_Level = (UInt32)Get_Data_From_List(Binary_Data_List, 5, 4, 500);

                    Data_List_Pointer = 9;
                    Total_Sum_XYZ_Second_Level = (UInt32)Get_Data_From_List(Binary_Data_List, 9, 4, 2500);

                    Data_List_Pointer = 13;
                    Total_Sum_XYZ_Third_Level = (UInt32)Get_Data_From_List(Binary_Data_List, 13, 4, 5000);

                    Data_List_Pointer = 17;
                    Minimal_Percent_For_Valid_Level = (byte)Get_Data_From_List(Binary_Data_List, 17, 1, 10);

                    Data_List_Pointer = 18;
                    Turn_On_Led_Options = (byte)Get_Data_From_List(Binary_Data_List, 18, 1, 5);

                    Data_List_Pointer = 19;
                    Turn_On_Buzzer_Options = (byte)Get_Data_From_List(Binary_Data_List, 19, 1, 5);


                    Data_List_Pointer = 20;
                    Levels_To_Report_Off_Road_Driving = (byte)Get_Data_From_List(Binary_Data_List, 20, 1, 0);
                    Data_List_Pointer++;

                    Process_Result = true;
                }
                catch (Exception e)
                {
                    Process_Result = false;
                }
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }

    }

    /// <summary>
    /// The complete settings set. It owns the single global and off-road blocks plus the maneuver
    /// and accident arrays, and it parses incoming record streams into them.
    /// </summary>
    class ALL_PARAMETERS_STRUCT
    {
        public GLOBAL_PARAMETERS_STRUCT Global_Settings;
        public MANEUVER_PARAMETERS_STRUCT[] Maneuvers_Settings_Array; // 19
        public ACCIDENT_PARAMETERS_STRUCT[] Accident_Settings_Array; // 5
        public OFF_ROAD_PARAMETERS_STRUCT Off_Road_Settings;

        /// <summary>
        /// Creates every block with its starting values. Index 0 of both arrays is never filled,
        /// and the searches in Try_To_Update_Settings begin at index 1 to match.
        /// </summary>
        public ALL_PARAMETERS_STRUCT()
        {
            Global_Settings = new GLOBAL_PARAMETERS_STRUCT();
            Maneuvers_Settings_Array = new MANEUVER_PARAMETERS_STRUCT[19];
            Accident_Settings_Array = new ACCIDENT_PARAMETERS_STRUCT[5];
            Off_Road_Settings = new OFF_ROAD_PARAMETERS_STRUCT();

            // The first constructor argument in each line equals the array index, from 1 to 18,
            // which fills every slot except 0 in the 19-element array.
            Maneuvers_Settings_Array[1] = new MANEUVER_PARAMETERS_STRUCT(1, 3500, 0, 17, 33, 10, "Accelerate");
            Maneuvers_Settings_Array[2] = new MANEUVER_PARAMETERS_STRUCT(2, 0, 6, 22, 33, 10, "Braking");
            Maneuvers_Settings_Array[3] = new MANEUVER_PARAMETERS_STRUCT(3, 0, 0, 27, 33, 10, "Left Turn");
            Maneuvers_Settings_Array[4] = new MANEUVER_PARAMETERS_STRUCT(4, 0, 0, 27, 33, 10, "Right Turn");
            Maneuvers_Settings_Array[5] = new MANEUVER_PARAMETERS_STRUCT(5, 0, 0, 17, 33, 10, "Wide Left Turn");
            Maneuvers_Settings_Array[6] = new MANEUVER_PARAMETERS_STRUCT(6, 0, 0, 17, 33, 10, "Wide Right turn");
            Maneuvers_Settings_Array[7] = new MANEUVER_PARAMETERS_STRUCT(7, 0, 0, 17, 33, 10, "Left Turn While Braking");
            Maneuvers_Settings_Array[8] = new MANEUVER_PARAMETERS_STRUCT(8, 0, 0, 17, 33, 10, "Left Turn While Speeding Up");
            Maneuvers_Settings_Array[9] = new MANEUVER_PARAMETERS_STRUCT(9, 0, 0, 17, 33, 10, "Wide Left Turn While Braking");
            Maneuvers_Settings_Array[10] = new MANEUVER_PARAMETERS_STRUCT(10, 0, 0, 17, 33, 10, "Wide Left Turn While Speeding Up");
            Maneuvers_Settings_Array[11] = new MANEUVER_PARAMETERS_STRUCT(11, 0, 0, 17, 33, 10, "Right Turn While Braking");
            Maneuvers_Settings_Array[12] = new MANEUVER_PARAMETERS_STRUCT(12, 0, 0, 17, 33, 10, "Right Turn While Speeding Up");
            Maneuvers_Settings_Array[13] = new MANEUVER_PARAMETERS_STRUCT(13, 0, 0, 17, 33, 10, "Wide Right Turn While Braking");
            Maneuvers_Settings_Array[14] = new MANEUVER_PARAMETERS_STRUCT(14, 0, 0, 17, 33, 10, "Wide Right Turn While Speeding Up");
            Maneuvers_Settings_Array[15] = new MANEUVER_PARAMETERS_STRUCT(15, 0, 0, 22, 28, 10, "Traffic Circle(roundabout)");
            Maneuvers_Settings_Array[16] = new MANEUVER_PARAMETERS_STRUCT(16, 0, 6, 11, 17, 20, "Lane Change");
            Maneuvers_Settings_Array[17] = new MANEUVER_PARAMETERS_STRUCT(17, 0, 0, 17, 33, 10, "Bypassing");
            Maneuvers_Settings_Array[18] = new MANEUVER_PARAMETERS_STRUCT(18, 0, 0, 17, 33, 10, "Bumps");

            /*			Defaults:
			X, 	Y, 	Z
			0.35, 0.2, 0.35 - for Strengh 2 (100%)
			Max for Strengh 1: 	4g (32768), 0.13g (1066), 0.35g (2867)
			Min for Strengh 0: 	0.25g (2048),	0.2g (1638),  0.2g (1638)
			For Strengh 1: 0.25 is 83
									0.2 is 66
			For Strengh 0: 0.13 is 43
									0.1 is 33
			1 / 13 * 7 = 0.54
			0.54 * 82 = 44.23
			Calculated Defaults (for Strengh 1): 44 	(27.5 Min), 	55 (27.5 Min), 	44 (27.5 Min)
			1 / 13 * 8 = 0.62
			0.62 * 82 = 50.46
			Calculated Defaults (for Strengh 0): 50 	(41 Min), 	66 (33 Min), 	55 (33 Min)
			1 / 13 * 10 = 0.77
			0.77 * 82 = 63.1
			Calculated Defaults (for Strengh 0): 63 	(41 Min), 	83 (33 Min), 	55 (33 Min)
                         95 (Min of all accidents)
             */
            Accident_Settings_Array[1] = new ACCIDENT_PARAMETERS_STRUCT(1, 50, 25, 60, 30, 10, 83, -83, 55, -55, 83, -83, "Accident Settings For Slow Speed");
            // Slots 1 to 4 are filled with IDs that match their indexes, which leaves slot 0 of
            // the 5-element array empty.
            Accident_Settings_Array[2] = new ACCIDENT_PARAMETERS_STRUCT(2, 50, 25, 60, 60, 10, 83, -83, 55, -55, 83, -83, "Accident Settings For Medium Speed");
            Accident_Settings_Array[3] = new ACCIDENT_PARAMETERS_STRUCT(3, 50, 25, 60, 255, 10, 83, -83, 55, -55, 83, -83, "Accident Settings For High Speed");
            Accident_Settings_Array[4] = new ACCIDENT_PARAMETERS_STRUCT(4, 10, 65, 0, 0, 10, 83, -83, 55, -55, 83, -83, "Accident Settings For Ignition Off");
        }

        /// <summary>
        /// Takes file text made of hex digit pairs, converts it to bytes, and applies the records.
        /// It returns true only when at least one record was applied and none failed. A null or
        /// empty string gives a null list, which maps to -2 and returns false.
        /// </summary>
        public bool Update_Settings_From_File_Data(string Data_From_File)
        {
            List<byte> Data_List;
            bool Process_Result;

            Data_List = Get_Binary_Data_List_From_Binary_Text_String(Data_From_File);
            if (Try_To_Update_Settings(Data_List) == 0)
            {
                Process_Result = true;
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }

        /// <summary>
        /// Applies a byte list that has already been received, using the same record rules as the
        /// file path. It returns true only for result 0, meaning every record updated its block.
        /// </summary>
        public bool Update_Settings_From_Comm(List<byte> Data_List)
        {
            bool Process_Result;

            if (Try_To_Update_Settings(Data_List) == 0)
            {
                Process_Result = true;
            }
            else
            {
                Process_Result = false;
            }

            return Process_Result;
        }

        /// <summary>
        /// Walks the list as consecutive {type byte}{length byte}{length data bytes} records and
        /// dispatches each data slice to its block by type. The result is 0 if all records were
        /// applied, -1 if some were applied and at least one failed, and -2 if none were applied or
        /// the list was null or empty. For example, 02 10 followed by 16 bytes that start with 03
        /// updates the maneuver whose Type is 3.
        /// </summary>
        private int Try_To_Update_Settings(List<byte> Data_List)
        {
            int Return_Value;
            int Data_Pointer;
            List<byte> Sub_Data_List;

            int Total_Objects_Found_On_List;
            int Total_Objects_Not_Found_On_List;

            byte Data_Type;
            byte Data_Length;

            // Starting at -2 means a null or empty list returns "nothing applied" without entering
            // the loop.
            Return_Value = -2;

            Data_Pointer = 0;
            Total_Objects_Found_On_List = 0;
            Total_Objects_Not_Found_On_List = 0;

            // With Data_Pointer at 0, this check only passes for a list that has at least one
            // byte.
            if ((Data_List != null) && (Data_Pointer < Data_List.Count))
            {
                do
                {
                    // Get_Value_From_List moves the pointer past each byte it reads. If the list
                    // ends before the length byte, that read returns 0 without moving the pointer.
                    Data_Type = (byte)Get_Value_From_List(Data_List, ref Data_Pointer, 1);


                    Data_Length = (byte)Get_Value_From_List(Data_List, ref Data_Pointer, 1);

                    // If the declared length runs past the end of the list, this returns null and
                    // the pointer stays just after the length byte. Later reads then start inside
                    // the remaining bytes.
                    Sub_Data_List = Get_Sub_List(Data_List, ref Data_Pointer, Data_Length);
                    if (Data_Type == 0x01)
                    {
                        if (Global_Settings.Update_Params_Values(Sub_Data_List) == true)
                        {
                            Total_Objects_Found_On_List++;
                        }
                        else
                        {
                            Total_Objects_Not_Found_On_List++;
                        }
                    }
                    else if (Data_Type == 0x04)
                    {
                        if (Off_Road_Settings.Update_Params_Values(Sub_Data_List) == true)
                        {
                            Total_Objects_Found_On_List++;
                        }
                        else
                        {
                            Total_Objects_Not_Found_On_List++;
                        }
                    }
                    else if (Data_Type == 0x02)
                    {
                        // For maneuver records, a missing or empty slice counts as a failure and
                        // stops the whole walk, so any records after it are not processed.
                        if ((Sub_Data_List == null) || (Sub_Data_List.Count <= 0))
                        {
                            Total_Objects_Not_Found_On_List++;
                            break;
                        }

                        // The block is chosen by the first data byte instead of by array position.
                        // If no entry's Type matches, neither counter changes and the record is
                        // skipped silently.
                        byte Index_To_Search_For = Sub_Data_List[0];
                        for (int Maneuvers_index = 1; Maneuvers_index < Maneuvers_Settings_Array.Length; Maneuvers_index++)
                        {
                            MANEUVER_PARAMETERS_STRUCT Parameters_To_Check = Maneuvers_Settings_Array[Maneuvers_index];
                            if (Parameters_To_Check.Type == Index_To_Search_For)
                            {
                                if (Parameters_To_Check.Update_Params_Values(Sub_Data_List) == true)
                                {
                                    Total_Objects_Found_On_List++;
                                }
                                else
                                {
                                    Total_Objects_Not_Found_On_List++;
                                }

                                // Only the first entry with a matching Type is updated.
                                break;
                            }
                        }
                    }
                    else if (Data_Type == 0x03)
                    {
                        if ((Sub_Data_List == null) || (Sub_Data_List.Count <= 0))
                        {
                            Total_Objects_Not_Found_On_List++;
                            break;
                        }

                        byte Index_To_Search_For = Sub_Data_List[0];

                        // Accident records are matched the same way, using the first data byte
                        // against Configuration_Settings_Set_ID and starting from slot 1.
                        for (int Accident_index = 1; Accident_index < Accident_Settings_Array.Length; Accident_index++)
                        {
                            ACCIDENT_PARAMETERS_STRUCT Parameters_To_Check = Accident_Settings_Array[Accident_index];
                            if (Parameters_To_Check.Configuration_Settings_Set_ID == Index_To_Search_For)
                            {
                                if (Parameters_To_Check.Update_Params_Values(Sub_Data_List) == true)
                                {
                                    Total_Objects_Found_On_List++;
                                }
                                else
                                {
                                    Total_Objects_Not_Found_On_List++;
                                }

                                break;
                            }
                        }
                    }
                    else
                    {
                        // An unrecognized type counts as one failure and ends the walk, because
                        // its length cannot be trusted for finding the next record.
                        Total_Objects_Not_Found_On_List++;
                        break;
                    }
                }
                while (Data_Pointer < Data_List.Count);           // Each object in the list includes: {DATA TYPE}{DATA LENGTH}{DATA...}

                // A run with some successes and no failures gives 0, and one with any failure
                // gives -1. For example, 3 applied and 1 rejected returns -1, while 0 applied
                // returns -2 no matter how many failed.
                if (Total_Objects_Found_On_List > 0)
                {
                    if (Total_Objects_Not_Found_On_List == 0)
                    {
                        Return_Value = 0;
                    }
                    else if (Total_Objects_Not_Found_On_List > 0)
                    {
                        Return_Value = -1;
                    }
                }
                else
                {
                    Return_Value = -2;
                }
            }

            return Return_Value;
        }


        /// <summary>
        /// Reads Total_Data_Bytes bytes big-endian from the position held by the caller's
        /// Data_Pointer and advances that position by the number of bytes consumed.
        /// Try_To_Update_Settings uses it for the type and length bytes of each record.
        /// </summary>
        private uint Get_Value_From_List(List<byte> Data_List, ref int Data_Pointer, int Total_Data_Bytes)
        {
            uint Return_uin32_Data;
            uint Calculated_Value;
            try
            {
                // When the bytes are not all available, this returns 0 and leaves Data_Pointer
                // where it was. A missing type byte therefore reads as 0, which is not a known
                // record type.
                if ((Data_List != null) && ((Data_Pointer + Total_Data_Bytes - 1) < Data_List.Count))
                {
                    Calculated_Value = 0;

                    while (Total_Data_Bytes > 0)
                    {
                        Calculated_Value = Calculated_Value << 8;
                        Calculated_Value = Calculated_Value | Data_List[Data_Pointer];

                        Data_Pointer++;
                        Total_Data_Bytes--;
                    }

                    Return_uin32_Data = Calculated_Value;
                }
                else
                {
                    Return_uin32_Data = 0;
                }

            }
            catch (Exception e)
            {
                Return_uin32_Data = 0;
            }
            return Return_uin32_Data;
        }

        /// <summary>
        /// Converts text of two hex digits per byte into a byte list. For example, "0119" gives
        /// {0x01, 0x19}. A null or empty string returns null, and Try_To_Update_Settings treats
        /// that as nothing applied.
        /// </summary>
        private List<byte> Get_Binary_Data_List_From_Binary_Text_String(string Text_Binary_Data)
        {
            List<byte> Return_Data_List;
            String Hex_Pair_Text;
            Byte Hex_Pair_Value;

            if (Text_Binary_Data != null && Text_Binary_Data != String.Empty)
            {
                Return_Data_List = new List<byte>();

                Hex_Pair_Text = "";

                // The loop reads pairs from index i and i + 1, so an odd-length string loses its
                // last character. For example, "0A1" gives only {0x0A}.
                for (int i = 0; i < Text_Binary_Data.Length - 1; )
                {
                    try
                    {
                        Hex_Pair_Text = Hex_Pair_Text + Text_Binary_Data[i];
                        Hex_Pair_Text = Hex_Pair_Text + Text_Binary_Data[i + 1];

                        // Base-16 parsing accepts upper- or lower-case digits. A pair that cannot
                        // be parsed throws, is caught below and is skipped, so it leaves no byte
                        // in the list and later offsets shift.
                        Hex_Pair_Value = Convert.ToByte(Hex_Pair_Text, 16);

                        Return_Data_List.Add(Hex_Pair_Value);

                        Hex_Pair_Value = 0;
                        Hex_Pair_Text = "";
                    }
                    catch (Exception e)
                    {
                        // The failed pair is dropped, so the next pair is read on its own.
                        Hex_Pair_Text = "";
                    }
                    i = i + 2;
                }
                return Return_Data_List;
            }     
            return null;
        }

        /// <summary>
        /// Cuts Total_Data_Bytes bytes out of the list at the caller's position and advances that
        /// position past them. It returns null, and leaves the position unchanged, when the range
        /// does not fit.
        /// </summary>
        private List<byte> Get_Sub_List(List<byte> Data_List, ref int Data_Pointer, int Total_Data_Bytes)
        {
            List<byte> Return_Data_List;

            try
            {
                // A length of 0 passes this check when the pointer is at or before the list end,
                // and it yields an empty list.
                if ((Data_List != null) && ((Data_Pointer + Total_Data_Bytes - 1) < Data_List.Count))
                {
                    // GetRange returns a new list, so later changes to the slice do not alter the
                    // source list.
                    List<byte> Temp_Data_List = Data_List.GetRange(Data_Pointer, Total_Data_Bytes);
                    Data_Pointer = Data_Pointer + Total_Data_Bytes;
                    Return_Data_List = Temp_Data_List;
                }
                else
                {
                    Return_Data_List = null;
                }
            }
            catch (Exception e)
            {
                Return_Data_List = null;
            }

            return Return_Data_List;
        }
    }


    /// <summary>
    /// One GPS sample, holding a speed, a date and time split into separate fields, a heading, and
    /// the position as decimal coordinates. The constructor starts every field at zero.
    /// </summary>
    class GPS_DATA_STRUCT
    {
        public byte    GPS_Speed;
        public UInt16  GPS_Year;
        public byte    GPS_Month;
        public byte    GPS_Day;
        public byte    GPS_Hour;
        public byte    GPS_Minute;
        public byte    GPS_Seconds;
        public UInt16  GPS_Heading;
        public decimal GPS_Latitude;
        public decimal GPS_Longitude;

        public GPS_DATA_STRUCT()
        {
            GPS_Speed = 0;
            GPS_Year = 0;
            GPS_Month = 0;
            GPS_Day = 0;
            GPS_Hour = 0;
            GPS_Minute = 0;
            GPS_Seconds = 0;
            GPS_Heading = 0;
            GPS_Latitude = (decimal)0;
            GPS_Longitude = (decimal)0;
        }
    }

    /// <summary>
    /// One accelerometer sample. It holds three signed 16-bit values in X, Y and Z and three more
    /// in mX, mY and mZ, and all six start at zero.
    /// </summary>
    class ACCELEROMETER_DATA_STRUCT
    {
        public Int16 X;
        public Int16 Y;
        public Int16 Z;

        public Int16 mX;
        public Int16 mY;
        public Int16 mZ;

        public ACCELEROMETER_DATA_STRUCT()
        {
            X = 0;
            Y = 0;
            Z = 0;
            mX = 0;
            mY = 0;
            mZ = 0;
        }
    }

    /// <summary>
    /// The data for one second of a recorded event. It holds the maneuver identifiers, this
    /// second's number and the total length, one GPS sample, and a list of accelerometer samples
    /// that the constructor creates empty so samples can be added right away.
    /// </summary>
    class LONG_DATA_1_SECOND_DATA_STRUCT
    {
        public byte                 Maneuver_Type;

        public byte                 Maneuver_Level;  
        public byte                 Second_Number;
        public byte                 Total_Seconds_Length;
        public GPS_DATA_STRUCT      GPS_Data;
        public List <ACCELEROMETER_DATA_STRUCT> Accelerometer_Data_List;

        public LONG_DATA_1_SECOND_DATA_STRUCT()
        {

            Second_Number = 0;
            GPS_Data = new GPS_DATA_STRUCT();

            Accelerometer_Data_List = new List<ACCELEROMETER_DATA_STRUCT>();
        }
    }



    /// <summary>
    /// Carries the outcome of handling a message: a result code, text, and the icon to show with
    /// the text in a Windows Forms message box.
    /// </summary>
    class Process_Message_Result
    {
        public byte Message_Result;
        public string Text_Result;
        public MessageBoxIcon Icon_To_Show_On_Result_MessageBox;

        public Process_Message_Result(byte _Message_Result, string _Text_Result, MessageBoxIcon _Icon_To_Show_On_Result_MessageBox)
        {
            this.Message_Result = _Message_Result;
            this.Text_Result = _Text_Result;
            this.Icon_To_Show_On_Result_MessageBox = _Icon_To_Show_On_Result_MessageBox;

        }

        /// <summary>
        /// The default outcome has code 0, empty text and the Information icon.
        /// </summary>
        public Process_Message_Result()
        {
            this.Message_Result = 0;
            this.Text_Result = "";
            this.Icon_To_Show_On_Result_MessageBox = MessageBoxIcon.Information;
        }
    }

    /// <summary>
    /// Describes one command to send. It pairs a command type and its data with the texts to show
    /// when the transaction finishes successfully or with an error.
    /// </summary>
    class Command_To_Send_Object
    {
        public int Command_Type;
        public string Command_Data;
        public string Message_To_Show_On_Succssesfully_Transaction_Finish;
        public string Message_To_Show_On_Error_Transaction_Finish;

        public Command_To_Send_Object(int _Command_Type, string _Command_Data, string _Message_To_Show_On_Succssesfully_Transaction_Finish, string _Message_To_Show_On_Error_Transaction_Finish)
        {
            this.Command_Type = _Command_Type;
            this.Command_Data = _Command_Data;
            this.Message_To_Show_On_Succssesfully_Transaction_Finish = _Message_To_Show_On_Succssesfully_Transaction_Finish;
            this.Message_To_Show_On_Error_Transaction_Finish = _Message_To_Show_On_Error_Transaction_Finish;
        }
    }
}
