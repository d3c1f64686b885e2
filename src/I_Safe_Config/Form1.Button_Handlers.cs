using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace I_Safe_Config
{
    partial class Form1
    {
        private void Save_Safety_Events_Button_Click(object sender, EventArgs e)
        {
            // Nothing happens, not even a message, when all five grids are empty.
            if ((Safety_Maneuvers_Events_Grid.RowCount > 0) || (Safety_Accident_Notifications_Grid.RowCount > 0) || (Safety_Drive_Status_Changed_Notifications_Grid.RowCount > 0) || (Safety_System_Too_Activated_Notifications_Grid.RowCount > 0) || (Safety_Wrong_Installation_Angle_Notifications_Grid.RowCount > 0))
            {
                try
                {
                    SaveFileDlg.Title = "Create Parameters Data Report Log file";
                    SaveFileDlg.DefaultExt = "Csv";
                    SaveFileDlg.FileName = "*.Csv";
                    SaveFileDlg.Filter = "Parameters Data Report Log file(*.Csv)|*.Csv";
                    if (SaveFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // StreamWriter(path) replaces an existing file of that name rather than
                        // appending to it.
                        StreamWriter History_File_Writer = new StreamWriter(SaveFileDlg.FileName);
                        History_File_Writer.AutoFlush = true;
                        History_File_Writer.BaseStream.Position = 0;
                        if (Safety_Maneuvers_Events_Grid.RowCount > 0)
                        {
                            History_File_Writer.WriteLine("Type,Description,Level,Time(Msec),X Strongest,Y Strongest,Z Strongest,Date&Time,GPS Tail");
                            foreach (DataGridViewRow row in Safety_Maneuvers_Events_Grid.Rows)
                            {
                                History_File_Writer.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value + "," + row.Cells[3].Value + "," + row.Cells[4].Value + "," + row.Cells[5].Value + "," + row.Cells[6].Value + "," + row.Cells[7].Value + "," + row.Cells[8].Value);
                            }
                        }

                        if (Safety_Accident_Notifications_Grid.RowCount > 0)
                        {
                            // Writes two spaces, a newline, then the line ending, which leaves a
                            // blank-looking line between sections. Each section has its own header
                            // and column count, so the file holds several tables, not one.
                            History_File_Writer.WriteLine("  \n");
                            History_File_Writer.WriteLine("Accident Event Type,X Strongest,Y Strongest,Z Strongest,Accident Direction,Ignition State,Date&Time");
                            foreach (DataGridViewRow row in Safety_Accident_Notifications_Grid.Rows)
                            {
                                History_File_Writer.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value + "," + row.Cells[3].Value + "," + row.Cells[4].Value + "," + row.Cells[5].Value + "," + row.Cells[6].Value);
                            }
                        }

                        if (Safety_Drive_Status_Changed_Notifications_Grid.RowCount > 0)
                        {
                            History_File_Writer.WriteLine("  \n");
                            History_File_Writer.WriteLine("New Drive Status,Total Maneuvers In Aggressive Level,Total Maneuvers In Dangerous Level,Total Maneuvers Occures In All Levels,Date&Time");
                            foreach (DataGridViewRow row in Safety_Drive_Status_Changed_Notifications_Grid.Rows)
                            {
                                History_File_Writer.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value + "," + row.Cells[3].Value + "," + row.Cells[4].Value);
                            }

                        }
                        if (Safety_System_Too_Activated_Notifications_Grid.RowCount > 0)
                        {
                            History_File_Writer.WriteLine("  \n");
                            History_File_Writer.WriteLine("Total Events Occures In Specific Time,Total Time Events Occures,Date&Time");
                            foreach (DataGridViewRow row in Safety_System_Too_Activated_Notifications_Grid.Rows)
                            {
                                History_File_Writer.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value);
                            }

                        }

                        if (Safety_Wrong_Installation_Angle_Notifications_Grid.RowCount > 0)
                        {
                            History_File_Writer.WriteLine("  \n");
                            History_File_Writer.WriteLine("Val#1,Val#2,Val#3,Val#4,Val#5,Average Val,Date&Time");
                            foreach (DataGridViewRow row in Safety_Wrong_Installation_Angle_Notifications_Grid.Rows)
                            {
                                History_File_Writer.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value + "," + row.Cells[3].Value + "," + row.Cells[4].Value + "," + row.Cells[5].Value + "," + row.Cells[6].Value);
                            }

                        }
                        History_File_Writer.Close();

                        MessageBox.Show("Successfuly Finish To Save Safety Events History.", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {

                    // Any failure ends here, including one while opening the file. Lines already
                    // written stay in the file because AutoFlush is on.
                    MessageBox.Show("Have Error Can't Save Safety Events History.", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }


        }

        private void Open_Version_File_Button_Click(object sender, EventArgs e)
        {

            OpenAFileDlg.Title = "Open Version Upgrad File";
            OpenAFileDlg.DefaultExt = "ncr";
            OpenAFileDlg.Filter = "Version Upgrad File(*.ini)|*.ini|Encrypted Version Upgrad File (*.ncr)|*.ncr";

            OpenAFileDlg.FileName = "*.ncr";
            // FilterIndex is 1-based, so this preselects the first filter, .ini.
            OpenAFileDlg.FilterIndex = 1;
            if (OpenAFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The list and section are cleared before loading, so a file that fails validation
                // leaves no section from the previous file.
                Version_Id_Combo_Box.Items.Clear();
                Vesrion_Upgrade_Section_Name = "";
                Vesrion_Upgrade_File_Name = OpenAFileDlg.FileName;
                if (VERSION_UPGRADE != null)
                    VERSION_UPGRADE = null;
                VERSION_UPGRADE = new IniFile.Version_Upgrade_Manager(Vesrion_Upgrade_File_Name);
                if (VERSION_UPGRADE.Is_File_Valid == true)
                {

                    List<string> Sections = VERSION_UPGRADE.Get_Sections_Names_List();
                    if ((Sections != null) && (Sections.Count > 0))
                    {
                        for (int Index = 0; Index < Sections.Count; Index++)
                            Version_Id_Combo_Box.Items.Add(Sections[Index]);
                        if (Version_Id_Combo_Box.Items.Count > 0)
                        {
                            Version_Id_Combo_Box.SelectedIndex = 0;
                            // The section name is taken from the combo text once the first entry
                            // is selected.
                            Vesrion_Upgrade_Section_Name = Version_Id_Combo_Box.Text;
                        }
                    }
                }
                else
                    MessageBox.Show("Have Error ,Invalid Version Upgrade File", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void On_Open_Settings_File_Button_Click(object sender, EventArgs e)
        {
            OpenAFileDlg.Title = "Open Settings File";
            OpenAFileDlg.DefaultExt = "INI";
            OpenAFileDlg.Filter = "Settings File(*.Ini)|*.Ini";
            OpenAFileDlg.FilterIndex = 1;
            OpenAFileDlg.FileName = "*.Ini";
            if (OpenAFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int Result = 0;

                    OpenFileName = OpenAFileDlg.FileName;
                    SaveFileName = OpenAFileDlg.FileName;
                    // Result is the number of errors. The GUI is refreshed below even when it is
                    // nonzero, so partly loaded values still show.
                    Result = new IniFile.APPLICATION_SETTINGS().Load_Application_Settings(ref All_Settings_Var, OpenFileName);
                    Update_Gui_With_Global_params();
                    Update_Gui_With_Off_Road_params();
                    // Called with a null sender and null args to redraw the accident and maneuver
                    // panels for the current selection, so both handlers must accept nulls.
                    Accident_Types_Tree_View_AfterSelect(null, null);
                    Maneuver_Parameters_TreeView_After_Select(null, null);
                    this.Update();
                    this.Refresh();
                    if (Result == 0)
                    {
                        int Ver_Major = 2;
                        int Ver_Minor = 1;
                        int Ver_Build = 0;
                        // Update Applicaton Name
                        this.Text = "Super Safety Monitor Version: " + Ver_Major.ToString() + "." + Ver_Minor.ToString("00") + "." + Ver_Build.ToString("000") + "    Current Settings File ==> " + OpenFileName;
                        MessageBox.Show("Successfuly Finish To Load Settings.", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Load Settings From File With " + Result + " Errors", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                catch (Exception)
                {

                    MessageBox.Show(" Have Error In File Can't Load Settings.", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void On_Open_Accelerometer_Data_File_Button_Click(object sender, EventArgs e)
        {
            Data_Types.Accelerometer_Data current_Data;
            Data_Types.GPS_Data GPS_Data;
            Data_Types.Manuver_Report_Data Report_Data;
            int Data_Record_Count = 0;
            string[] values;

            OpenAFileDlg.Title = "Load Accelerometer Data file(Accident Or Record)";
            OpenAFileDlg.DefaultExt = "ACC";
            OpenAFileDlg.Filter = "Accelerometer Data file(*.ACC)|*.acc;*.Acc";
            OpenAFileDlg.FileName = "*.acc";
            OpenAFileDlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            if (OpenAFileDlg.ShowDialog() == DialogResult.OK)
            {
                System.IO.StreamReader Acc_File_Reader = new System.IO.StreamReader(OpenAFileDlg.FileName);
                Acc_File_Reader.BaseStream.Position = 0;
                Data_Record_Count = 0;
                // Earlier viewer data is cleared first, so the file's data is not mixed with what
                // was on screen.
                Viewer_Mode_Object_Data_List.Clear();
                Clear_Button_Click(null, null);
                while (!Acc_File_Reader.EndOfStream)
                {
                    try
                    {
                        // Fields are separated by '#': "1#10#-5#3#1000" gives time 10, X -5, Y 3,
                        // Z 1000.
                        values = Acc_File_Reader.ReadLine().Trim().Split(new char[] { '#' });
                        if (values.Length > 0)
                        {
                            // Type 1 needs type, time, X, Y and Z (five fields), and type 2 adds
                            // three magnetometer values (eight). && binds tighter than ||, so each
                            // length check applies only to its own type.
                            if ((((values[0] == "1") && (values.Length >= 5) || ((values[0] == "2") && (values.Length >= 8)))))
                            {
                                current_Data = new Data_Types.Accelerometer_Data();
                                // Convert.ToInt16 throws on text that is not a number or lies
                                // outside -32768..32767. The catch below then drops just that
                                // line.
                                current_Data.Sample_Time = Convert.ToInt16(values[1]);
                                current_Data.X = Convert.ToInt16(values[2]);
                                current_Data.Y = Convert.ToInt16(values[3]);
                                current_Data.Z = Convert.ToInt16(values[4]);
                                if (values[0] == "2")
                                {
                                    current_Data.mX = Convert.ToInt16(values[5]);
                                    current_Data.mY = Convert.ToInt16(values[6]);
                                    current_Data.mZ = Convert.ToInt16(values[7]);
                                    current_Data.Have_Also_Magnometer_value = true;
                                }
                                // Only types 1 and 2 are counted. A file holding only GPS or
                                // notification lines is reported invalid even though those lines
                                // were already shown.
                                Data_Record_Count = Data_Record_Count + 1;
                                Set_Accelerometer_Values_On_GUI(current_Data, 2);

                            }
                            else if (values[0] == "3")
                            {
                                // Get Here CPSGPS data
                                if (values.Length >= 11)
                                {
                                    // GPS fields are kept as text, unparsed, so no value in them
                                    // can make the line fail.
                                    GPS_Data = new Data_Types.GPS_Data();
                                    GPS_Data.Speed = values[1];
                                    GPS_Data.Year = values[2];
                                    GPS_Data.Month = values[3];
                                    GPS_Data.Day = values[4];
                                    GPS_Data.Hour = values[5];
                                    GPS_Data.Minute = values[6];
                                    GPS_Data.Second = values[7];
                                    GPS_Data.Heading = values[8];
                                    GPS_Data.Latitude = values[9];
                                    GPS_Data.Longitude = values[10];
                                    Set_GPS_Values_On_GUI(GPS_Data, 2);
                                }
                            }
                            else if (values[0] == "4")
                            {
                                // Parse Notification
                                Report_Data = new Data_Types.Manuver_Report_Data();
                                // Type 4 has no length check. A line with fewer than five fields
                                // throws here and is skipped by the catch.
                                Report_Data.Manuver_Type = Convert.ToByte(values[1]);
                                Report_Data.Manuver_Level = Convert.ToByte(values[2]);
                                Report_Data.Manuver_Description = values[3];
                                Report_Data.Manuver_Sound_File_Path = values[4];
                                Set_Maneuver_Report_Values_On_GUI(Report_Data, 2);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                Acc_File_Reader.Close();
                if (Data_Record_Count > 0)
                {
                    Show_Or_Hide_Viewers_ScrollBars(true);
                    MessageBox.Show("Successfully Finish To Load Accelerometer File", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                    MessageBox.Show("Have Error ,Invalid Accelerometer Data File", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void On_Connect_Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (App_Working_Mode_CombBox.SelectedIndex == (int)GLOBALS.eAPPLICATION_WORKING_MODE.CONFIGURATION_MODE)
                {
                    // The port is opened only if closed, so a second Connect does not fail on an
                    // already open port.
                    if (!PortConection.IsOpen)                         // If Port Are not Open Open Com port
                        PortConection.Open();
                    CommunicationTimer.Start();
                    Reset_Communication_Variabels();
                    // Reset runs before the command is queued, and the timer tick does the actual
                    // sending.
                    Commands_List.Add(Message_Builder.Prepare_Get_Version_Command(Send_Data_Binary_CheckBox.Checked, 35));
                    Set_Button_States(true);
                    ENET3.Is_USB_Communication = Connect_To_USB_CheckBox.Checked;
                }
                else
                {
                    if (!Start_Or_Stop_Viewer_Application(true))
                        MessageBox.Show("Cant Start Viewer Have Error!", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as the port failing to open, leads to a disconnect.
                MessageBox.Show(ex.Message, "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Do_Disconnect_Operations();
            }
        }

        private void On_Disconnect_Button_Click(object sender, EventArgs e)
        {
            // In viewer mode nothing is closed here; only a flag is set.
            if (App_Working_Mode_CombBox.SelectedIndex == (int)GLOBALS.eAPPLICATION_WORKING_MODE.CONFIGURATION_MODE)
                Do_Disconnect_Operations();
            else
                // In Viewer Mode
                Viewer_Mode_User_Click_On_Disconnect_Button = true;
        }
        private void Load_Specific_Maneuver_Settings_Button_Click(object sender, EventArgs e)
        {
            // Every request below follows the same order: reset the exchange state, queue one
            // command, lock the buttons. Set_Button_States(false) unlocks them when the batch
            // completes or an error reply arrives.
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Maneuver_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, CURRENT_SELECTED_NODE));
            Set_Button_States(true);
        }
        private void Load_All_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_All_Device_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Load_Global_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Global_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Load_Device_Angle_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Unit_Angle_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Load_Accident_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Accident_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, 0xFFFF));
            Set_Button_States(true);
        }
        private void Load_Off_Road_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Off_Road_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Set_Settings_To_Defaults_Button_Click(object sender, EventArgs e)
        {
            // Only Yes goes ahead.
            if (MessageBox.Show("Are you sure That You Want To Set All Device Settings To There Defaults Values ? ", "Super Safety Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Reset_Communication_Variabels();
                Commands_List.Add(Message_Builder.Prepare_Get_Set_Device_Settings_To_Defaults_Command(Send_Data_Binary_CheckBox.Checked, 35));
                Set_Button_States(true);
            }
        }
        private void Do_Reset_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Get_Do_Reset_To_Device_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Reset_Old_Unit_Angles_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Clear_Installation_Angle_Command(Send_Data_Binary_CheckBox.Checked, 35));
            Set_Button_States(true);
        }
        private void Load_Accident_Data_Button_Click(object sender, EventArgs e)
        {
            SaveFileDlg.Title = "Create Accelerometer Data file";
            SaveFileDlg.DefaultExt = "acc";
            SaveFileDlg.FileName = "*.Acc";
            SaveFileDlg.Filter = "accident file(*.Acc)|*.Acc";

            // Any dialog result except Cancel goes ahead. The dialog only picks the path; nothing
            // is written here.
            if (SaveFileDlg.ShowDialog() != DialogResult.Cancel)
            {
                AccidentFileName = SaveFileDlg.FileName;
                Reset_Communication_Variabels();
                Commands_List.Add(Message_Builder.Prepare_Get_Accident_Data_Command(Send_Data_Binary_CheckBox.Checked, 35));
                Set_Button_States(true);
            }
        }
        private void Delete_Accident_Data_Button_Click(object sender, EventArgs e)
        {
            // Only Yes goes ahead.
            if (MessageBox.Show("Are You Sure That You Want To Erase Accident Data From Device ?", "Super Safety Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Reset_Communication_Variabels();
                Commands_List.Add(Message_Builder.Prepare_Clear_Accident_Data_Command(Send_Data_Binary_CheckBox.Checked, 35));
                Set_Button_States(true);
            }
        }

        private void Send_Only_Global_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Set_Global_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, All_Settings_Var));
            Set_Button_States(true);
        }
        private void Send_Only_Accident_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Set_Accident_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, 0xFF, All_Settings_Var));
            Set_Button_States(true);
        }
        private void Send_Only_Off_Road_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Set_Off_Road_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, All_Settings_Var));
            Set_Button_States(true);
        }
        private void Send_Only_Specific_Maneuver_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Set_Maneuver_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, CURRENT_SELECTED_NODE, All_Settings_Var));
            Set_Button_States(true);
        }
        private void Send_All_Device_Settings_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            Commands_List.Add(Message_Builder.Prepare_Set_All_Settings_Command(Send_Data_Binary_CheckBox.Checked, 35, All_Settings_Var));
            Set_Button_States(true);
        }
        private void Start_Burn_Button_Click(object sender, EventArgs e)
        {

            // An invalid upgrade file still sets the file name but leaves the section empty, so
            // the section check is what stops a burn from such a file.
            if ((Vesrion_Upgrade_File_Name != null) && (Vesrion_Upgrade_File_Name != ""))
            {
                if ((Vesrion_Upgrade_Section_Name != null) && (Vesrion_Upgrade_Section_Name != ""))
                {
                    Reset_Communication_Variabels();
                    // Send Command To Device
                    if (ENET3.Send_Command_To_Comm(PortConection, Message_Builder.Prepare_Get_Start_Version_Upgrade_Command(Send_Data_Binary_CheckBox.Checked, 35).Command_Data, Star_Link_Type_Combo.SelectedIndex == (int)GLOBALS.STAR_LINK_TYPE.ZALTAZO))
                    {
                        // The link is switched to the upgrade protocol only after a successful
                        // send. On failure nothing changes and no message is shown.
                        ENET3.Do_Init();
                        ENET3.Process_Version_Upgrade_Protocol = true;
                        // From here on, the timer tick routes every received frame to the upgrade
                        // handler instead of the command queue.
                        Send_Version_Upgrade_Command = true;
                    }
                }
                else
                    MessageBox.Show("You must choose Relevant version from a file", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("You must choose version upgrade file", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        private void ComComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SerialPort.PortName cannot be set while the port is open, so it is closed first.
                // It stays closed until the next Connect.
                if (PortConection.IsOpen)                       // If Port Are  Open Close it
                    PortConection.Close();
                PortConection.PortName = ComComboBox.Text;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void On_About_Button_Click(object sender, EventArgs e)
        {
            string msg = "";
            msg = msg + "            " + "Super Safety Monitor Application" + "            " + "\n";
            msg = msg + "                                                                              " + "\n";
            int Ver_Major = 2;
            msg = msg + "            " + "Major Version Number :  " + Ver_Major.ToString() + "\n";
            msg = msg + "                                                                              " + "\n";
            int Ver_Minor = 1;
            msg = msg + "            " + "Minor Version Number :  " + Ver_Minor.ToString("00") + "\n";
            msg = msg + "                                                                              " + "\n";
            int Ver_Build = 0;
            msg = msg + "            " + "Build Version Number :  " + Ver_Build.ToString("00") + "\n";
            msg = msg + "                                                                              " + "\n";
            msg = msg + "            " + "Copyright (c) VELRADOR Electronic Systems,2015                    " + "\n";
            msg = msg + "                                                                              " + "\n";
            msg = msg + "            " + "http://www.velrador.example" + "\n";
            MessageBox.Show(msg, "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each activity timer counts down once per tick. The LED stays lit while the timer is
        /// nonzero, turns gray on the tick it reaches zero, and is left alone after that.
        /// </summary>
        private void Process_Leds()
        {
            if (Module1.l_RX_Led_Activity_Timer != 0)
            {
                if (Module1.l_RX_Led_Activity_Timer != 0)
                    Module1.l_RX_Led_Activity_Timer = (byte)(Module1.l_RX_Led_Activity_Timer - 1);
                if (Module1.l_RX_Led_Activity_Timer != 0)
                    Led_RX.BackColor = Color.LimeGreen;
                else
                    Led_RX.BackColor = Color.Gray;
            }
            if (Module1.l_TX_Led_Activity_Timer != 0)
            {
                if (Module1.l_TX_Led_Activity_Timer != 0)
                    Module1.l_TX_Led_Activity_Timer = (byte)(Module1.l_TX_Led_Activity_Timer - 1);
                if (Module1.l_TX_Led_Activity_Timer != 0)
                    Led_TX.BackColor = Color.Red;
                else
                    Led_TX.BackColor = Color.Gray;
            }

        }
        private void CommunicationTimer_Tick(object sender, EventArgs e)
        {
            // The mode is read from the combo on every tick, so changing it while the timer runs
            // switches the handler at once.
            if (App_Working_Mode_CombBox.SelectedIndex == (int)GLOBALS.eAPPLICATION_WORKING_MODE.CONFIGURATION_MODE)
                Process_Communication_With_Configuration_Application();
            else
                Process_Communication_With_Viewer_Application();
        }
        private void Process_Communication_With_Configuration_Application()
        {

            Process_Leds();
            ENET3.Time_Intterupt();
            // While an upgrade runs, the command queue is neither sent nor timed, and every
            // received frame goes to the upgrade handler.
            if (Send_Version_Upgrade_Command)
            {
                if (ENET3.Read_Data_From_Comm(PortConection))
                {
                    Process_Recieved_Version_Upgrade_Message();
                }
            }
            else
            {
                if ((Commands_List != null) && (Commands_List.Count > 0))
                {
                    // Ticks left before the current command is sent again; 0 means send on this
                    // tick.
                    if (Send_Command_Timeout_Timer > 0)
                        Send_Command_Timeout_Timer--;
                    if (Send_Command_Timeout_Timer == 0)
                    {
                        // Counting from zero, this allows four sends of the same command, 300
                        // ticks apart. When the fifth timeout finds the count at 4, the exchange
                        // is abandoned after about 1200 ticks.
                        if (Send_Command_Total_Retries <= 3)
                        {
                            ENET3.Send_Command_To_Comm(PortConection, Commands_List[Commands_List_Position].Command_Data, Star_Link_Type_Combo.SelectedIndex == (int)GLOBALS.STAR_LINK_TYPE.ZALTAZO);
                            Send_Command_Timeout_Timer = 300;
                            Send_Command_Total_Retries++;
                        }
                        else
                        {
                            Reset_Communication_Variabels();
                            MessageBox.Show("No Respone From Unit Please Try To Reconnect", "CAN Engine Config Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            On_Disconnect_Button_Click(null, null);
                            // Return so nothing is read or processed after disconnecting.
                            return;
                        }

                    }
                }

                if (ENET3.Read_Data_From_Comm(PortConection))
                {
                    GLOBALS.Process_Message_Result Result = Process_Recieved_Message(ENET3.Incoming_Data_Buffer);
                    switch (Result.Message_Result)
                    {
                        // 1 and 2 mean the current command was answered, and 2 also gets an ACK
                        // back. A code other than 1, 2, 4 or 5 changes nothing here except the
                        // Do_Init below.
                        case 1:
                        case 2:
                            // Only the ACK send is under this if. The braced block below runs for
                            // both 1 and 2.
                            if (Result.Message_Result == 2)
                                ENET3.Send_ACK_Or_NCK(PortConection, true); 
                            {
                                Commands_List_Position++;
                                // Past the last queued command, so the whole batch is done. The
                                // buttons come back, and the result text is shown only if it is
                                // not empty.
                                if (Commands_List_Position >= Commands_List.Count)
                                {
                                    Reset_Communication_Variabels();
                                    Set_Button_States(false);
                                    if (Result.Text_Result != "")
                                        MessageBox.Show(Result.Text_Result, "CAN Engine Config", MessageBoxButtons.OK, Result.Icon_To_Show_On_Result_MessageBox);
                                }
                                else
                                {
                                    // Position is below Count here, so the value stays in 0..99
                                    // and rounds down: 3 of 4 done gives 75, and 1 of 3 gives 33.
                                    int Percents = (Commands_List_Position * 100) / Commands_List.Count;
                                    Status_Label.Text = Percents + " % ";
                                    Progress_Status_Bar.Value = Percents;
                                    // Zeroing both sends the next command on the very next tick,
                                    // with a fresh retry count.
                                    Send_Command_Timeout_Timer = 0;
                                    Send_Command_Total_Retries = 0;
                                    break;
                                }
                            }
                            break;

                        // 4 and 5 end the batch with an error, and 5 also sends an ACK first.
                        case 4:
                        case 5:
                            if (Result.Message_Result == 5)
                                ENET3.Send_ACK_Or_NCK(PortConection, true);
                            Reset_Communication_Variabels();
                            Set_Button_States(false);
                            MessageBox.Show(Result.Text_Result, "CAN Engine Config Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // Runs after every received message, whatever its result code.
                    ENET3.Do_Init();
                }
            }
        }

    }
}
