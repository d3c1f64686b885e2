/*
 * Copies configuration values both ways between the form's controls and the shared
 * All_Settings_Var structure. The four Update_..._To_Main_Variabele methods read checkboxes, combo
 * boxes and numeric controls into the global, off-road, accident and maneuver sections. The
 * accident and maneuver methods write only the array entry whose set ID or type equals
 * CURRENT_ACCIDNET_SELECTED_NODE or CURRENT_SELECTED_NODE. The two Update_Gui_With_... methods go
 * the other way for the off-road and global sections, keeping INIT_FIRST_TIME true while they set
 * controls. Groups of checkboxes are packed into bit masks and unpacked with the same bit values,
 * so the write and read sides must keep matching bit assignments.
 */
using System;
using System.Windows.Forms;
using ENET3_Manage;
using Serial_Communication;
using Viewer;
using GLOBALS;
using System.Media;

namespace I_Safe_Config
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region "Global Parameters Update Gui Functions Section"
		/// <summary>
		/// Packs nine checkboxes into one mask, one bit each from 1 (LED notification) up to 256
		/// (black box not empty event), and copies the numeric and combo values into
		/// Global_Settings. For example, LED, buzzer and binary data checked gives 1|2|128 = 131.
		/// There is no try block, so a failing conversion propagates to the caller, leaving earlier
		/// fields already written and the mask unchanged.
		/// </summary>
		private void Update_Global_Params_To_Main_Variabele()
		{
			// Starts at zero so every unchecked box leaves its bit clear; the first bit can then
			// be assigned instead of OR-ed.
			uint SetBitMask = 0;
			if (Led_Notification_Active_CheckBox.Checked == true)
			{
				SetBitMask = 1;
			}
			if (Buzzer_Notification_Active_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 2;
			}
			if (Driver_Led_Last_3_Trip_Notification_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 4;
			}
			if (Show_Ride_Status_Led_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 8;
			}
			if (Send_Event_Drive_Status_Changed_To_Aggrresive_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 16;
			}
			if (Send_Event_Drive_Status_Changed_To_Dangerous_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 32;
			}
			if (Activate_Notification_In_External_Device_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 64;
			}
			if (Send_Data_Binary_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 128;
			}
			if (Send_BlackBox_Not_Empty_Event_CheckBox.Checked == true)
			{
				SetBitMask = SetBitMask | 256;
			}
			//Update Car Gear Type
			All_Settings_Var.Global_Settings.Car_Gear_Type = (byte)Car_Gear_Type_ComboBox.SelectedIndex;
			//Update Wide Turn time
			// The decimal conversions throw OverflowException if a control allows a value outside
			// the target type, for example above 255 for a byte field. The control limits must
			// stay within these ranges.
			All_Settings_Var.Global_Settings.Wide_Turn_Time = decimal.ToUInt16(Wide_Turn_Time_Numeric.Value);
			// Byte fields accept 0 to 255 only; a larger control value throws here.
			All_Settings_Var.Global_Settings.Speed_Second_Level = decimal.ToByte(Speed_Second_Level_Numeric.Value);
			All_Settings_Var.Global_Settings.Speed_Third_Level = decimal.ToByte(Speed_Third_Level_Numeric.Value);
			//Update Drive on Road side
			All_Settings_Var.Global_Settings.Road_Side = (byte)Road_Side_ComboBox.SelectedIndex;
			All_Settings_Var.Global_Settings.Turn_On_Yellow_Led_After = decimal.ToByte(Turn_On_Yellow_Led_Numeric.Value);
			All_Settings_Var.Global_Settings.Turn_On_Red_Led_After = decimal.ToByte(Turn_On_Red_Led_Numeric.Value);
			All_Settings_Var.Global_Settings.Accident_Minimal_Time_For_Rolling_Car = decimal.ToByte(Minimal_Time_For_Rolling_Car_Numeric.Value);
			All_Settings_Var.Global_Settings.GPS_Tail_Data_Length = decimal.ToByte(GPS_Tail_Length_Numeric.Value);
			// Parameters_version and the two other UInt16 fields take 0 to 65535.
			All_Settings_Var.Global_Settings.Parameters_version = decimal.ToUInt16(Parameters_Version_Numeric.Value);
			All_Settings_Var.Global_Settings.System_Too_Activated_Total_Manuvers = decimal.ToByte(System_Too_Active_Total_Manuvers_Numeric.Value);
			All_Settings_Var.Global_Settings.System_Too_Activated_Time_To_Check = decimal.ToByte(System_Too_Active_Total_Time_Numeric.Value);
			//Update Installation angle Settings
			All_Settings_Var.Global_Settings.Debounce_Time_Before_Checking_Installation_Angle = decimal.ToByte(Installation_Angle_Debounce_Time_Numeric.Value);
			// Converted to a signed byte, range -128 to 127, matching the signed display in
			// Update_Gui_With_Global_params.
			All_Settings_Var.Global_Settings.Minimal_Value_On_Z_For_Sending_Installation_Angle_Event = decimal.ToSByte(Installation_Angle_Minimal_Value_Numeric.Value);
			//Update Summery speed settings
			All_Settings_Var.Global_Settings.Driving_Summery_Second_Level = decimal.ToByte(Summery_Speed_Second_Level_Numeric.Value);
			All_Settings_Var.Global_Settings.Driving_Summery_Third_Level = decimal.ToByte(Summery_Speed_Third_Level_Numeric.Value);
			All_Settings_Var.Global_Settings.Send_Acceleration_Histograms_Timer = decimal.ToByte(Acceleration_Histograms_Time_Interval_Numeric.Value);
			All_Settings_Var.Global_Settings.Delay_Time_Before_Check_Accident_In_Ignition_Off = decimal.ToUInt16(Check_Accident_Ignition_Off_Delay_Time_Numeric.Value);
			// The mask is stored after every other field, so it is only written when all
			// conversions above have succeeded.
			All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask = SetBitMask;
		}
		#endregion

		#region "Off Road Parameters Update Gui Functions Section"
		/// <summary>
		/// Copies the off-road controls into Off_Road_Settings. The two checkboxes are stored as 1
		/// when checked and 0 otherwise. Like the global method, it has no try block, so a failing
		/// conversion stops it partway.
		/// </summary>
		private void Update_Off_Road_Params_To_Main_Variabele()
		{
			int TempByte = 0;
			if (Off_Road_Active_Check_Box.Checked == true)
			{
				TempByte = 1;
			}
			else
			{
				TempByte = 0;
			}
			// Convert.ToByte receives only 0 or 1 here, so it cannot overflow.
			All_Settings_Var.Off_Road_Settings.Active = Convert.ToByte(TempByte);
			if (Off_Road_Report_Manuver_While_Driving_Check_Box.Checked == true)
			{
				TempByte = 1;
			}
			else
			{
				TempByte = 0;
			}
			All_Settings_Var.Off_Road_Settings.Report_Manuvers_While_Off_Road_Driving = Convert.ToByte(TempByte);
			// When no item is selected, SelectedIndex is -1, which this byte cast turns into 255
			// in the default unchecked context.
			All_Settings_Var.Off_Road_Settings.Logic_Type = (byte)Off_Road_Calculate_Logic_ComboBox.SelectedIndex;
			All_Settings_Var.Off_Road_Settings.Total_Minutes_In_Second_Level_To_Change_Status = decimal.ToByte(Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Value);
			All_Settings_Var.Off_Road_Settings.Total_Minutes_In_Third_Level_To_Change_Status = decimal.ToByte(Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Value);
			// The three XYZ sum levels are unsigned 32-bit, so they take values well beyond the
			// byte fields; a negative control value would throw.
			All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_First_Level = decimal.ToUInt32(Off_Road_Total_Sum_Level_1_Numeric.Value);
			All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_Second_Level = decimal.ToUInt32(Off_Road_Total_Sum_Level_2_Numeric.Value);
			All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_Third_Level = decimal.ToUInt32(Off_Road_Total_Sum_Level_3_Numeric.Value);
			All_Settings_Var.Off_Road_Settings.Minimal_Percent_For_Valid_Level = decimal.ToByte(Off_Road_Minimal_Percent_For_Valid_Level_Numeric.Value);
			All_Settings_Var.Off_Road_Settings.Turn_On_Led_Options = (byte)Off_Road_Turn_On_Led_ComboBox.SelectedIndex;
			All_Settings_Var.Off_Road_Settings.Turn_On_Buzzer_Options = (byte)Off_Road_Turn_On_Buzzer_ComboBox.SelectedIndex;
			All_Settings_Var.Off_Road_Settings.Levels_To_Report_Off_Road_Driving = (byte)Off_Road_Levels_To_Report_ComboBox.SelectedIndex;
		}
		#endregion

		#region "Accident Parameters Update Gui Functions Section"
		/// <summary>
		/// Writes the accident controls into the first Accident_Settings_Array entry whose
		/// Configuration_Settings_Set_ID equals CURRENT_ACCIDNET_SELECTED_NODE. If no entry
		/// matches, nothing changes. The search begins at index 1, so entry 0 is never compared or
		/// written.
		/// </summary>
		private void Update_Accident_params_To_Main_Variabele()
		{
			int i = 1;
			while (i < All_Settings_Var.Accident_Settings_Array.Length)
			{
				if (All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_Set_ID == CURRENT_ACCIDNET_SELECTED_NODE)
				{
					try
					{
						// Exceptions in this block are swallowed. If a conversion fails, fields
						// assigned before it keep their new values, and those after it, including
						// the bit mask, keep their old ones.
						All_Settings_Var.Accident_Settings_Array[i].Time_To_Save_Before_Accident = decimal.ToByte(Data_To_Save_Before_Accident_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Time_To_Save_After_Accident = decimal.ToByte(Data_To_Save_After_Accident_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Max_Time_To_Check_Speed_After_Accident_Triger = decimal.ToByte(Accident_Time_To_Check_Speed_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Speed_Level = decimal.ToByte(Accident_Speed_Level_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_Minimal_Time = decimal.ToUInt16(Accident_Minimal_Time_Numeric.Value);
						// Trigger thresholds are signed 16-bit values, so negative thresholds are
						// kept with their sign.
						All_Settings_Var.Accident_Settings_Array[i].Trigger_X_Pos = decimal.ToInt16(Accident_Pos_Trigger_On_X_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_X_Neg = decimal.ToInt16(Accident_Neg_Trigger_On_X_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_Y_Pos = decimal.ToInt16(Accident_Pos_Trigger_On_Y_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_Y_Neg = decimal.ToInt16(Accident_Neg_Trigger_On_Y_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_Z_Pos = decimal.ToInt16(Accident_Pos_Trigger_On_Z_Numeric.Value);
						All_Settings_Var.Accident_Settings_Array[i].Trigger_Z_Neg = decimal.ToInt16(Accident_Neg_Trigger_On_Z_Numeric.Value);
						// Bit 1 is active, 2 is LED, 4 is buzzer and 8 is any report type past
						// index 0. For example, active plus buzzer with report type index 2 gives
						// 1|4|8 = 13.
						byte Temp_Back_Mask = 0;
						if (Accident_Active_CheckBox.Checked == true)
						{
							Temp_Back_Mask = 1;
						}
						if (Accident_Turn_On_Led_CheckBox.Checked == true)
						{
							Temp_Back_Mask = Convert.ToByte(Temp_Back_Mask | 2);
						}
						if (Accident_Turn_On_Buzzer_CheckBox.Checked == true)
						{
							Temp_Back_Mask = Convert.ToByte(Temp_Back_Mask | 4);
						}
						// Only index 0 leaves bit 8 clear; every later report type sets the same
						// single bit.
						if (Accident_Report_Type_ComboBox.SelectedIndex > 0)
						{
							//Activate Mask bit 3 from right
							Temp_Back_Mask = Convert.ToByte(Temp_Back_Mask | 8);
						}
						All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_BitMask = Temp_Back_Mask;
					}
					catch (Exception )
					{ }
					// Stops after the first match, so a duplicate ID further on is never updated.
					break;
				}
				i = i + 1;
			}
		}
		#endregion

		#region "Manuvers Parameters Update Gui And variabels Functions Section"
		/// <summary>
		/// Writes the maneuver controls into the first Maneuvers_Settings_Array entry whose Type
		/// equals CURRENT_SELECTED_NODE, searching from index 1. If no entry matches, nothing is
		/// written. Exceptions are swallowed, so a failing conversion leaves that entry partly
		/// updated.
		/// </summary>
		private void Update_Manuver_Params_To_Main_Variabele()
		{
			int i = 1;
			while (i < All_Settings_Var.Maneuvers_Settings_Array.Length)
			{
				if (All_Settings_Var.Maneuvers_Settings_Array[i].Type == CURRENT_SELECTED_NODE)
				{
					try
					{
						int TempByte = 0;
						if (Manuver_Params_Active_CheckBox.Checked == true)
						{
							TempByte = 1;
						}
						else
						{
							TempByte = 0;
						}
						// Stored as 1 when the box is checked and 0 otherwise.
						All_Settings_Var.Maneuvers_Settings_Array[i].Active = Convert.ToByte(TempByte);
						All_Settings_Var.Maneuvers_Settings_Array[i].Levels_To_Report = (byte)Manuver_Params_Levels_To_Report_ComboBox.SelectedIndex;
						All_Settings_Var.Maneuvers_Settings_Array[i].Minimal_Time_For_Report = decimal.ToUInt16(Manuver_Params_Time_To_Report_Numeric.Value);
						All_Settings_Var.Maneuvers_Settings_Array[i].Report_Type = (byte)Manuver_Params_Report_Type_ComboBox.SelectedIndex;
						All_Settings_Var.Maneuvers_Settings_Array[i].Ignoring_Time = decimal.ToByte(Manuver_Params_Ignoring_Time_Numeric.Value);
						All_Settings_Var.Maneuvers_Settings_Array[i].Turn_On_Led_Options = (byte)Manuver_Params_Turn_On_Led_ComboBox.SelectedIndex;
						All_Settings_Var.Maneuvers_Settings_Array[i].Turn_On_Buzzer_Options = (byte)Manuver_Params_Turn_On_Buzzer_ComboBox.SelectedIndex;
						// The three G levels are unsigned 16-bit, so each control value must be
						// between 0 and 65535.
						All_Settings_Var.Maneuvers_Settings_Array[i].First_Level = decimal.ToUInt16(Manuver_First_Level_G_Numeric_Up_Down.Value);
						All_Settings_Var.Maneuvers_Settings_Array[i].Second_Level = decimal.ToUInt16(Manuver_Second_Level_G_Numeric_Up_Down.Value);
						All_Settings_Var.Maneuvers_Settings_Array[i].Third_Level = decimal.ToUInt16(Manuver_Third_Level_G_Numeric_Up_Down.Value);
						All_Settings_Var.Maneuvers_Settings_Array[i].Percnet_In_Level = decimal.ToByte(Manuver_Total_Percent_Numeric_Up_Down.Value);
					}
					catch (Exception )
					{ }
					// Only the first entry with this type is updated.
					break;
				}
				i = i + 1;
			}

		}
		#endregion

		#region "Gui And Configuration Parameters Transfer Functions Section"
		/// <summary>
		/// Copy the all value from variables to gui.
		/// </summary>
		private void Update_Gui_With_Off_Road_params()
		{
			// The flag stays true for every control write below and is cleared afterwards even
			// when a write throws, because the catch swallows the exception.
			INIT_FIRST_TIME = true;
			try
			{
				// Any nonzero stored byte shows as checked, not only 1.
				Off_Road_Active_Check_Box.Checked = All_Settings_Var.Off_Road_Settings.Active != 0;
				Off_Road_Report_Manuver_While_Driving_Check_Box.Checked = All_Settings_Var.Off_Road_Settings.Report_Manuvers_While_Off_Road_Driving != 0;
				// An index past the combo's item count, or a numeric value outside the control's
				// Minimum and Maximum, throws. The catch then skips every later control, which
				// keeps its previous value.
				Off_Road_Calculate_Logic_ComboBox.SelectedIndex = All_Settings_Var.Off_Road_Settings.Logic_Type;
				Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Value = All_Settings_Var.Off_Road_Settings.Total_Minutes_In_Second_Level_To_Change_Status;
				Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Value = All_Settings_Var.Off_Road_Settings.Total_Minutes_In_Third_Level_To_Change_Status;
				Off_Road_Total_Sum_Level_1_Numeric.Value = All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_First_Level;
				Off_Road_Total_Sum_Level_2_Numeric.Value = All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_Second_Level;
				Off_Road_Total_Sum_Level_3_Numeric.Value = All_Settings_Var.Off_Road_Settings.Total_Sum_XYZ_Third_Level;
				Off_Road_Minimal_Percent_For_Valid_Level_Numeric.Value = All_Settings_Var.Off_Road_Settings.Minimal_Percent_For_Valid_Level;
				Off_Road_Turn_On_Led_ComboBox.SelectedIndex = All_Settings_Var.Off_Road_Settings.Turn_On_Led_Options;
				Off_Road_Turn_On_Buzzer_ComboBox.SelectedIndex = All_Settings_Var.Off_Road_Settings.Turn_On_Buzzer_Options;
				Off_Road_Levels_To_Report_ComboBox.SelectedIndex = All_Settings_Var.Off_Road_Settings.Levels_To_Report_Off_Road_Driving;
			}
			catch (Exception )
			{ }
			// Cleared only after all control changes, so code that reads the flag sees it set
			// during them.
			INIT_FIRST_TIME = false;
		}

		/// <summary>
		/// Copy the all value from variables to gui.
		/// </summary>
		private void Update_Gui_With_Global_params()
		{
			// Same flag handling as the off-road version: true while controls are set, then false.
			INIT_FIRST_TIME = true;
			try
			{
				Car_Gear_Type_ComboBox.SelectedIndex = All_Settings_Var.Global_Settings.Car_Gear_Type;
				Wide_Turn_Time_Numeric.Value = All_Settings_Var.Global_Settings.Wide_Turn_Time;
				Speed_Second_Level_Numeric.Value = All_Settings_Var.Global_Settings.Speed_Second_Level;
				Speed_Third_Level_Numeric.Value = All_Settings_Var.Global_Settings.Speed_Third_Level;
				Road_Side_ComboBox.SelectedIndex = All_Settings_Var.Global_Settings.Road_Side;
				Turn_On_Yellow_Led_Numeric.Value = All_Settings_Var.Global_Settings.Turn_On_Yellow_Led_After;
				Turn_On_Red_Led_Numeric.Value = All_Settings_Var.Global_Settings.Turn_On_Red_Led_After;
				Minimal_Time_For_Rolling_Car_Numeric.Value = All_Settings_Var.Global_Settings.Accident_Minimal_Time_For_Rolling_Car;
				GPS_Tail_Length_Numeric.Value = All_Settings_Var.Global_Settings.GPS_Tail_Data_Length;
				Parameters_Version_Numeric.Value = All_Settings_Var.Global_Settings.Parameters_version;
				System_Too_Active_Total_Manuvers_Numeric.Value = All_Settings_Var.Global_Settings.System_Too_Activated_Total_Manuvers;
				System_Too_Active_Total_Time_Numeric.Value = All_Settings_Var.Global_Settings.System_Too_Activated_Time_To_Check;
				Installation_Angle_Debounce_Time_Numeric.Value = All_Settings_Var.Global_Settings.Debounce_Time_Before_Checking_Installation_Angle;
				// The signed value is shown as it is, so -5 is shown as -5.
				Installation_Angle_Minimal_Value_Numeric.Value = All_Settings_Var.Global_Settings.Minimal_Value_On_Z_For_Sending_Installation_Angle_Event;
				Summery_Speed_Second_Level_Numeric.Value = All_Settings_Var.Global_Settings.Driving_Summery_Second_Level;
				Summery_Speed_Third_Level_Numeric.Value = All_Settings_Var.Global_Settings.Driving_Summery_Third_Level;
				Acceleration_Histograms_Time_Interval_Numeric.Value = All_Settings_Var.Global_Settings.Send_Acceleration_Histograms_Timer;
				Check_Accident_Ignition_Off_Delay_Time_Numeric.Value = All_Settings_Var.Global_Settings.Delay_Time_Before_Check_Accident_In_Ignition_Off;
				// Each check tests one bit and treats a nonzero result as true. For example, mask
				// 131 sets LED (131&1=1), buzzer (131&2=2) and binary data (131&128=128), and
				// clears the rest. Bits above 256 are ignored.
				Led_Notification_Active_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 1);
				Buzzer_Notification_Active_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 2);
				Driver_Led_Last_3_Trip_Notification_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 4);
				Show_Ride_Status_Led_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 8);
				Send_Event_Drive_Status_Changed_To_Aggrresive_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 16);
				Send_Event_Drive_Status_Changed_To_Dangerous_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 32);
				Activate_Notification_In_External_Device_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 64);
				Send_Data_Binary_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 128);
				Send_BlackBox_Not_Empty_Event_CheckBox.Checked = Convert.ToBoolean(All_Settings_Var.Global_Settings.Global_Settings_Bit_Mask & 256);
			}
			catch (Exception )
			{ }
			INIT_FIRST_TIME = false;
		}
		#endregion
	}
}
