/*
 * Reacts to edits on the configuration form by calling Update_Params with a group number chosen by
 * which control changed: 4 for off-road controls, 3 for accident controls, 2 for maneuver controls
 * and 1 for the remaining global controls. The three Active check boxes first reset their group's
 * controls to defaults, then call Update_Params for the group, then enable or disable the group's
 * controls. The two tree views copy the stored per-maneuver and per-accident settings from
 * All_Settings_Var into the controls, with the shared INIT_FIRST_TIME flag held true while they do
 * so. Set_Only_Manuver_Defaults reads CURRENT_SELECTED_NODE, which the maneuver tree view sets, so
 * the selection must happen before defaults are applied. Set_Application_Defaults puts the whole
 * form into its starting state and then runs both tree-view handlers to load the first entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using GLOBALS;  

namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Every off-road control handler in this block, down to the levels-to-report combo box,
        /// passes group 4 to Update_Params and does nothing else; a new off-road control wired the
        /// same way reaches the same group.
        /// </summary>
        private void Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Turn_On_Led_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        
        private void Off_Road_Turn_On_Buzzer_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Report_Manuver_While_Driving_Check_Box_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Total_Sum_Level_1_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Total_Sum_Level_2_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Total_Sum_Level_3_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }

        private void Off_Road_Minimal_Percent_For_Valid_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }   

        private void Off_Road_Levels_To_Report_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(4);
        }       


        /// <summary>
        /// Accident controls pass group 3; the before/after save-time handlers further down also
        /// use 3 but run a range check first.
        /// </summary>
        private void Accident_Turn_On_Led_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        private void Accident_Turn_On_Buzzer_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        private void Accident_Report_Type_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        private void Accident_Speed_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        private void Accident_Time_To_Check_Speed_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        private void Accident_Minimal_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(3);
        }

        /// <summary>
        /// Maneuver controls pass group 2; these controls are filled from the entry of the maneuver
        /// chosen in Maneuvers_Types_Tree_View.
        /// </summary>
        private void Manuver_Params_Ignoring_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }      
        
        private void Manuver_Params_Time_To_Report_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }
        
        private void Manuver_Params_Levels_To_Report_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }     
    
        private void Manuver_Params_Report_Type_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }
        
        private void Manuver_Params_Turn_On_Led_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }

        private void Manuver_Params_Turn_On_Buzzer_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(2);
        }

        /// <summary>
        /// From here down to the ignition-off delay handler, every control is a global setting and
        /// passes group 1.
        /// </summary>
        private void GPS_Tail_Length_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }           
   
        private void Road_Side_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Parameters_Version_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }
  
        private void Wide_Turn_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }
        
        private void Speed_Second_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }
        
        private void Speed_Third_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Minimal_Time_For_Rolling_Car_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Driver_Led_Last_3_Trip_Notification_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Show_Ride_Status_Led_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Activate_Notification_In_External_Device_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Send_BlackBox_Not_Empty_Event_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Send_Event_Drive_Status_Changed_To_Aggrresive_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Send_Event_Drive_Status_Changed_To_Dangerous_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void GearTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void System_Too_Active_Total_Manuvers_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }                                      

        private void System_Too_Active_Total_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Installation_Angle_Debounce_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Summery_Speed_Second_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }     

        private void Summery_Speed_Third_Level_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Turn_On_Yellow_Led_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Turn_On_Red_Led_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Send_Data_Binary_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Acceleration_Histograms_Time_Interval_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Update_Params(1);
        }

        private void Check_Accident_Ignition_Off_Delay_Time_Numeric_ValueChanged(object sender, EventArgs e)
        {          
            Update_Params(1);
        }                

        /// <summary>
        /// Toggling a maneuver's Active box in either direction overwrites its controls with the
        /// type-specific defaults before the group is reported, so unchecking also discards the
        /// shown values.
        /// </summary>
        private void Manuver_Params_Active_CheckBox_CheckedChanged(object sender, EventArgs e)
        {          
            // Runs before Update_Params(2) so that call sees the controls already holding the
            // defaults; the defaults depend on CURRENT_SELECTED_NODE, so that field must already
            // name the shown maneuver.
            Set_Only_Manuver_Defaults();

            Update_Params(2);

            if (Manuver_Params_Active_CheckBox.Checked == true)
            {                
                Enable_Manuver_Params();
            }
            else
            {
                Disable_Manuver_Params(); 
            }            
        }

        /// <summary>
        /// Same sequence for the accident group: reset to defaults, call Update_Params(3), then
        /// enable or disable. The accident tree view sets this box before filling the other
        /// accident controls, so stored values replace these defaults on load.
        /// </summary>
        private void Accident_Active_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Set_Only_Accident_Defaults();

            Update_Params(3);

            if (Accident_Active_CheckBox.Checked)
            {                
                Enable_Accident_Parameters();
            }
            else
            {               
                Disable_Accident_Parameters();
            }
        }

        /// <summary>
        /// Same sequence for the off-road group, reported as group 4.
        /// </summary>
        private void Off_Road_Active_Check_Box_CheckedChanged(object sender, EventArgs e)
        {
            Set_Only_Off_Road_Defaults();

            Update_Params(4);

            if (Off_Road_Active_Check_Box.Checked == true)
            {
                Enable_Off_Road_Parameters();
            }
            else
            {
                Disable_Off_Road_Parameters();
            }
        }

        /// <summary>
        /// The global LED switch is pushed down into the maneuver and off-road LED combo boxes, but
        /// only for groups whose Active box is checked; inactive groups keep their LED selection
        /// and enabled state. Checking selects index 4 and enables the combo box, unchecking
        /// selects index 0 and disables it, and the switch itself is reported as group 1 at the end
        /// in both cases.
        /// </summary>
        private void Led_Notification_Active_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Led_Notification_Active_CheckBox.Checked == true)
            {
                if (Manuver_Params_Active_CheckBox.Checked == true)
                {                     
                    // Setting SelectedIndex raises SelectedIndexChanged when the index actually
                    // changes, and that handler calls Update_Params(2); no explicit group 2 call
                    // follows here.
                    Manuver_Params_Turn_On_Led_ComboBox.SelectedIndex = 4;
                    Manuver_Params_Turn_On_Led_ComboBox.Enabled = true;
                }

                if (Off_Road_Active_Check_Box.Checked == true)
                {
                    Off_Road_Turn_On_Led_ComboBox.SelectedIndex = 4;
                    Off_Road_Turn_On_Led_ComboBox.Enabled = true;

                    // Off-road gets an explicit group 4 call, in addition to any call its combo
                    // box handler already made when the index changed.
                    Update_Params(4);
                }
                
            }
            else if (!Led_Notification_Active_CheckBox.Checked)
            {
                if (Manuver_Params_Active_CheckBox.Checked == true)
                {                      
                    Manuver_Params_Turn_On_Led_ComboBox.SelectedIndex = 0;
                    Manuver_Params_Turn_On_Led_ComboBox.Enabled = false;                    
                }

                if (Off_Road_Active_Check_Box.Checked == true)
                {
                    Off_Road_Turn_On_Led_ComboBox.SelectedIndex = 0;
                    Off_Road_Turn_On_Led_ComboBox.Enabled = false;

                    Update_Params(4);
                }
            } 
            //Send event only to param number 1
            Update_Params(1);           
        }

        /// <summary>
        /// Mirrors the LED handler for the buzzer combo boxes: index 4 and enabled when checked,
        /// index 0 and disabled when unchecked, applied only to the active maneuver and off-road
        /// groups, with group 1 reported last.
        /// </summary>
        private void Buzzer_Notification_Active_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Buzzer_Notification_Active_CheckBox.Checked == true)
            {
                if (Manuver_Params_Active_CheckBox.Checked == true)
                {                     
                    Manuver_Params_Turn_On_Buzzer_ComboBox.SelectedIndex = 4;
                    Manuver_Params_Turn_On_Buzzer_ComboBox.Enabled = true;  
                }

                if (Off_Road_Active_Check_Box.Checked == true)
                {
                    Off_Road_Turn_On_Buzzer_ComboBox.SelectedIndex = 4;
                    Off_Road_Turn_On_Buzzer_ComboBox.Enabled = true;

                    Update_Params(4);
                }
              
            }
            else if (!Buzzer_Notification_Active_CheckBox.Checked)
            {
                if (Manuver_Params_Active_CheckBox.Checked == true)
                {                      
                    Manuver_Params_Turn_On_Buzzer_ComboBox.SelectedIndex = 0;
                    Manuver_Params_Turn_On_Buzzer_ComboBox.Enabled = false;                   
                }

                if (Off_Road_Active_Check_Box.Checked == true)
                {
                    Off_Road_Turn_On_Buzzer_ComboBox.SelectedIndex = 0;
                    Off_Road_Turn_On_Buzzer_ComboBox.Enabled = false;

                    Update_Params(4);
                }
            }
            //Send event only to param number 1
            Update_Params(1);          
        }

        /// <summary>
        /// Keeps the sum of the before and after save times at no more than 50 + 25 = 75 seconds.
        /// While INIT_FIRST_TIME is true, as when the accident tree view loads stored values,
        /// neither the check nor Update_Params(3) runs.
        /// </summary>
        private void Data_To_Save_Before_Accident_Numeric_ValueChanged(object sender, EventArgs e)
        {
            int  MIN_BEFORE_ACCIDENT_TIME = 1;//Seconds   

            int MAX_BEFORE_ACCIDENT_TIME = 50;//Seconds
           
            int  MAX_AFTER_ACCIDENT_TIME = 25;//Seconds   

            if (!INIT_FIRST_TIME)
            {
                //If total time is bigger then 75 seconds (1 minute and 15 secs) need to issue a messge and do defualts
                if ((int)Data_To_Save_After_Accident_Numeric.Value + (int)Data_To_Save_Before_Accident_Numeric.Value > (MAX_BEFORE_ACCIDENT_TIME + MAX_AFTER_ACCIDENT_TIME))
                {
                    MessageBox.Show("Total data can be saved in black box is maximum 75 seconds", "Super Safety Monitor",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Both controls go to the minimum first because each assignment re-raises
                    // ValueChanged and re-enters these handlers. Example: before 60, after 20 (sum
                    // 80): before→1 gives 21, after→1 gives 2, before→50 gives 51, after→25 gives
                    // 75, and 75 is not greater than 75, so none of the nested calls shows the
                    // message again; each nested call makes its own Update_Params(3).
                    Data_To_Save_Before_Accident_Numeric.Value = MIN_BEFORE_ACCIDENT_TIME;
                    Data_To_Save_After_Accident_Numeric.Value = MIN_BEFORE_ACCIDENT_TIME;                    

                    Data_To_Save_Before_Accident_Numeric.Value = MAX_BEFORE_ACCIDENT_TIME;
                    Data_To_Save_After_Accident_Numeric.Value = MAX_AFTER_ACCIDENT_TIME;
                    
                }

                //Update to packet with accident prameters 
                Update_Params(3);  
            }
        }

        /// <summary>
        /// Same check for the after time; here the intermediate reset uses 0 instead of 1, and the
        /// result is again 50 before and 25 after.
        /// </summary>
        private void Data_To_Save_After_Accident_Numeric_ValueChanged(object sender, EventArgs e)
        {
            int MIN_AFTER_ACCIDENT_TIME = 0;//Seconds   

            int MAX_BEFORE_ACCIDENT_TIME = 50;//Seconds

            int MAX_AFTER_ACCIDENT_TIME = 25;//Seconds   

            if (!INIT_FIRST_TIME)
            {
                //If total time is bigger then 75 seconds (1 minute and 15 secs) need to issue a messge and do defualts
                if ((int)Data_To_Save_After_Accident_Numeric.Value + (int)Data_To_Save_Before_Accident_Numeric.Value > (MAX_BEFORE_ACCIDENT_TIME + MAX_AFTER_ACCIDENT_TIME))
                {
                    MessageBox.Show("Total data can be saved in black box is maximum 75 seconds", "Super Safety Monitor",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Example: before 50, after 30 (sum 80): before→0 gives 30, after→0 gives 0,
                    // before→50 gives 50, after→25 gives 75, each within the limit, so the nested
                    // handlers only call Update_Params(3).
                    Data_To_Save_Before_Accident_Numeric.Value = MIN_AFTER_ACCIDENT_TIME;
                    Data_To_Save_After_Accident_Numeric.Value = MIN_AFTER_ACCIDENT_TIME;

                    Data_To_Save_Before_Accident_Numeric.Value = MAX_BEFORE_ACCIDENT_TIME;
                    Data_To_Save_After_Accident_Numeric.Value = MAX_AFTER_ACCIDENT_TIME;

                }

                //Update to packet with accident prameters 
                Update_Params(3);      
            }
        }    

        /// <summary>
        /// SelectedIndex is compared directly with OFF_ROAD_CACULATE_METHOD values, so the combo
        /// box items must be in enum order. The sum method greys out both minute controls and puts
        /// them back to 5, the time method re-enables them without touching their values, and any
        /// other index changes neither; group 4 is reported in every case.
        /// </summary>
        private void Off_Road_Calculate_Logic_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            const int MINUTE_DEFAULT_VALUE = 5;

            ///Need to disable and grey the "Minutes values" if the sum method selected
            if (Off_Road_Calculate_Logic_ComboBox.SelectedIndex == ((int)OFF_ROAD_CACULATE_METHOD.OFF_ROAD_SUM_METHOD))
            {
                Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Enabled = false;
                Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Enabled = false;

                // When the value changes, each assignment raises that control's ValueChanged
                // handler, which calls Update_Params(4) before the call at the end of this method.
                Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Value = MINUTE_DEFAULT_VALUE;
                Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Value = MINUTE_DEFAULT_VALUE;
            }
            else if (Off_Road_Calculate_Logic_ComboBox.SelectedIndex == ((int)OFF_ROAD_CACULATE_METHOD.OFF_ROAD_TIME_METHOD))
            {
                Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down.Enabled = true;
                Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down.Enabled = true;                  
            }

            //Update paramreter for sending only to off road paramneter
            Update_Params(4); 
        }       

        /// <summary>
        /// Fills the maneuver controls from the All_Settings_Var.Maneuvers_Settings_Array entry
        /// whose Type matches the selected node. The node index is shifted by the value of
        /// MANEUVER_TYPE.ACCELERATE, so the first node maps to ACCELERATE, the second to ACCELERATE
        /// + 1 and so on; the tree's node order must follow the enum order.
        /// </summary>
        private void Maneuver_Parameters_TreeView_After_Select(Object sender, TreeViewEventArgs e)
        {
            //Keep dot update in this mode
            INIT_FIRST_TIME = true;

            // With no node selected nothing is loaded, but the flag is still set back to false at
            // the end.
            if (Maneuvers_Types_Tree_View.SelectedNode != null)
            { 
                // Any exception, such as a stored value outside a control's allowed range, ends
                // the fill at that control and is discarded, so the remaining controls keep the
                // values of the previously shown maneuver.
                try
                {                   
                    //Man_Index Must be set by 1 offset
                    byte Man_Index = (byte)(Maneuvers_Types_Tree_View.SelectedNode.Index + ((int)(MANEUVER_TYPE.ACCELERATE)));
                    
                    //Update the GUI for the smaller maneuvers here
                    for (int i = 1/*Start From first index since value 0 is reserve by XML xmlns*/;
                                             i < All_Settings_Var.Maneuvers_Settings_Array.Length; i++)
                    {
                        // The first entry with a matching Type wins and the break ends the loop;
                        // if none matches, CURRENT_SELECTED_NODE and the controls keep their
                        // earlier values.
                        if (All_Settings_Var.Maneuvers_Settings_Array[i].Type == Man_Index)
                        {
                            // Set before the Active box so that, if assigning Checked fires its
                            // handler, Set_Only_Manuver_Defaults picks the defaults of this
                            // maneuver rather than the previous one.
                            CURRENT_SELECTED_NODE = Man_Index;

                            bool Active_Var = All_Settings_Var.Maneuvers_Settings_Array[i].Active != 0;
                            // Checked is assigned before the other fields; when it changes, its
                            // handler resets every maneuver control to defaults, and the
                            // assignments that follow replace those defaults with the stored
                            // values. Moved later, it would leave the controls at defaults.
                            Manuver_Params_Active_CheckBox.Checked = Active_Var;
                           
                            // Stored bytes are used directly as combo box indices and control
                            // values, so each must lie within the range of its control.
                            Manuver_Params_Levels_To_Report_ComboBox.SelectedIndex = All_Settings_Var.Maneuvers_Settings_Array[i].Levels_To_Report;                                                             

                            Manuver_Params_Time_To_Report_Numeric.Value = All_Settings_Var.Maneuvers_Settings_Array[i].Minimal_Time_For_Report;  

                            Manuver_Params_Report_Type_ComboBox.SelectedIndex = All_Settings_Var.Maneuvers_Settings_Array[i].Report_Type;

                            Manuver_Params_Ignoring_Time_Numeric.Value = All_Settings_Var.Maneuvers_Settings_Array[i].Ignoring_Time;

                            Manuver_Params_Turn_On_Led_ComboBox.SelectedIndex = All_Settings_Var.Maneuvers_Settings_Array[i].Turn_On_Led_Options;                         
                            Manuver_Params_Turn_On_Buzzer_ComboBox.SelectedIndex = All_Settings_Var.Maneuvers_Settings_Array[i].Turn_On_Buzzer_Options;                            
                            Manuver_First_Level_G_Numeric_Up_Down.Value = All_Settings_Var.Maneuvers_Settings_Array[i].First_Level;
                            Manuver_Second_Level_G_Numeric_Up_Down.Value = All_Settings_Var.Maneuvers_Settings_Array[i].Second_Level;
                            Manuver_Third_Level_G_Numeric_Up_Down.Value = All_Settings_Var.Maneuvers_Settings_Array[i].Third_Level;

                            Manuver_Total_Percent_Numeric_Up_Down.Value = All_Settings_Var.Maneuvers_Settings_Array[i].Percnet_In_Level;

                            //Print the current maneuver name
                            ManuverTypeLabel.Text = All_Settings_Var.Maneuvers_Settings_Array[i].Maneuver_Name;

                            //Save the label maneuver size and increate panle size to fit to the maneuver label
                            Size LabelSize = ManuverTypeLabel.Size;                            
                            Size PanelSize = Manuver_Params_Panel.Size;

                            // The label's X position comes from Get_Manuver_Name_Location given
                            // the new text and the current panel and label sizes; Y is fixed at 7.
                            Point ToPlace = new Point(Get_Manuver_Name_Location(ManuverTypeLabel.Text, PanelSize , 
                                                                                                                LabelSize), 7);
                            ManuverTypeLabel.Location = ToPlace;                           

                            // Only the six listed types show the level combo boxes; every other
                            // maneuver type hides them.
                            switch (Man_Index)
                            {
                                case ((int)MANEUVER_TYPE.ACCELERATE):
                                case ((int)MANEUVER_TYPE.BRAKING):
                                case ((int)MANEUVER_TYPE.LEFT_TURN):
                                case ((int)MANEUVER_TYPE.RIGHT_TURN):
                                case ((int)MANEUVER_TYPE.TRAFFIC_CIRCLE):
                                case ((int)MANEUVER_TYPE.LANE_CHANGE):
                                    {
                                        Show_Manuvers_Levels_ComboBoxes();
                                        
                                        break;
                                    }
                                default:
                                    {                                       
                                        Hide_Manuvers_Levels_ComboBoxes();
                                        break;
                                    }
                            }

                            break;
                        }
                    }
                }
                catch (System.Exception)
                {
                }          
            }
            // Cleared whether or not a match was found or an exception was swallowed.
            INIT_FIRST_TIME = false;
        }

        /// <summary>
        /// Fills the accident controls from the Accident_Settings_Array entry whose
        /// Configuration_Settings_Set_ID equals the selected node index plus 1, so the first node
        /// selects set ID 1. Flags are unpacked from Configuration_Settings_BitMask and the
        /// remaining fields are copied one to one into numeric controls.
        /// </summary>
        private void Accident_Types_Tree_View_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            //Keep dor update in this mode
            INIT_FIRST_TIME = true;

            if (Accident_Types_Tree_View.SelectedNode != null)
            {
                try
                {                   
                    byte Accident_type = (byte)(Accident_Types_Tree_View.SelectedNode.Index + 1);

                    //Update the GUI for the all accident types
                    for (int i = 1/*Start From first index since value 0 is reserve by XML xmlns*/;
                                i < All_Settings_Var.Accident_Settings_Array.Length; i++)
                    {
                        // The first match wins; with no match, CURRENT_ACCIDNET_SELECTED_NODE and
                        // the controls are left unchanged.
                        if (All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_Set_ID == Accident_type)
                        {
                            CURRENT_ACCIDNET_SELECTED_NODE = Accident_type;  
                            //Update bitmask informations                           
                            bool Is_Active = (byte)( ((int)ACCIDENT_BITMASK.IS_ACTIVE) &
                                              All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_BitMask) != 0;

                            // Set before the other accident controls, so if the change fires
                            // Accident_Active_CheckBox_CheckedChanged, the defaults it applies are
                            // overwritten by the stored values below.
                            Accident_Active_CheckBox.Checked = Is_Active;


                            bool Turn_On_Led  =  (byte)(((int)ACCIDENT_BITMASK.TURN_ON_LED)  & 
                                                  All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_BitMask) != 0;
                        
                            Accident_Turn_On_Led_CheckBox.Checked = Turn_On_Led;

                            bool Turn_On_Buzzer = (byte)(((int)ACCIDENT_BITMASK.TURN_ON_BUZZER) & 
                                                  All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_BitMask) != 0;
                                                 
                            Accident_Turn_On_Buzzer_CheckBox.Checked = Turn_On_Buzzer;

                            // A set TIME_LEVEL_REPORT_TYPE bit selects the TIME_LEVEL combo index
                            // and a clear bit selects the TEST index; no other report type can
                            // come out of the mask.
                            int Report_type = (byte)(((int)ACCIDENT_BITMASK.TIME_LEVEL_REPORT_TYPE) &
                                              All_Settings_Var.Accident_Settings_Array[i].Configuration_Settings_BitMask) != 0 ?
                                               ((int)ACCIDENT_REPORT_TYPE.TIME_LEVEL_REPORT_TYPE):
                                               ((int)ACCIDENT_REPORT_TYPE.TEST_ACCIDENT_REPORT_TYPE);
                                     
                            // The before/after values assigned next reach their ValueChanged
                            // handlers with INIT_FIRST_TIME true, so a stored pair summing to more
                            // than 75 is shown without the error message or reset.
                            Accident_Report_Type_ComboBox.SelectedIndex = Report_type;
                              
                            //Update value for "Before" time
                    
                            Data_To_Save_Before_Accident_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Time_To_Save_Before_Accident;

                            //Update value for "After" time                          
                            Data_To_Save_After_Accident_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Time_To_Save_After_Accident;

                            //Update value for "Max Time To Check Speed"                          
                            Accident_Time_To_Check_Speed_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Max_Time_To_Check_Speed_After_Accident_Triger;

                            //Update value for "Speed Level "                           
                            Accident_Speed_Level_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Speed_Level;  

                            //Update value for "Minimal Time Drylooped"                          
                            Accident_Minimal_Time_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_Minimal_Time;

                            //Update value for "Pos Value On X"                          
                            Accident_Pos_Trigger_On_X_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_X_Pos;

                            //Update value for "Neg Value On X"                       
                            Accident_Neg_Trigger_On_X_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_X_Neg;

                            //Update value for "Pos Value On Y"                          
                            Accident_Pos_Trigger_On_Y_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_Y_Pos;

                            //Update value for "Neg Value On Y"                          
                            Accident_Neg_Trigger_On_Y_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_Y_Neg;

                            //Update value for "Pos Value On Z"                          
                            Accident_Pos_Trigger_On_Z_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_Z_Pos;

                            //Update value for "Neg Value On Z"                          
                            Accident_Neg_Trigger_On_Z_Numeric.Value = All_Settings_Var.Accident_Settings_Array[i].Trigger_Z_Neg;

                            // The set name is shown as stored; unlike the maneuver label, this
                            // label is not repositioned.
                            Accident_Type_Label.Text = All_Settings_Var.Accident_Settings_Array[i].Set_Type_Name;
                           
                            break;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions end the fill at the failing control with no message to the user.
                    String Error = ex.Message;                  
                }
            }
            INIT_FIRST_TIME = false;
        }              

        /// <summary>
        /// Puts the form into its starting state with INIT_FIRST_TIME true: default combo
        /// selections, the first node of each tree, the connection controls enabled and the listed
        /// disconnect, send, load and reset buttons disabled, then fills the global, off-road,
        /// accident and maneuver controls.
        /// </summary>
        private void Set_Application_Defaults()
        {           
            //Keep dot update in this mode
            INIT_FIRST_TIME = true;     
      
            //Set the star link type
            Star_Link_Type_Combo.SelectedIndex = ((int)STAR_LINK_TYPE.ZALTAZO);

            //Set the application working mode
            App_Working_Mode_CombBox.SelectedIndex = ((int)eAPPLICATION_WORKING_MODE.CONFIGURATION_MODE);         
            
            //Set default node after file is loaded 
            Maneuvers_Types_Tree_View.SelectedNode = Maneuvers_Types_Tree_View.Nodes[0];
            // Both trees need at least one node, since Nodes[0] throws on an empty collection.
            Accident_Types_Tree_View.SelectedNode = Accident_Types_Tree_View.Nodes[0];         
            
            //Set defaults the current status of the gui
            ConnectButton.Enabled = true;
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
            Send_Only_Global_Params_Button.Enabled = false ;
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
            Maneuver_Result_Label.Text = "";

            Hide_Or_Show_Magnomter_Objects();          

            Update_Gui_With_Global_params();

            Update_Gui_With_Off_Road_params();            
             
            // The AfterSelect handlers are called directly with nulls; they read only
            // SelectedNode, never sender or e, and load the entries for the first nodes chosen
            // above. Each sets INIT_FIRST_TIME back to false on exit, so the flag is already false
            // after these calls.
            Accident_Types_Tree_View_AfterSelect(null, null);
            Maneuver_Parameters_TreeView_After_Select(null, null);

            // Update paints any pending invalid areas now, and Refresh then invalidates and
            // repaints the form and its child controls.
            this.Update();
            this.Refresh();

            //Remove dot update in this mode
            INIT_FIRST_TIME = false;           
        }
         
        /// <summary>
        /// Resets the shown maneuver controls to defaults that depend on CURRENT_SELECTED_NODE. The
        /// shared part sets levels-to-report, LED and buzzer to index 4, report type RAW_REPORT,
        /// time to report and ignoring time to 0 and percent to 10; the switch then sets the three
        /// G levels, for example BRAKING gets 6, 22 and 33. Changed levels, time, report type,
        /// ignoring time, LED and buzzer values raise the handlers above, each calling
        /// Update_Params(2).
        /// </summary>
        private void Set_Only_Manuver_Defaults()
        {      
            const int JUST_FOR_DEFAULTS = 0;        
            const int DEFAULT_PERCENT = 10;
            const int DEFAULT_TIME_TO_REPORT = 3500;
            const int G_VALUE_17 = 17;
            const int G_VALUE_33 = 33;
            const int G_VALUE_6 = 6;
            const int G_VALUE_22 = 22;
            const int G_VALUE_27 = 27;
            const int G_VALUE_28 = 28;
            const int G_VALUE_11 = 11;
            const int LANE_CHANGE_PERCENT = 20;

            Manuver_Params_Levels_To_Report_ComboBox.SelectedIndex = 4;
            Manuver_Params_Time_To_Report_Numeric.Value = JUST_FOR_DEFAULTS;
            Manuver_Params_Report_Type_ComboBox.SelectedIndex = (int)MANUVER_REPORT_TYPE.RAW_REPORT;
            Manuver_Params_Ignoring_Time_Numeric.Value = JUST_FOR_DEFAULTS;
            Manuver_Params_Turn_On_Led_ComboBox.SelectedIndex = 4;
            Manuver_Params_Turn_On_Buzzer_ComboBox.SelectedIndex = 4;
            Manuver_Total_Percent_Numeric_Up_Down.Value = DEFAULT_PERCENT;
            
            //Update new values for the different situations
            switch (CURRENT_SELECTED_NODE)
            {
                // Accelerate's levels equal those of the default case; it differs only in its time
                // to report.
                case ((int)MANEUVER_TYPE.ACCELERATE):
                    {
                        // Only Accelerate gets a non-zero time to report (3500); every
                        // other maneuver keeps 0 from above.
                        Manuver_Params_Time_To_Report_Numeric.Value = DEFAULT_TIME_TO_REPORT;
                        Manuver_First_Level_G_Numeric_Up_Down.Value = JUST_FOR_DEFAULTS;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_17;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_33;

                        break;
                    }
                case ((int)MANEUVER_TYPE.BRAKING):
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = G_VALUE_6;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_22;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_33;

                        break;
                    }
                // Left and right turn get identical levels.
                case ((int)MANEUVER_TYPE.LEFT_TURN):
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = JUST_FOR_DEFAULTS;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_27;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_33;

                        break;
                    }
                case ((int)MANEUVER_TYPE.RIGHT_TURN):
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = JUST_FOR_DEFAULTS;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_27;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_33;

                        break;
                    }
                case ((int)MANEUVER_TYPE.TRAFFIC_CIRCLE):
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = JUST_FOR_DEFAULTS;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_22;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_28;

                        break;
                    }
                // Lane change is the only case that changes the percent, from 10 to 20.
                case ((int)MANEUVER_TYPE.LANE_CHANGE):
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = G_VALUE_6;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_11;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_17;
                        Manuver_Total_Percent_Numeric_Up_Down.Value = LANE_CHANGE_PERCENT;

                        break;
                    }
                // Maneuver types without their own case fall here and get the same levels as
                // Accelerate but keep a time to report of 0.
                default:
                    {
                        Manuver_First_Level_G_Numeric_Up_Down.Value = JUST_FOR_DEFAULTS;
                        Manuver_Second_Level_G_Numeric_Up_Down.Value = G_VALUE_17;
                        Manuver_Third_Level_G_Numeric_Up_Down.Value = G_VALUE_33;

                        break;
                    }
            }                                   
        }        
    }
}
