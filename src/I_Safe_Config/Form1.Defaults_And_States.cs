/*
 * Fills and toggles the configuration form's controls. It loads preset values into the accident
 * and off-road panels, enables or disables whole parameter groups together with their labels, and
 * switches the connection buttons between connected, disconnected and busy layouts.
 * Application_Connected_To_Device_Status is the shared state that ties these together: it is set
 * to 1 when viewer mode starts and to 0 on disconnect or stop, and Set_Button_States reads it to
 * pick a layout, so it must be updated before that method is called. Update_Params passes a group
 * number to the matching routine that copies controls into variables, but only once
 * INIT_FIRST_TIME is false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Panel = System.Windows.Forms.Panel;
namespace I_Safe_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes a preset into every accident control, chosen by CURRENT_ACCIDNET_SELECTED_NODE.
        /// Values 1 to 4 each have a case, and any other value leaves all controls unchanged. Each
        /// NumericUpDown.Value assignment throws ArgumentOutOfRangeException when the constant is
        /// outside that control's Minimum to Maximum range. The designer ranges must therefore
        /// cover every value used here, such as 255, 0 and -83, or the preset stops part-way
        /// through.
        /// </summary>
        private void Set_Only_Accident_Defaults()
        {
            // DEFAULT_SPEED_LEVEL_FOR_ACCIDENT_IN_KM is used only by case 1. The check-window
            // constant is used by cases 1 to 3, and in case 2 also for the speed field. The
            // minimum time goes into the minimal-time field in all four cases.
            const int DEFAULT_SPEED_LEVEL_FOR_ACCIDENT_IN_KM = 30;
            const int DEFAULT_TIME_TO_CHECK_SPEED_IN_SECOND = 60;
            const int DEFAULT_MIN_TIME_FOR_ACCIDENT = 10;

            // The trigger constants come in pairs that are symmetric about zero. In every case the
            // MYUD pair (83 and -83) goes to both the X and Z axes, and the HATA pair (55 and -55)
            // goes to the Y axis.
            const int ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G = 83;
            const int ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G = -83;
            const int ACC_HAT_HATA_TRIGGER_ON_POSITIVE_IN_G = 55;
            const int ACC_HAT_HATA_TRIGGER_ON_NEGATIVE_IN_G = -55;

            // The before and after save amounts of 50 and 25 are used by cases 1 to 3. Case 4
            // replaces them with 10 and 65 from other constants.
            const int ACC_HAT_TIME_TO_SAVE_REPORT_BEFORE_ACC = 50;
            const int ACC_HAT_TIME_TO_SAVE_REPORT_AFTER_ACC = 25;

            // ACC_MADIDA_SPEED_IN_KM (255) is used only as the case 3 speed level. The zero
            // constant fills both the speed level and the check window in case 4, and
            // ACC_MADIDA_TIME_TO_REPORT is the case 4 after-accident amount.
            const int ACC_MADIDA_SPEED_IN_KM = 255;
            const int ACC_MADIDA_HATAA_IN_KM = 0;
            const int ACC_MADIDA_TIME_TO_REPORT = 65;

            // Every case turns on the LED and buzzer checkboxes, selects the time/level report
            // type and applies the same six axis triggers and minimal time of 10. The presets
            // differ only in speed level, check window and the two save amounts.
            switch (CURRENT_ACCIDNET_SELECTED_NODE)
            {
                case 1: 
                {
                    {
                        Accident_Turn_On_Led_CheckBox.Checked = true;
                        Accident_Turn_On_Buzzer_CheckBox.Checked = true;
                        // The time/level report type must exist in the report type combo, or setting it
                        // throws.
                        Accident_Report_Type_ComboBox.SelectedIndex = (int)GLOBALS.ACCIDENT_REPORT_TYPE.TIME_LEVEL_REPORT_TYPE;
                        // Case 1 ends with speed 30, check window 60, minimal time 10, before 50
                        // and after 25.
                        Accident_Speed_Level_Numeric.Value = DEFAULT_SPEED_LEVEL_FOR_ACCIDENT_IN_KM;
                        Accident_Time_To_Check_Speed_Numeric.Value = DEFAULT_TIME_TO_CHECK_SPEED_IN_SECOND;
                        Accident_Minimal_Time_Numeric.Value = DEFAULT_MIN_TIME_FOR_ACCIDENT;
                        // X and Z share the MYUD pair, while Y gets the smaller HATA pair. These
                        // six trigger assignments are repeated in all four cases, so a change to
                        // the triggers must be made in each case.
                        Accident_Pos_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Data_To_Save_Before_Accident_Numeric.Value =  ACC_HAT_TIME_TO_SAVE_REPORT_BEFORE_ACC;
                        Data_To_Save_After_Accident_Numeric.Value = ACC_HAT_TIME_TO_SAVE_REPORT_AFTER_ACC;
                    }
                    break;
                }
                case 2:
                {
                    {
                        Accident_Turn_On_Led_CheckBox.Checked = true;
                        Accident_Turn_On_Buzzer_CheckBox.Checked = true;
                        Accident_Report_Type_ComboBox.SelectedIndex = (int)GLOBALS.ACCIDENT_REPORT_TYPE.TIME_LEVEL_REPORT_TYPE;
                        // The check-window constant is placed in the speed field here, so in case
                        // 2 the speed level and the check window both become 60.
                        Accident_Speed_Level_Numeric.Value = DEFAULT_TIME_TO_CHECK_SPEED_IN_SECOND;
                        Accident_Time_To_Check_Speed_Numeric.Value = DEFAULT_TIME_TO_CHECK_SPEED_IN_SECOND;
                        Accident_Minimal_Time_Numeric.Value = DEFAULT_MIN_TIME_FOR_ACCIDENT;
                        Accident_Pos_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Data_To_Save_Before_Accident_Numeric.Value = ACC_HAT_TIME_TO_SAVE_REPORT_BEFORE_ACC;
                        Data_To_Save_After_Accident_Numeric.Value = ACC_HAT_TIME_TO_SAVE_REPORT_AFTER_ACC;
                    }
                    break;
                }
                case 3:
                {
                    {
                        Accident_Turn_On_Led_CheckBox.Checked = true;
                        Accident_Turn_On_Buzzer_CheckBox.Checked = true;
                        Accident_Report_Type_ComboBox.SelectedIndex = (int)GLOBALS.ACCIDENT_REPORT_TYPE.TIME_LEVEL_REPORT_TYPE;
                        // Case 3 differs from case 1 only in the speed level, which becomes 255
                        // instead of 30.
                        Accident_Speed_Level_Numeric.Value = ACC_MADIDA_SPEED_IN_KM;
                        Accident_Time_To_Check_Speed_Numeric.Value = DEFAULT_TIME_TO_CHECK_SPEED_IN_SECOND;
                        Accident_Minimal_Time_Numeric.Value = DEFAULT_MIN_TIME_FOR_ACCIDENT;
                        Accident_Pos_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Data_To_Save_Before_Accident_Numeric.Value = ACC_HAT_TIME_TO_SAVE_REPORT_BEFORE_ACC;
                        Data_To_Save_After_Accident_Numeric.Value = ACC_HAT_TIME_TO_SAVE_REPORT_AFTER_ACC;                        
                    }
                    break;
                }
               case 4:
                {
                    {
                        Accident_Turn_On_Led_CheckBox.Checked = true;
                        Accident_Turn_On_Buzzer_CheckBox.Checked = true;
                        Accident_Report_Type_ComboBox.SelectedIndex = (int)GLOBALS.ACCIDENT_REPORT_TYPE.TIME_LEVEL_REPORT_TYPE;
                        // Case 4 sets both the speed level and the check window to 0, and below it
                        // uses 10 before and 65 after as the save amounts.
                        Accident_Speed_Level_Numeric.Value = ACC_MADIDA_HATAA_IN_KM;
                        Accident_Time_To_Check_Speed_Numeric.Value = ACC_MADIDA_HATAA_IN_KM;
                        Accident_Minimal_Time_Numeric.Value = DEFAULT_MIN_TIME_FOR_ACCIDENT;
                        Accident_Pos_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_X_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Y_Numeric.Value = ACC_HAT_HATA_TRIGGER_ON_NEGATIVE_IN_G;
                        Accident_Pos_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_POSITIVE_IN_G;
                        Accident_Neg_Trigger_On_Z_Numeric.Value = ACC_HAT_MYUD_TRIGGER_ON_NEGATIVE_IN_G;
                        // The minimum-time constant also serves as the before-accident save amount
                        // here, so changing DEFAULT_MIN_TIME_FOR_ACCIDENT changes this preset's
                        // save value and the minimal time of every case.
                        Data_To_Save_Before_Accident_Numeric.Value = DEFAULT_MIN_TIME_FOR_ACCIDENT;
                        Data_To_Save_After_Accident_Numeric.Value = ACC_MADIDA_TIME_TO_REPORT;                        
                    }
                    break;
                }
            }   
        }
        /// <summary>
        /// Resets every off-road control to a single fixed preset without checking any selected
        /// node. The three total-sum thresholds rise as 500, 2500 and 5000, both minutes fields get
        /// 5, and the minimal valid-level percent gets 10.
        /// </summary>
        private void Set_Only_Off_Road_Defaults()
        {
            const int OFF_ROAD_DEFAULT_MINUTES_IN_SECOND_LEVEL = 5;
            const int OFF_ROAD_DEFAULT_MINUTES_IN_THIRD_LEVEL = 5;

            const int OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_1 = 500;
            const int OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_2 = 2500;
            const int OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_3 = 5000;

            const int OFF_ROAD_DEFAULT_MIN_PERCENT = 10;

            // The report-maneuver-while-driving option starts unchecked in this preset.
            Off_Road_Report_Manuver_While_Driving_Check_Box.Checked = false;
            // The time method is the choice under which Enable_Off_Road_Parameters enables the two
            // minutes fields, so these defaults keep them editable.
            Off_Road_Calculate_Logic_ComboBox.SelectedIndex = (int)GLOBALS.OFF_ROAD_CACULATE_METHOD.OFF_ROAD_TIME_METHOD;
            // The minutes values are written whether or not the fields are currently enabled,
            // because Enabled only limits user editing. NumericUpDown still range-checks the value
            // and throws if 5 is outside a field's bounds.
            Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Value = OFF_ROAD_DEFAULT_MINUTES_IN_SECOND_LEVEL;
            Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Value = OFF_ROAD_DEFAULT_MINUTES_IN_THIRD_LEVEL;
            Off_Road_Total_Sum_Level_1_Numeric.Value = OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_1;
            Off_Road_Total_Sum_Level_2_Numeric.Value = OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_2;
            Off_Road_Total_Sum_Level_3_Numeric.Value = OFF_ROAD_DEFAULT_TOTAL_SUM_LEVEL_3;  
            Off_Road_Minimal_Percent_For_Valid_Level_Numeric.Value = OFF_ROAD_DEFAULT_MIN_PERCENT;  
            // Index 5 requires both the LED and buzzer combos to hold at least six items, and
            // index 0 requires the levels-to-report combo to hold at least one. Otherwise setting
            // SelectedIndex throws ArgumentOutOfRangeException.
            Off_Road_Turn_On_Led_ComboBox.SelectedIndex = 5;
            Off_Road_Turn_On_Buzzer_ComboBox.SelectedIndex = 5;
            Off_Road_Levels_To_Report_ComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Applies one of three control layouts. With For_Communication_Start true, every
        /// connection and device action is disabled while an operation runs. With false, the layout
        /// follows Application_Connected_To_Device_Status: 1 gives the connected layout, and any
        /// other value is treated as disconnected.
        /// </summary>
        private void Set_Button_States(bool For_Communication_Start)
        {

            // Busy layout: the port, link type, working mode and USB controls are locked as well
            // as every device action, which blocks both starting another action and changing the
            // connection during an operation.
            if (For_Communication_Start)
            {
                ConnectButton.Enabled = false;
                Connect_To_USB_CheckBox.Enabled = false;
                ComComboBox.Enabled = false;
                Star_Link_Type_Combo.Enabled = false;
                App_Working_Mode_CombBox.Enabled = false;
                Connect_To_USB_CheckBox.Enabled = false;
                DisconnectButton.Enabled = false;
                SendParamsButton.Enabled = false;
                Menu_Load_Angle.Enabled = false;
                LoadParamsButton.Enabled = false;
                SetDefaultsButton.Enabled = false;
                Do_Reset_Button.Enabled = false;
                Send_Only_Global_Params_Button.Enabled = false;
                Load_Only_Global_Params_Button.Enabled = false;
                Send_Only_Manuver_Params_Button.Enabled = false;
                Load_Only_Manuver_Params_Button.Enabled = false;
                Send_Accident_Parameters_Only_Button.Enabled = false;
                Load_Accident_Parameters_Only_Button.Enabled = false;
                Load_Accident_Data_Button.Enabled = false;
                Delete_Accident_Data_Button.Enabled = false;
                Progress_Status_Bar.Visible = false;
                Send_Off_Road_Params_Button.Enabled = false;
                Load_Off_Road_Params_Button.Enabled = false;
                Reset_Old_Unit_Angles_Button.Enabled = false;
                Open_Version_File_Button.Enabled = false;
                Version_Id_Combo_Box.Enabled = false;
                DisconnectButton.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Do_Reset_Button.Enabled = false;
                // The progress bar restarts at zero for each operation. It was hidden above and is
                // shown again only when a device is connected, so a busy call while disconnected
                // leaves no visible progress bar.
                Progress_Status_Bar.Value = 0;
                if (Application_Connected_To_Device_Status == 1)
                {
                      Progress_Status_Bar.Visible = true; 
                }                
                
            }//if (For_Communication_Start)
            else
            {
                // Connected layout: the connection-choice controls are locked and every device
                // action is enabled, except that burning also depends on the USB checkbox at the
                // end.
                if (Application_Connected_To_Device_Status == 1)
                {
                    ConnectButton.Enabled = false;
                    Connect_To_USB_CheckBox.Enabled = false;
                    ComComboBox.Enabled = false;
                    Star_Link_Type_Combo.Enabled = false;
                    App_Working_Mode_CombBox.Enabled = false;
                    Connect_To_USB_CheckBox.Enabled = false;

                    DisconnectButton.Enabled = true;
                    SendParamsButton.Enabled = true;
                    Menu_Load_Angle.Enabled = true;
                    LoadParamsButton.Enabled = true;
                    SetDefaultsButton.Enabled = true;
                    Do_Reset_Button.Enabled = true;
                    Send_Only_Global_Params_Button.Enabled = true;
                    Load_Only_Global_Params_Button.Enabled = true;
                    Send_Only_Manuver_Params_Button.Enabled = true;
                    Load_Only_Manuver_Params_Button.Enabled = true;
                    Send_Accident_Parameters_Only_Button.Enabled = true;
                    Load_Accident_Parameters_Only_Button.Enabled = true;
                    Load_Accident_Data_Button.Enabled = true;
                    Delete_Accident_Data_Button.Enabled = true;
                    // The bar is made visible here and hidden again after the button list, so the
                    // connected layout ends with a hidden bar at value zero.
                    Progress_Status_Bar.Visible = true;
                    Send_Off_Road_Params_Button.Enabled = true;
                    Load_Off_Road_Params_Button.Enabled = true;
                    Reset_Old_Unit_Angles_Button.Enabled = true;
                    Open_Version_File_Button.Enabled = true;
                    Version_Id_Combo_Box.Enabled = true;
                    DisconnectButton.Enabled = true;
                    Start_Burn_Button.Enabled = true;
                    Do_Reset_Button.Enabled = true;
                    
                    Progress_Status_Bar.Visible = false;
                    Progress_Status_Bar.Value = 0;
                    Status_Label.Text = "The Unit Is Connected";
                    //Burning is allowed only when the USB checkbox is not checked
                    Start_Burn_Button.Enabled = !Connect_To_USB_CheckBox.Checked;
                }//Application_Connected_To_Device_Status == 1
                else
                {
                    // Disconnected layout, used for any status other than 1: the connection
                    // controls become usable again, and every device action, including burning and
                    // reset, is disabled.
                    ConnectButton.Enabled = true;
                    Connect_To_USB_CheckBox.Enabled = true;
                    ComComboBox.Enabled = true;
                    Star_Link_Type_Combo.Enabled = true;
                    App_Working_Mode_CombBox.Enabled = true;
                    Connect_To_USB_CheckBox.Enabled = true;

                    DisconnectButton.Enabled = false;
                    SendParamsButton.Enabled = false;
                    Menu_Load_Angle.Enabled = false;
                    LoadParamsButton.Enabled = false;
                    SetDefaultsButton.Enabled = false;
                    Do_Reset_Button.Enabled = false;
                    Send_Only_Global_Params_Button.Enabled = false;
                    Load_Only_Global_Params_Button.Enabled = false;
                    Send_Only_Manuver_Params_Button.Enabled = false;
                    Load_Only_Manuver_Params_Button.Enabled = false;
                    Send_Accident_Parameters_Only_Button.Enabled = false;
                    Load_Accident_Parameters_Only_Button.Enabled = false;
                    Load_Accident_Data_Button.Enabled = false;
                    Delete_Accident_Data_Button.Enabled = false;
                    Progress_Status_Bar.Visible = false;
                    Send_Off_Road_Params_Button.Enabled = false;
                    Load_Off_Road_Params_Button.Enabled = false;
                    Reset_Old_Unit_Angles_Button.Enabled = false;
                    Open_Version_File_Button.Enabled = false;
                    Version_Id_Combo_Box.Enabled = false;
                    DisconnectButton.Enabled = false;
                    Start_Burn_Button.Enabled = false;
                    Do_Reset_Button.Enabled = false;
                    
                    Progress_Status_Bar.Visible = false;
                    Progress_Status_Bar.Value = 0;
                    Status_Label.Text = "The Unit Is Disonnected";

                }//else
            }//else

        }
        /// <summary>
        /// Enables the maneuver group and its labels. The LED and buzzer combos are enabled only
        /// when their notification checkboxes are checked. When a checkbox is unchecked, its combo
        /// keeps whatever Enabled state it already had, so call Disable_Manuver_Params first if
        /// those combos must end up off.
        /// </summary>
        private void Enable_Manuver_Params()
        {
            Manuver_Params_Levels_To_Report_ComboBox.Enabled = true;
            Manuver_Params_Time_To_Report_Numeric.Enabled = true;
            Manuver_Params_Report_Type_ComboBox.Enabled = true;
            Manuver_Params_Ignoring_Time_Numeric.Enabled = true;
            if (Led_Notification_Active_CheckBox.Checked == true)
            {
                Manuver_Params_Turn_On_Led_ComboBox.Enabled = true;
            }
            if (Buzzer_Notification_Active_CheckBox.Checked == true)
            {
                Manuver_Params_Turn_On_Buzzer_ComboBox.Enabled = true;
            }
            // These level and percent numerics and their labels are the same controls that
            // Show_Manuvers_Levels_ComboBoxes and Hide_Manuvers_Levels_ComboBoxes toggle. Enabled
            // and Visible are independent, so a hidden control can still be enabled here.
            Manuver_First_Level_G_Numeric_Up_Down.Enabled = true;
            Manuver_Second_Level_G_Numeric_Up_Down.Enabled = true;
            Manuver_Third_Level_G_Numeric_Up_Down.Enabled = true;
            Manuver_Total_Percent_Numeric_Up_Down.Enabled = true;
            label20.Enabled = true;
            label21.Enabled = true;
            label22.Enabled = true;
            label23.Enabled = true;
            label24.Enabled = true;
            label25.Enabled = true;
            label29.Enabled = true;
            label30.Enabled = true;
            label31.Enabled = true;
            label48.Enabled = true;
            Manuver_First_Level_G_Label.Enabled = true;
            Manuver_Second_Level_G_Label.Enabled = true;
            Manuver_Third_Level_G_Label.Enabled = true;
            Manuver_Total_Percent_Label.Enabled = true;
            label12.Enabled = true;
            label18.Enabled = true;
        }
        /// <summary>
        /// Reverses Enable_Manuver_Params but without conditions: the LED and buzzer combos are
        /// disabled regardless of their notification checkboxes.
        /// </summary>
        private void Disable_Manuver_Params()
        {
            Manuver_Params_Levels_To_Report_ComboBox.Enabled = false;
            Manuver_Params_Time_To_Report_Numeric.Enabled = false;
            Manuver_Params_Report_Type_ComboBox.Enabled = false;
            Manuver_Params_Ignoring_Time_Numeric.Enabled = false;
            Manuver_Params_Turn_On_Led_ComboBox.Enabled = false;
            Manuver_Params_Turn_On_Buzzer_ComboBox.Enabled = false;
            Manuver_First_Level_G_Numeric_Up_Down.Enabled = false;
            Manuver_Second_Level_G_Numeric_Up_Down.Enabled = false;
            Manuver_Third_Level_G_Numeric_Up_Down.Enabled = false;
            Manuver_Total_Percent_Numeric_Up_Down.Enabled = false;
            label20.Enabled = false;
            label21.Enabled = false;
            label22.Enabled = false;
            label23.Enabled = false;
            label24.Enabled = false;
            label25.Enabled = false;
            label29.Enabled = false;
            label30.Enabled = false;
            label31.Enabled = false;
            label48.Enabled = false;
            Manuver_First_Level_G_Label.Enabled = false;
            Manuver_Second_Level_G_Label.Enabled = false;
            Manuver_Third_Level_G_Label.Enabled = false;
            Manuver_Total_Percent_Label.Enabled = false;
            label12.Enabled = false;
            label18.Enabled = false;
        }
      
        /// <summary>
        /// Enables every accident control together with its labels, including the result labels
        /// beside the trigger numerics. Unlike the maneuver and off-road groups, nothing here
        /// depends on another control's state.
        /// </summary>
        private void Enable_Accident_Parameters()
        {
            Accident_Turn_On_Led_CheckBox.Enabled = true;
            Accident_Turn_On_Buzzer_CheckBox.Enabled = true;
            Accident_Report_Type_ComboBox.Enabled = true;
            Accident_Speed_Level_Numeric.Enabled = true;
            Accident_Time_To_Check_Speed_Numeric.Enabled = true;
            Accident_Minimal_Time_Numeric.Enabled = true;
            Accident_Pos_Trigger_On_X_Numeric.Enabled = true;
            Accident_Neg_Trigger_On_X_Numeric.Enabled = true;
            Accident_Pos_Trigger_On_Y_Numeric.Enabled = true;
            Accident_Neg_Trigger_On_Y_Numeric.Enabled = true;
            Accident_Pos_Trigger_On_Z_Numeric.Enabled = true;
            Accident_Neg_Trigger_On_Z_Numeric.Enabled = true;
            Data_To_Save_Before_Accident_Numeric.Enabled = true;
            Data_To_Save_After_Accident_Numeric.Enabled = true;
            label28.Enabled = true;
            label71.Enabled = true;
            label70.Enabled = true;
            label73.Enabled = true;
            Accident_Time_To_Check_Speed_Result_Label.Enabled = true;
            label53.Enabled = true;
            label37.Enabled = true;
            label19.Enabled = true;
            Accident_Pos_Trigger_On_X_Result_Label.Enabled = true;
            label76.Enabled = true;
            Accident_Neg_Trigger_On_X_Result_Label.Enabled = true;
            label17.Enabled = true;
            Accident_Pos_Trigger_On_Y_Result_Label.Enabled = true;
            label9.Enabled = true;
            Accident_Neg_Trigger_On_Y_Result_Label.Enabled = true;
            label80.Enabled = true;
            Accident_Pos_Trigger_On_Z_Result_Label.Enabled = true;
            label78.Enabled = true;
            Accident_Neg_Trigger_On_Z_Result_Label.Enabled = true;
            label68.Enabled = true;
            label67.Enabled = true;
            label66.Enabled = true;
            label61.Enabled = true;
        }
        /// <summary>
        /// Disables exactly the controls that Enable_Accident_Parameters enables, so the two lists
        /// must be edited together to keep the panel consistent.
        /// </summary>
        private void Disable_Accident_Parameters()
        {
            Accident_Turn_On_Led_CheckBox.Enabled = false;
            Accident_Turn_On_Buzzer_CheckBox.Enabled = false;
            Accident_Report_Type_ComboBox.Enabled = false;
            Accident_Speed_Level_Numeric.Enabled = false;
            Accident_Time_To_Check_Speed_Numeric.Enabled = false;
            Accident_Minimal_Time_Numeric.Enabled = false;
            Accident_Pos_Trigger_On_X_Numeric.Enabled = false;
            Accident_Neg_Trigger_On_X_Numeric.Enabled = false;
            Accident_Pos_Trigger_On_Y_Numeric.Enabled = false;
            Accident_Neg_Trigger_On_Y_Numeric.Enabled = false;
            Accident_Pos_Trigger_On_Z_Numeric.Enabled = false;
            Accident_Neg_Trigger_On_Z_Numeric.Enabled = false;
            Data_To_Save_Before_Accident_Numeric.Enabled = false;
            Data_To_Save_After_Accident_Numeric.Enabled = false;
            label28.Enabled = false;
            label71.Enabled = false;
            label70.Enabled = false;
            label73.Enabled = false;
            Accident_Time_To_Check_Speed_Result_Label.Enabled = false;
            label53.Enabled = false;
            label37.Enabled = false;
            label19.Enabled = false;
            Accident_Pos_Trigger_On_X_Result_Label.Enabled = false;
            label76.Enabled = false;
            Accident_Neg_Trigger_On_X_Result_Label.Enabled = false;
            label17.Enabled = false;
            Accident_Pos_Trigger_On_Y_Result_Label.Enabled = false;
            label9.Enabled = false;
            Accident_Neg_Trigger_On_Y_Result_Label.Enabled = false;
            label80.Enabled = false;
            Accident_Pos_Trigger_On_Z_Result_Label.Enabled = false;
            label78.Enabled = false;
            Accident_Neg_Trigger_On_Z_Result_Label.Enabled = false;
            label68.Enabled = false;
            label67.Enabled = false;
            label66.Enabled = false;
            label61.Enabled = false;
        }
        /// <summary>
        /// Enables the off-road controls and labels. The two minutes numerics are left out of the
        /// unconditional list and are set at the end according to the calculation-logic combo.
        /// </summary>
        private void Enable_Off_Road_Parameters()
        {
            Off_Road_Report_Manuver_While_Driving_Check_Box.Enabled = true;
            Off_Road_Calculate_Logic_ComboBox.Enabled = true;
            Off_Road_Total_Sum_Level_1_Numeric.Enabled = true;
            Off_Road_Total_Sum_Level_2_Numeric.Enabled = true;
            Off_Road_Total_Sum_Level_3_Numeric.Enabled = true;
            Off_Road_Minimal_Percent_For_Valid_Level_Numeric.Enabled = true;
            Off_Road_Turn_On_Led_ComboBox.Enabled = true;
            Off_Road_Turn_On_Buzzer_ComboBox.Enabled = true;
            Off_Road_Levels_To_Report_ComboBox.Enabled = true;
            label82.Enabled = true;
            label83.Enabled = true;
            label86.Enabled = true;
            label87.Enabled = true;
            label88.Enabled = true;
            label89.Enabled = true;
            label52.Enabled = true;
            label91.Enabled = true;
            label90.Enabled = true;
            label50.Enabled = true;
            label84.Enabled = true;
            label85.Enabled = true;
            label92.Enabled = true;
            label93.Enabled = true;
            label94.Enabled = true;
            label51.Enabled = true;
            // The minutes fields depend on the calculation logic: the sum method disables them, the
            // time method enables them, and any other index leaves them as they were.
            if (Off_Road_Calculate_Logic_ComboBox.SelectedIndex == (int)GLOBALS.OFF_ROAD_CACULATE_METHOD.OFF_ROAD_SUM_METHOD)
            {
                Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Enabled = false;
                Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Enabled = false;
            }
            else if (Off_Road_Calculate_Logic_ComboBox.SelectedIndex == (int)GLOBALS.OFF_ROAD_CACULATE_METHOD.OFF_ROAD_TIME_METHOD)
            {
                Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Enabled = true;
                Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Enabled = true;
            }
        }
        /// <summary>
        /// Disables every off-road control, including both minutes fields, without checking the
        /// calculation logic. Re-enabling must go through Enable_Off_Road_Parameters to restore the
        /// state that depends on the selected method.
        /// </summary>
        private void Disable_Off_Road_Parameters()
        {
            Off_Road_Report_Manuver_While_Driving_Check_Box.Enabled = false;
            Off_Road_Calculate_Logic_ComboBox.Enabled = false;
            Off_Road_Total_Sum_Level_1_Numeric.Enabled = false;
            Off_Road_Total_Sum_Level_2_Numeric.Enabled = false;
            Off_Road_Total_Sum_Level_3_Numeric.Enabled = false;
            Off_Road_Minimal_Percent_For_Valid_Level_Numeric.Enabled = false;
            Off_Road_Turn_On_Led_ComboBox.Enabled = false;
            Off_Road_Turn_On_Buzzer_ComboBox.Enabled = false;
            Off_Road_Levels_To_Report_ComboBox.Enabled = false;
            Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Enabled = false;
            Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Enabled = false;
            label82.Enabled = false;
            label83.Enabled = false;
            label86.Enabled = false;
            label87.Enabled = false;
            label88.Enabled = false;
            label89.Enabled = false;
            label52.Enabled = false;
            label91.Enabled = false;
            label90.Enabled = false;
            label50.Enabled = false;
            label84.Enabled = false;
            label85.Enabled = false;
            label92.Enabled = false;
            label93.Enabled = false;
            label94.Enabled = false;
            label51.Enabled = false;
        }
        /// <summary>
        /// Shows the three G-level numerics, the total-percent numeric and their eight labels. Only
        /// Visible is changed, so the Enabled state set by Enable_Manuver_Params or
        /// Disable_Manuver_Params is kept.
        /// </summary>
        private void Show_Manuvers_Levels_ComboBoxes()
        {
            Manuver_First_Level_G_Numeric_Up_Down.Visible = true;
            Manuver_Second_Level_G_Numeric_Up_Down.Visible = true;
            Manuver_Third_Level_G_Numeric_Up_Down.Visible = true;
            Manuver_Total_Percent_Numeric_Up_Down.Visible = true;
            label29.Visible = true;
            label30.Visible = true;
            label31.Visible = true;
            label48.Visible = true;
            Manuver_First_Level_G_Label.Visible = true;
            Manuver_Second_Level_G_Label.Visible = true;
            Manuver_Third_Level_G_Label.Visible = true;
            Manuver_Total_Percent_Label.Visible = true;
        }
        /// <summary>
        /// Hides the same twelve controls that Show_Manuvers_Levels_ComboBoxes shows.
        /// </summary>
        private void Hide_Manuvers_Levels_ComboBoxes()
        {
            Manuver_First_Level_G_Numeric_Up_Down.Visible = false;
            Manuver_Second_Level_G_Numeric_Up_Down.Visible = false;
            Manuver_Third_Level_G_Numeric_Up_Down.Visible = false;
            Manuver_Total_Percent_Numeric_Up_Down.Visible = false;
            label29.Visible = false;
            label30.Visible = false;
            label31.Visible = false;
            label48.Visible = false;
            Manuver_First_Level_G_Label.Visible = false;
            Manuver_Second_Level_G_Label.Visible = false;
            Manuver_Third_Level_G_Label.Visible = false;
            Manuver_Total_Percent_Label.Visible = false;
        }
        
        /// <summary>
        /// Stops the communication timer, empties the command state through
        /// Reset_Communication_Variabels, marks the unit disconnected and sets the button layout
        /// directly rather than through Set_Button_States. It closes the serial port last.
        /// Exceptions are swallowed by the empty catch, so if a step throws, the steps after it do
        /// not run and nothing is reported.
        /// </summary>
        private void Do_Disconnect_Operations()
        {
            try
            {
                CommunicationTimer.Stop();
                Reset_Communication_Variabels();
                Status_Label.Text = "The unit is disconnected";
                // Zero marks disconnected. Set_Button_States and the rest of the form's code then
                // see the unit as not connected, because only 1 is treated as connected.
                Application_Connected_To_Device_Status = 0;
                ConnectButton.Enabled = true;
                ComComboBox.Enabled = true;
                Star_Link_Type_Combo.Enabled = true;
                App_Working_Mode_CombBox.Enabled = true;
                Connect_To_USB_CheckBox.Enabled = true;
                Connect_To_USB_CheckBox.Enabled = true;
                SendParamsButton.Enabled = false;
                Menu_Load_Angle.Enabled = false;
                LoadParamsButton.Enabled = false;
                DisconnectButton.Enabled = false;
                SetDefaultsButton.Enabled = false;
                Do_Reset_Button.Enabled = false;
                Send_Only_Global_Params_Button.Enabled = false;
                Load_Only_Global_Params_Button.Enabled = false;
                Send_Only_Manuver_Params_Button.Enabled = false;
                Load_Only_Manuver_Params_Button.Enabled = false;
                Send_Accident_Parameters_Only_Button.Enabled = false;
                Load_Accident_Parameters_Only_Button.Enabled = false;
                Load_Accident_Data_Button.Enabled = false;
                Delete_Accident_Data_Button.Enabled = false;
                Send_Off_Road_Params_Button.Enabled = false;
                Load_Off_Road_Params_Button.Enabled = false;
                Reset_Old_Unit_Angles_Button.Enabled = false;
                Open_Version_File_Button.Enabled = false;
                Version_Id_Combo_Box.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Progress_Status_Bar.Visible = false;
                Progress_Status_Bar.Value = 0;

                // The port is closed only when it is open, and only after the UI already shows the
                // disconnected state.
                if (PortConection.IsOpen)
                {
                    PortConection.Close();
                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Starts or stops viewer mode and returns true on success. It returns false when the
        /// communication manager cannot start on the port named in ComComboBox, or when any step
        /// throws, because the empty catch falls through to the final return.
        /// </summary>
        private bool Start_Or_Stop_Viewer_Application(bool start)
        {            
            try
            {
                
                if (start)
                {
                    // Everything in this block runs only after Start_Communication_Manger reports
                    // success for the selected port name. A failed start therefore changes no form
                    // state here.
                    if (Serial_Communication.Communication_Manger.Start_Communication_Manger(ComComboBox.Text))
                    {
                      
                        // The worker thread that runs Communication_Manger.Process is created here
                        // but started only near the end, after the counters, lists, compass
                        // calibration and log file have been prepared.
                        Viewer_Mode_Main_Thread = new Thread(new ThreadStart(Serial_Communication.Communication_Manger.Process));
                        Viewer_Mode_Total_Recieved_Messages_Cnt = 0;
                        Maneuver_Result_Label.Text = "";
                        Application_Connected_To_Device_Status = 1;
                        DisconnectButton.Enabled = true;
                        ConnectButton.Enabled = false;
                        ComComboBox.Enabled = false;
                        Star_Link_Type_Combo.Enabled = false;
                        App_Working_Mode_CombBox.Enabled = false;
                        Clear_Accident_Data_Button.Enabled = false;
                        Play_Accident_Button.Enabled = false;
                        OneAllcheckBox.Enabled = false;
                        Play_Data_Speed_Numeric.Enabled = false;
                        Viewer_Mode_User_Click_On_Disconnect_Button = false;
                        // The compass timeout counter is set to 1000 at the same time as the
                        // magnetometer calibration is reinitialised through Compass_Manager, so
                        // each session starts calibration from scratch.
                        Init_Compass_Timeout_Timer = 1000;
                        Compass_Manager.iNEMO_MagSensorCalibrationInit();
                        Show_Or_Hide_Viewers_ScrollBars(false);
                        // The clear handler is called directly with a null sender and null event
                        // args, so Clear_Button_Click must not rely on either argument.
                        Clear_Button_Click(null, null);
                        Viewer_Mode_Object_Data_List.Clear();
                        Viewer_Mode_Recieved_Data_List.Clear();
                        Show_Accident_Timer.Stop();
                        // A log left open by an earlier session is closed first, so its file
                        // handle is released before a new StreamWriter opens the file for this
                        // session.
                        if (Viewer_Mode_LogFile != null)
                        {
                            Viewer_Mode_LogFile.Close();
                            Viewer_Mode_LogFile = null;
                        }
                        Viewer_Mode_LogFile = new StreamWriter(Get_Log_File_Name_And_Location());
                        // With AutoFlush on, each write is pushed to the file immediately instead
                        // of being held in the writer's buffer. The stream position is then set to
                        // its start.
                        Viewer_Mode_LogFile.AutoFlush = true;
                        Viewer_Mode_LogFile.BaseStream.Position = 0;
                        // The worker thread starts first and then the communication timer, so both
                        // begin only after all shared lists and the log are ready.
                        Viewer_Mode_Main_Thread.Start();                     
                        CommunicationTimer.Start();
                        return true;
                    }//if (Start_Communication_Manger)
                }//if (start)
                else                
                {                    
                    // Stop path: the communication manager is stopped before the timers and UI are
                    // reset. This branch returns true even when viewer mode was not running.
                    Serial_Communication.Communication_Manger.Stop_Communication_Manger();

                    CommunicationTimer.Stop();
                    Show_Accident_Timer.Stop();                    
                    Application_Connected_To_Device_Status = 0;                    
                    Viewer_Mode_Total_Recieved_Messages_Cnt = 0;
                    Viewer_Mode_User_Click_On_Disconnect_Button = false;
                    DisconnectButton.Enabled = false;
                    ConnectButton.Enabled = true;
                    ComComboBox.Enabled = true;
                    Star_Link_Type_Combo.Enabled = true;
                    App_Working_Mode_CombBox.Enabled = true;
                    Clear_Accident_Data_Button.Enabled = true;
                    Play_Accident_Button.Enabled = true;
                    OneAllcheckBox.Enabled = true;
                    Play_Data_Speed_Numeric.Enabled = true;
                    Show_Or_Hide_Viewers_ScrollBars(true);
                    Reset_GPS_Data_From_GUI();
                    Play_Data_Position = 0;
                    Maneuver_Result_Label.Text = "";
                    Status_Label.Text = "";

                    Viewer_Mode_Object_Data_List.Clear();
                    Viewer_Mode_Recieved_Data_List.Clear();
                    Reset_GPS_Data_From_GUI();
                    if (Viewer_Mode_LogFile != null)
                    {
                        Viewer_Mode_LogFile.Close();
                        Viewer_Mode_LogFile = null;
                    }
                    // Thread.Abort raises ThreadAbortException inside the worker to end Process.
                    // The reference is then set to null, so the next start creates a new thread.
                    if (Viewer_Mode_Main_Thread != null)
                    {
                        Viewer_Mode_Main_Thread.Abort();
                        Viewer_Mode_Main_Thread = null;
                    }
                 
                    return true;
                }//else!start
            }//try
            catch
            {
                
            }//catch
            return false;
            
        }
        /// <summary>
        /// Refills the port combo with the names that SerialPort.GetPortNames reports, in the order
        /// returned. With no ports, the combo stays empty and PortConection.PortName keeps its
        /// previous value.
        /// </summary>
        private void GetAvailableComPorts()
        {

            ComComboBox.Items.Clear();

            // Use the static method on the SerialPort class to get a list
            //  of the names of the COM ports on this computer.
            String[] Port_Names = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < Port_Names.Length; i++)
            {
                ComComboBox.Items.Add(Port_Names[i]);
            }

            if (Port_Names.Length > 0)
            {
                // Selecting index 0 sets ComComboBox.Text, which is then copied into PortConection
                // so the port object matches the visible choice. SerialPort does not allow
                // PortName to change while the port is open, so this must run while disconnected.
                ComComboBox.SelectedIndex = 0;
                PortConection.PortName = ComComboBox.Text;
            }
            
            

        }
        /// <summary>
        /// Returns the command-sending state to empty. Each list is created on first use and
        /// cleared on later calls, so the same list objects are kept and other references to them
        /// see the empty contents. The queue position, timeout counter, retry counter and
        /// version-upgrade flag are also reset.
        /// </summary>
        private void Reset_Communication_Variabels()
        {
            if (Commands_List == null)
            {
                Commands_List = new List<GLOBALS.Command_To_Send_Object>();
            }
            else
            {
                Commands_List.Clear();
            }

            if (Recieved_Long_Data_Data_List == null)
            {
                Recieved_Long_Data_Data_List = new List<GLOBALS.LONG_DATA_1_SECOND_DATA_STRUCT>();
            }
            else
            {
                Recieved_Long_Data_Data_List.Clear();
            }

            Commands_List_Position = 0;
            Send_Command_Timeout_Timer = 0;
            Send_Command_Total_Retries = 0;
            Send_Version_Upgrade_Command = false;
        }

        /// <summary>
        /// Copies one parameter group from the controls into the main variables: 1 is global, 2 is
        /// maneuver, 3 is accident and 4 is off-road, and any other value does nothing. Nothing is
        /// copied while INIT_FIRST_TIME is true, so control changes made during initial loading do
        /// not overwrite the variables.
        /// </summary>
        private void Update_Params(int ParamsType)
        {
            if (!INIT_FIRST_TIME)
            {
                if (ParamsType == 1)
                {
                    Update_Global_Params_To_Main_Variabele();                    
                }
                else if (ParamsType == 2)
                {
                    Update_Manuver_Params_To_Main_Variabele();
                }
                else if (ParamsType == 3)
                {
                    Update_Accident_params_To_Main_Variabele();
                }
                else if (ParamsType == 4)
                {
                    Update_Off_Road_Params_To_Main_Variabele();
                }
            }
        }

    }//public partial class Form1 : System.Windows.Forms.Form
}
