/*
 * Builds the byte records that the settings objects send to the unit, and gives each settings
 * class its starting values. Each Get_Parameters_As_Binary_Array opens a Settings_Record_Builder
 * with the object's type and a fixed length byte. It then chains one Add per field, in wire order
 * and with that field's byte width, and takes the array. The constructors pass 1 to 4 to the base
 * constructor and fill the fields. No names or tags are written, so the reader can only find a
 * field by its order and width.
 */
using System;
using System.Collections.Generic;

namespace GLOBALS
{
    /// <summary>
    /// Builds a settings record: {type}{length}{fields}, each field big-endian at the offset
    /// Update_Params_Values reads it from.
    /// </summary>
    class Settings_Record_Builder
    {
        /// <summary>
        /// Holds the type byte, the length byte, then every field byte in the order Add was called.
        /// </summary>
        private List<byte> Record = new List<byte>();

        public Settings_Record_Builder(int Object_Type, int Length)
        {
            // The cast keeps only the low 8 bits. The length is written exactly as given and is
            // never checked against the bytes added later.
            Record.Add((byte)Object_Type);
            Record.Add((byte)Length);
        }

        public Settings_Record_Builder Add(long Value, int Total_Data_Bytes)
        {
            // Writes the most significant byte first. Add(5000, 2) writes 0x13 then 0x88. A value
            // wider than Total_Data_Bytes loses its high bytes, and a width of 0 adds nothing.
            for (int Index = Total_Data_Bytes - 1; Index >= 0; Index--)
            {
                // The long is sign-extended, so a negative Int16 at width 2 comes out in two's
                // complement: -300 becomes 0xFE, 0xD4.
                Record.Add((byte)(Value >> (8 * Index)));
            }
            // Returning the same builder lets the field writes chain in one expression.
            return this;
        }

        public byte[] To_Array()
        {
            return Record.ToArray();
        }
    }

    partial class GLOBAL_PARAMETERS_STRUCT
    {
        /// <summary>
        /// Starts at the defaults Update_Params_Values falls back to.
        /// </summary>
        public GLOBAL_PARAMETERS_STRUCT() : base(1)
        {
            Car_Gear_Type = 0;
            Wide_Turn_Time = 5000;
            Speed_Second_Level = 40;
            Speed_Third_Level = 80;
            Road_Side = 0;
            Turn_On_Yellow_Led_After = 2;
            Turn_On_Red_Led_After = 2;
            Accident_Minimal_Time_For_Rolling_Car = 10;
            GPS_Tail_Data_Length = 3;
            Parameters_version = 1;
            // Written as the four bytes 0x00, 0x00, 0x01, 0x3F.
            Global_Settings_Bit_Mask = 0x0000013F;
            System_Too_Activated_Total_Manuvers = 10;
            System_Too_Activated_Time_To_Check = 5;
            Debounce_Time_Before_Checking_Installation_Angle = 60;
            Minimal_Value_On_Z_For_Sending_Installation_Angle_Event = 45;
            Driving_Summery_Second_Level = 95;
            Driving_Summery_Third_Level = 115;
            Send_Acceleration_Histograms_Timer = 0;
            Delay_Time_Before_Check_Accident_In_Ignition_Off = 300;
        }

        public override byte[] Get_Parameters_As_Binary_Array()
        {
            // 0x19 is 25, the sum of the widths below: eighteen 1- or 2-byte fields plus the
            // 4-byte mask. Adding or widening a field means changing this byte as well.
            return new Settings_Record_Builder(Object_Type, 0x19).Add(Car_Gear_Type, 1).Add(Wide_Turn_Time, 2)
                .Add(Speed_Second_Level, 1).Add(Speed_Third_Level, 1).Add(Road_Side, 1)
                .Add(Turn_On_Yellow_Led_After, 1).Add(Turn_On_Red_Led_After, 1).Add(Accident_Minimal_Time_For_Rolling_Car, 1)
                .Add(GPS_Tail_Data_Length, 1).Add(Parameters_version, 2).Add(Global_Settings_Bit_Mask, 4)
                .Add(System_Too_Activated_Total_Manuvers, 1).Add(System_Too_Activated_Time_To_Check, 1)
                .Add(Debounce_Time_Before_Checking_Installation_Angle, 1).Add(Minimal_Value_On_Z_For_Sending_Installation_Angle_Event, 1)
                .Add(Driving_Summery_Second_Level, 1).Add(Driving_Summery_Third_Level, 1).Add(Send_Acceleration_Histograms_Timer, 1)
                .Add(Delay_Time_Before_Check_Accident_In_Ignition_Off, 2).To_Array();
        }
    }

    partial class MANEUVER_PARAMETERS_STRUCT
    {
        /// <summary>
        /// The fields not given start at the values Set_Only_Manuver_Defaults puts on the panel.
        /// </summary>
        public MANEUVER_PARAMETERS_STRUCT(byte _Type, UInt16 _Minimal_Time_For_Report, UInt16 _First_Level, UInt16 _Second_Level, UInt16 _Third_Level, byte _Percnet_In_Level, string _Maneuver_Name) : base(2)
        {
            Type = _Type;
            Active = 1;
            Levels_To_Report = 4;
            Minimal_Time_For_Report = _Minimal_Time_For_Report;
            // The enum is cast to byte so it can be stored in the byte field, and it is written as
            // a single byte.
            Report_Type = (byte)MANUVER_REPORT_TYPE.RAW_REPORT;
            Ignoring_Time = 0;
            Turn_On_Led_Options = 4;
            Turn_On_Buzzer_Options = 4;
            First_Level = _First_Level;
            Second_Level = _Second_Level;
            Third_Level = _Third_Level;
            Percnet_In_Level = _Percnet_In_Level;
            Maneuver_Name = _Maneuver_Name;
        }

        public override byte[] Get_Parameters_As_Binary_Array()
        {
            // 0x10 is 16: seven 1-byte fields, three 2-byte levels and the 2-byte minimal time.
            return new Settings_Record_Builder(Object_Type, 0x10).Add(Type, 1).Add(Active, 1).Add(Levels_To_Report, 1)
                .Add(Minimal_Time_For_Report, 2).Add(Report_Type, 1).Add(Ignoring_Time, 1).Add(Turn_On_Led_Options, 1)
                .Add(Turn_On_Buzzer_Options, 1).Add(First_Level, 2).Add(Second_Level, 2).Add(Third_Level, 2)
                .Add(Percnet_In_Level, 1).To_Array();
        }
    }

    partial class ACCIDENT_PARAMETERS_STRUCT
    {
        /// <summary>
        /// The bit mask starts as Set_Only_Accident_Defaults sets the panel: active, LED, buzzer and
        /// the time/level report type.
        /// </summary>
        public ACCIDENT_PARAMETERS_STRUCT(byte _Configuration_Settings_Set_ID, byte _Time_To_Save_Before_Accident, byte _Time_To_Save_After_Accident, byte _Max_Time_To_Check_Speed_After_Accident_Triger, byte _Speed_Level, UInt16 _Trigger_Minimal_Time,
                                          Int16 _Trigger_X_Pos, Int16 _Trigger_X_Neg, Int16 _Trigger_Y_Pos, Int16 _Trigger_Y_Neg, Int16 _Trigger_Z_Pos, Int16 _Trigger_Z_Neg, string _Set_Type_Name) : base(3)
        {
            Configuration_Settings_Set_ID = _Configuration_Settings_Set_ID;
            // 1 | 2 | 4 | 8 gives 0x0F, so the four lowest bits start set.
            Configuration_Settings_BitMask = (byte)(ACCIDENT_BITMASK.IS_ACTIVE | ACCIDENT_BITMASK.TURN_ON_LED | ACCIDENT_BITMASK.TURN_ON_BUZZER | ACCIDENT_BITMASK.TIME_LEVEL_REPORT_TYPE);
            Time_To_Save_Before_Accident = _Time_To_Save_Before_Accident;
            Time_To_Save_After_Accident = _Time_To_Save_After_Accident;
            Max_Time_To_Check_Speed_After_Accident_Triger = _Max_Time_To_Check_Speed_After_Accident_Triger;
            Speed_Level = _Speed_Level;
            Trigger_Minimal_Time = _Trigger_Minimal_Time;
            Trigger_X_Pos = _Trigger_X_Pos;
            Trigger_X_Neg = _Trigger_X_Neg;
            Trigger_Y_Pos = _Trigger_Y_Pos;
            Trigger_Y_Neg = _Trigger_Y_Neg;
            Trigger_Z_Pos = _Trigger_Z_Pos;
            Trigger_Z_Neg = _Trigger_Z_Neg;
            Set_Type_Name = _Set_Type_Name;
        }

        public override byte[] Get_Parameters_As_Binary_Array()
        {
            // 0x14 is 20: six 1-byte fields, the 2-byte minimal time and six signed 2-byte
            // triggers.
            return new Settings_Record_Builder(Object_Type, 0x14).Add(Configuration_Settings_Set_ID, 1).Add(Configuration_Settings_BitMask, 1)
                .Add(Time_To_Save_Before_Accident, 1).Add(Time_To_Save_After_Accident, 1).Add(Max_Time_To_Check_Speed_After_Accident_Triger, 1)
                .Add(Speed_Level, 1).Add(Trigger_Minimal_Time, 2).Add(Trigger_X_Pos, 2).Add(Trigger_X_Neg, 2).Add(Trigger_Y_Pos, 2)
                .Add(Trigger_Y_Neg, 2).Add(Trigger_Z_Pos, 2).Add(Trigger_Z_Neg, 2).To_Array();
        }
    }

    partial class OFF_ROAD_PARAMETERS_STRUCT
    {
        /// <summary>
        /// Starts at the defaults Update_Params_Values falls back to.
        /// </summary>
        public OFF_ROAD_PARAMETERS_STRUCT() : base(4)
        {
            Active = 1;
            Report_Manuvers_While_Off_Road_Driving = 0;
            Logic_Type = 1;
            Total_Minutes_In_Second_Level_To_Change_Status = 5;
            Total_Minutes_In_Third_Level_To_Change_Status = 5;
            // The three sums are written at 4 bytes each, so 5000 becomes 0x00, 0x00, 0x13, 0x88.
            Total_Sum_XYZ_First_Level = 500;
            Total_Sum_XYZ_Second_Level = 2500;
            Total_Sum_XYZ_Third_Level = 5000;
            Minimal_Percent_For_Valid_Level = 10;
            Turn_On_Led_Options = 5;
            Turn_On_Buzzer_Options = 5;
            Levels_To_Report_Off_Road_Driving = 0;
        }

        public override byte[] Get_Parameters_As_Binary_Array()
        {
            // 0x15 is 21: nine 1-byte fields and three 4-byte sums. If the widths here no longer
            // add up to the length byte, every later field is read at the wrong offset.
            return new Settings_Record_Builder(Object_Type, 0x15).Add(Active, 1).Add(Report_Manuvers_While_Off_Road_Driving, 1)
                .Add(Logic_Type, 1).Add(Total_Minutes_In_Second_Level_To_Change_Status, 1).Add(Total_Minutes_In_Third_Level_To_Change_Status, 1)
                .Add(Total_Sum_XYZ_First_Level, 4).Add(Total_Sum_XYZ_Second_Level, 4).Add(Total_Sum_XYZ_Third_Level, 4)
                .Add(Minimal_Percent_For_Valid_Level, 1).Add(Turn_On_Led_Options, 1).Add(Turn_On_Buzzer_Options, 1)
                .Add(Levels_To_Report_Off_Road_Driving, 1).To_Array();
        }
    }
}
