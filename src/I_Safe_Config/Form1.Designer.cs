using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Viewer;

namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            components = new Container();

            MainMenu = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            MenuOpen = new ToolStripMenuItem();
            Open_Settings_File_Menu_Item = new ToolStripMenuItem();
            Open_Accident_File_Menu_Item = new ToolStripMenuItem();
            MenuOpenEventsLogFile = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            MenuSave = new ToolStripMenuItem();
            MenuSaveAs = new ToolStripMenuItem();
            MenuCreateCommands = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            MenuExit = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            MenuAbout = new ToolStripMenuItem();
            Menu_Load_Angle = new ToolStripMenuItem();
            TabControl = new TabControl();
            Global_Settings_Page = new TabPage();
            groupBox8 = new GroupBox();
            label36 = new Label();
            Check_Accident_Ignition_Off_Delay_Time_Numeric = new NumericUpDown();
            label34 = new Label();
            label27 = new Label();
            label32 = new Label();
            Acceleration_Histograms_Time_Interval_Numeric = new NumericUpDown();
            Send_Data_Binary_CheckBox = new CheckBox();
            label6 = new Label();
            label2 = new Label();
            Parameters_Version_Numeric = new NumericUpDown();
            Speed_Third_Level_Numeric = new NumericUpDown();
            Speed_Second_Level_Numeric = new NumericUpDown();
            Wide_Turn_Time_Numeric = new NumericUpDown();
            label74 = new Label();
            GPS_Tail_Length_Numeric = new NumericUpDown();
            label54 = new Label();
            Minimal_Time_For_Rolling_Car_Numeric = new NumericUpDown();
            label10 = new Label();
            label3 = new Label();
            label4 = new Label();
            label1 = new Label();
            Car_Gear_Type_ComboBox = new ComboBox();
            label14 = new Label();
            label13 = new Label();
            label16 = new Label();
            Road_Side_ComboBox = new ComboBox();
            label26 = new Label();
            label15 = new Label();
            Summery_Speeds_GroupBox = new GroupBox();
            label59 = new Label();
            label57 = new Label();
            Summery_Speed_Third_Level_Numeric = new NumericUpDown();
            label58 = new Label();
            Summery_Speed_Second_Level_Numeric = new NumericUpDown();
            label60 = new Label();
            groupBox5 = new GroupBox();
            Start_Burn_Button = new Button();
            label5 = new Label();
            Version_Id_Combo_Box = new ComboBox();
            Open_Version_File_Button = new Button();
            Load_Only_Global_Params_Button = new Button();
            groupBox6 = new GroupBox();
            Reset_Old_Unit_Angles_Button = new Button();
            Installation_Angle_Minimal_Value_Label = new Label();
            Installation_Angle_Minimal_Value_Numeric = new NumericUpDown();
            label41 = new Label();
            Installation_Angle_Debounce_Time_Numeric = new NumericUpDown();
            label43 = new Label();
            groupBox2 = new GroupBox();
            label11 = new Label();
            label35 = new Label();
            label33 = new Label();
            System_Too_Active_Total_Manuvers_Numeric = new NumericUpDown();
            System_Too_Active_Total_Time_Numeric = new NumericUpDown();
            Send_Only_Global_Params_Button = new Button();
            groupBox3 = new GroupBox();
            Send_BlackBox_Not_Empty_Event_CheckBox = new CheckBox();
            label8 = new Label();
            label7 = new Label();
            Turn_On_Red_Led_Numeric = new NumericUpDown();
            Turn_On_Yellow_Led_Numeric = new NumericUpDown();
            Send_Event_Drive_Status_Changed_To_Dangerous_CheckBox = new CheckBox();
            Send_Event_Drive_Status_Changed_To_Aggrresive_CheckBox = new CheckBox();
            Activate_Notification_In_External_Device_CheckBox = new CheckBox();
            Show_Ride_Status_Led_CheckBox = new CheckBox();
            Led_Notification_Active_CheckBox = new CheckBox();
            Buzzer_Notification_Active_CheckBox = new CheckBox();
            Driver_Led_Last_3_Trip_Notification_CheckBox = new CheckBox();
            label75 = new Label();
            label72 = new Label();
            Maneuver_Settings_Page = new TabPage();
            splitContainer1 = new SplitContainer();
            Maneuvers_Types_Tree_View = new TreeView();
            Manuver_Params_Panel = new Panel();
            label18 = new Label();
            label12 = new Label();
            Manuver_Params_Time_To_Report_Numeric = new NumericUpDown();
            Manuver_Params_Ignoring_Time_Numeric = new NumericUpDown();
            Manuver_Total_Percent_Label = new Label();
            Manuver_Total_Percent_Numeric_Up_Down = new NumericUpDown();
            label48 = new Label();
            Manuver_Third_Level_G_Label = new Label();
            Manuver_Third_Level_G_Numeric_Up_Down = new NumericUpDown();
            Manuver_Second_Level_G_Label = new Label();
            Manuver_Second_Level_G_Numeric_Up_Down = new NumericUpDown();
            Manuver_First_Level_G_Label = new Label();
            Manuver_First_Level_G_Numeric_Up_Down = new NumericUpDown();
            label31 = new Label();
            label30 = new Label();
            label29 = new Label();
            Load_Only_Manuver_Params_Button = new Button();
            Send_Only_Manuver_Params_Button = new Button();
            ManuverTypeLabel = new Label();
            label25 = new Label();
            Manuver_Params_Turn_On_Buzzer_ComboBox = new ComboBox();
            label24 = new Label();
            Manuver_Params_Turn_On_Led_ComboBox = new ComboBox();
            label23 = new Label();
            Manuver_Params_Report_Type_ComboBox = new ComboBox();
            label22 = new Label();
            label21 = new Label();
            Manuver_Params_Levels_To_Report_ComboBox = new ComboBox();
            label20 = new Label();
            Manuver_Params_Active_CheckBox = new CheckBox();
            Accident_Settings_Page = new TabPage();
            splitContainer2 = new SplitContainer();
            Accident_Types_Tree_View = new TreeView();
            panel1 = new Panel();
            groupBox11 = new GroupBox();
            Accident_Minimal_Time_Numeric = new NumericUpDown();
            label37 = new Label();
            label53 = new Label();
            groupBox10 = new GroupBox();
            Data_To_Save_After_Accident_Numeric = new NumericUpDown();
            label68 = new Label();
            Data_To_Save_Before_Accident_Numeric = new NumericUpDown();
            label67 = new Label();
            label66 = new Label();
            label61 = new Label();
            groupBox9 = new GroupBox();
            groupBox14 = new GroupBox();
            label78 = new Label();
            Accident_Neg_Trigger_On_Z_Result_Label = new Label();
            Accident_Neg_Trigger_On_Z_Numeric = new NumericUpDown();
            label80 = new Label();
            Accident_Pos_Trigger_On_Z_Result_Label = new Label();
            Accident_Pos_Trigger_On_Z_Numeric = new NumericUpDown();
            groupBox13 = new GroupBox();
            label9 = new Label();
            Accident_Neg_Trigger_On_Y_Result_Label = new Label();
            Accident_Neg_Trigger_On_Y_Numeric = new NumericUpDown();
            label17 = new Label();
            Accident_Pos_Trigger_On_Y_Result_Label = new Label();
            Accident_Pos_Trigger_On_Y_Numeric = new NumericUpDown();
            groupBox12 = new GroupBox();
            label76 = new Label();
            Accident_Neg_Trigger_On_X_Result_Label = new Label();
            Accident_Neg_Trigger_On_X_Numeric = new NumericUpDown();
            label19 = new Label();
            Accident_Pos_Trigger_On_X_Result_Label = new Label();
            Accident_Pos_Trigger_On_X_Numeric = new NumericUpDown();
            groupBox1 = new GroupBox();
            Accident_Time_To_Check_Speed_Numeric = new NumericUpDown();
            Accident_Time_To_Check_Speed_Result_Label = new Label();
            Accident_Active_CheckBox = new CheckBox();
            Accident_Turn_On_Led_CheckBox = new CheckBox();
            Accident_Turn_On_Buzzer_CheckBox = new CheckBox();
            Accident_Report_Type_ComboBox = new ComboBox();
            label28 = new Label();
            Accident_Speed_Level_Numeric = new NumericUpDown();
            label73 = new Label();
            label71 = new Label();
            label70 = new Label();
            Load_Accident_Parameters_Only_Button = new Button();
            Send_Accident_Parameters_Only_Button = new Button();
            Accident_Type_Label = new Label();
            Off_Road_Settings_Page = new TabPage();
            groupBox4 = new GroupBox();
            Off_Road_Calculate_Logic_ComboBox = new ComboBox();
            Off_Road_Minimal_Percent_For_Valid_Level_Numeric = new NumericUpDown();
            label89 = new Label();
            label91 = new Label();
            label51 = new Label();
            label88 = new Label();
            Off_Road_Turn_On_Led_ComboBox = new ComboBox();
            label52 = new Label();
            label87 = new Label();
            Off_Road_Total_Sum_Level_3_Numeric = new NumericUpDown();
            label90 = new Label();
            Off_Road_Total_Sum_Level_1_Numeric = new NumericUpDown();
            label85 = new Label();
            Off_Road_Total_Sum_Level_2_Numeric = new NumericUpDown();
            Off_Road_Turn_On_Buzzer_ComboBox = new ComboBox();
            Off_Road_Active_Check_Box = new CheckBox();
            Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down = new NumericUpDown();
            label82 = new Label();
            label92 = new Label();
            Off_Road_Levels_To_Report_ComboBox = new ComboBox();
            label86 = new Label();
            label93 = new Label();
            label50 = new Label();
            label84 = new Label();
            label83 = new Label();
            label94 = new Label();
            Off_Road_Report_Manuver_While_Driving_Check_Box = new CheckBox();
            Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down = new NumericUpDown();
            Load_Off_Road_Params_Button = new Button();
            Send_Off_Road_Params_Button = new Button();
            Maneuver_Events_Page = new TabPage();
            View_Wrong_Installation_Events_CheckBox = new CheckBox();
            View_System_Activation_Events_CheckBox = new CheckBox();
            View_Drive_Status_Events_CheckBox = new CheckBox();
            View_Accidents_Events_CheckBox = new CheckBox();
            View_Maneuvers_Events_CheckBox = new CheckBox();
            Safety_Wrong_Installation_GroupBox = new GroupBox();
            Safety_Wrong_Installation_Angle_Notifications_Grid = new DataGridView();
            dataGridViewTextBoxColumn29 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn30 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn31 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn32 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn33 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            Safety_System_Activation_GroupBox = new GroupBox();
            Safety_System_Too_Activated_Notifications_Grid = new DataGridView();
            dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn22 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            Safety_Drive_Status_GroupBox = new GroupBox();
            Safety_Drive_Status_Changed_Notifications_Grid = new DataGridView();
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            Safety_Accidents_GroupBox = new GroupBox();
            Safety_Accident_Notifications_Grid = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            Save_Safety_Events_Button = new Button();
            Clear_Safety_Events_Button = new Button();
            Safety_Maneuvers_GroupBox = new GroupBox();
            Safety_Maneuvers_Events_Grid = new DataGridView();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Last_Update_Time = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Accident_Viewer_Page = new TabPage();
            Maneuver_Result_Label = new Label();
            groupBox7 = new GroupBox();
            GPS_Longitude_TextBox = new TextBox();
            groupBox15 = new GroupBox();
            GPS_Latitude_TextBox = new TextBox();
            groupBox16 = new GroupBox();
            GPS_Time_TextBox = new TextBox();
            groupBox17 = new GroupBox();
            GPS_Heading_TextBox = new TextBox();
            groupBox18 = new GroupBox();
            GPS_Date_TextBox = new TextBox();
            groupBox19 = new GroupBox();
            GPS_Speed_TextBox = new TextBox();
            PosotivelabelX = new Label();
            Magnometer_View_Z = new ViewerControl();
            Magnometer_View_Y = new ViewerControl();
            Magnometer_View_X = new ViewerControl();
            Acceleration_View_Z = new ViewerControl();
            Acceleration_View_Y = new ViewerControl();
            Acceleration_View_X = new ViewerControl();
            NegativelabelX = new Label();
            Clear_Accident_Data_Button = new Button();
            Play_Accident_Button = new Button();
            OneAllcheckBox = new CheckBox();
            Play_Data_Speed_Numeric = new NumericUpDown();
            MsecLabelX = new Label();
            Burn_Percent_Label = new Label();
            ConnectButton = new Button();
            DisconnectButton = new Button();
            SendParamsButton = new Button();
            LoadParamsButton = new Button();
            SetDefaultsButton = new Button();
            ComComboBox = new ComboBox();
            PortConection = new System.IO.Ports.SerialPort(components);
            SaveFileDlg = new SaveFileDialog();
            OpenAFileDlg = new OpenFileDialog();
            CommunicationTimer = new Timer(components);
            Check_If_Port_Available_Timer = new Timer(components);
            toolTip1 = new ToolTip(components);
            Do_Reset_Button = new Button();
            Star_Link_Type_Combo = new ComboBox();
            Led_TX = new Panel();
            Led_RX = new Panel();
            Load_Accident_Data_Button = new Button();
            Delete_Accident_Data_Button = new Button();
            App_Working_Mode_CombBox = new ComboBox();
            Show_Accident_Timer = new Timer(components);
            Connect_To_USB_CheckBox = new CheckBox();
            statusStrip1 = new StatusStrip();
            Status_Label = new ToolStripStatusLabel();
            Progress_Status_Bar = new ToolStripProgressBar();
            Version_Status_Label = new ToolStripStatusLabel();
            Image_List = new ImageList(components);

            MainMenu.SuspendLayout();
            TabControl.SuspendLayout();
            Global_Settings_Page.SuspendLayout();
            groupBox8.SuspendLayout();
            ((ISupportInitialize)Check_Accident_Ignition_Off_Delay_Time_Numeric).BeginInit();
            ((ISupportInitialize)Acceleration_Histograms_Time_Interval_Numeric).BeginInit();
            ((ISupportInitialize)Parameters_Version_Numeric).BeginInit();
            ((ISupportInitialize)Speed_Third_Level_Numeric).BeginInit();
            ((ISupportInitialize)Speed_Second_Level_Numeric).BeginInit();
            ((ISupportInitialize)Wide_Turn_Time_Numeric).BeginInit();
            ((ISupportInitialize)GPS_Tail_Length_Numeric).BeginInit();
            ((ISupportInitialize)Minimal_Time_For_Rolling_Car_Numeric).BeginInit();
            Summery_Speeds_GroupBox.SuspendLayout();
            ((ISupportInitialize)Summery_Speed_Third_Level_Numeric).BeginInit();
            ((ISupportInitialize)Summery_Speed_Second_Level_Numeric).BeginInit();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            ((ISupportInitialize)Installation_Angle_Minimal_Value_Numeric).BeginInit();
            ((ISupportInitialize)Installation_Angle_Debounce_Time_Numeric).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)System_Too_Active_Total_Manuvers_Numeric).BeginInit();
            ((ISupportInitialize)System_Too_Active_Total_Time_Numeric).BeginInit();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)Turn_On_Red_Led_Numeric).BeginInit();
            ((ISupportInitialize)Turn_On_Yellow_Led_Numeric).BeginInit();
            Maneuver_Settings_Page.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            Manuver_Params_Panel.SuspendLayout();
            ((ISupportInitialize)Manuver_Params_Time_To_Report_Numeric).BeginInit();
            ((ISupportInitialize)Manuver_Params_Ignoring_Time_Numeric).BeginInit();
            ((ISupportInitialize)Manuver_Total_Percent_Numeric_Up_Down).BeginInit();
            ((ISupportInitialize)Manuver_Third_Level_G_Numeric_Up_Down).BeginInit();
            ((ISupportInitialize)Manuver_Second_Level_G_Numeric_Up_Down).BeginInit();
            ((ISupportInitialize)Manuver_First_Level_G_Numeric_Up_Down).BeginInit();
            Accident_Settings_Page.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox11.SuspendLayout();
            ((ISupportInitialize)Accident_Minimal_Time_Numeric).BeginInit();
            groupBox10.SuspendLayout();
            ((ISupportInitialize)Data_To_Save_After_Accident_Numeric).BeginInit();
            ((ISupportInitialize)Data_To_Save_Before_Accident_Numeric).BeginInit();
            groupBox9.SuspendLayout();
            groupBox14.SuspendLayout();
            ((ISupportInitialize)Accident_Neg_Trigger_On_Z_Numeric).BeginInit();
            ((ISupportInitialize)Accident_Pos_Trigger_On_Z_Numeric).BeginInit();
            groupBox13.SuspendLayout();
            ((ISupportInitialize)Accident_Neg_Trigger_On_Y_Numeric).BeginInit();
            ((ISupportInitialize)Accident_Pos_Trigger_On_Y_Numeric).BeginInit();
            groupBox12.SuspendLayout();
            ((ISupportInitialize)Accident_Neg_Trigger_On_X_Numeric).BeginInit();
            ((ISupportInitialize)Accident_Pos_Trigger_On_X_Numeric).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)Accident_Time_To_Check_Speed_Numeric).BeginInit();
            ((ISupportInitialize)Accident_Speed_Level_Numeric).BeginInit();
            Off_Road_Settings_Page.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)Off_Road_Minimal_Percent_For_Valid_Level_Numeric).BeginInit();
            ((ISupportInitialize)Off_Road_Total_Sum_Level_3_Numeric).BeginInit();
            ((ISupportInitialize)Off_Road_Total_Sum_Level_1_Numeric).BeginInit();
            ((ISupportInitialize)Off_Road_Total_Sum_Level_2_Numeric).BeginInit();
            ((ISupportInitialize)Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down).BeginInit();
            ((ISupportInitialize)Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down).BeginInit();
            Maneuver_Events_Page.SuspendLayout();
            Safety_Wrong_Installation_GroupBox.SuspendLayout();
            ((ISupportInitialize)Safety_Wrong_Installation_Angle_Notifications_Grid).BeginInit();
            Safety_System_Activation_GroupBox.SuspendLayout();
            ((ISupportInitialize)Safety_System_Too_Activated_Notifications_Grid).BeginInit();
            Safety_Drive_Status_GroupBox.SuspendLayout();
            ((ISupportInitialize)Safety_Drive_Status_Changed_Notifications_Grid).BeginInit();
            Safety_Accidents_GroupBox.SuspendLayout();
            ((ISupportInitialize)Safety_Accident_Notifications_Grid).BeginInit();
            Safety_Maneuvers_GroupBox.SuspendLayout();
            ((ISupportInitialize)Safety_Maneuvers_Events_Grid).BeginInit();
            Accident_Viewer_Page.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox18.SuspendLayout();
            groupBox19.SuspendLayout();
            ((ISupportInitialize)Play_Data_Speed_Numeric).BeginInit();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // MainMenu
            // 
            MainMenu.Items.AddRange(new ToolStripItem[] {fileToolStripMenuItem, helpToolStripMenuItem});
            MainMenu.Location = new Point(0, 0);
            MainMenu.Name = "MainMenu";
            MainMenu.Size = new Size(1367, 24);
            MainMenu.TabIndex = 0;
            MainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {MenuOpen, toolStripSeparator1, MenuSave, MenuSaveAs, MenuCreateCommands, toolStripSeparator2, MenuExit});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // MenuOpen
            // 
            MenuOpen.DropDownItems.AddRange(new ToolStripItem[] {Open_Settings_File_Menu_Item, Open_Accident_File_Menu_Item, MenuOpenEventsLogFile});
            MenuOpen.Name = "MenuOpen";
            MenuOpen.Size = new Size(228, 22);
            MenuOpen.Text = "Open";
            // 
            // Open_Settings_File_Menu_Item
            // 
            Open_Settings_File_Menu_Item.Name = "Open_Settings_File_Menu_Item";
            Open_Settings_File_Menu_Item.Size = new Size(197, 22);
            Open_Settings_File_Menu_Item.Text = "Settings file";
            Open_Settings_File_Menu_Item.Click += On_Open_Settings_File_Button_Click;
            // 
            // Open_Accident_File_Menu_Item
            // 
            Open_Accident_File_Menu_Item.Name = "Open_Accident_File_Menu_Item";
            Open_Accident_File_Menu_Item.Size = new Size(197, 22);
            Open_Accident_File_Menu_Item.Text = "Accelerometer Data file";
            Open_Accident_File_Menu_Item.Click += On_Open_Accelerometer_Data_File_Button_Click;
            // 
            // MenuOpenEventsLogFile
            // 
            MenuOpenEventsLogFile.Name = "MenuOpenEventsLogFile";
            MenuOpenEventsLogFile.Size = new Size(197, 22);
            MenuOpenEventsLogFile.Text = "Events Log File";
            MenuOpenEventsLogFile.Click += MenuOpenEventsLogFile_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(225, 6);
            // 
            // MenuSave
            // 
            MenuSave.Name = "MenuSave";
            MenuSave.ShortcutKeys = (Keys) ((Keys.S | Keys.Alt));
            MenuSave.Size = new Size(228, 22);
            MenuSave.Text = "Save";
            MenuSave.Click += On_Save_Settings_Button_Click;
            // 
            // MenuSaveAs
            // 
            MenuSaveAs.Name = "MenuSaveAs";
            MenuSaveAs.ShortcutKeys = (Keys) ((Keys.A | Keys.Alt));
            MenuSaveAs.Size = new Size(228, 22);
            MenuSaveAs.Text = "Save As";
            MenuSaveAs.Click += On_Save_Settings_As_Button_Click;
            // 
            // MenuCreateCommands
            // 
            MenuCreateCommands.Name = "MenuCreateCommands";
            MenuCreateCommands.ShortcutKeys = (Keys) ((Keys.C | Keys.Alt));
            MenuCreateCommands.Size = new Size(228, 22);
            MenuCreateCommands.Text = "Create commands file";
            MenuCreateCommands.Click += On_Create_Commands_File_Button_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(225, 6);
            // 
            // MenuExit
            // 
            MenuExit.Name = "MenuExit";
            MenuExit.ShortcutKeys = (Keys) ((Keys.E | Keys.Alt));
            MenuExit.Size = new Size(228, 22);
            MenuExit.Text = "Exit";
            MenuExit.Click += On_Menu_Exit_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {MenuAbout, Menu_Load_Angle});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(44, 20);
            helpToolStripMenuItem.Text = "Help";
            // 
            // MenuAbout
            // 
            MenuAbout.Name = "MenuAbout";
            MenuAbout.Size = new Size(159, 22);
            MenuAbout.Text = "About";
            MenuAbout.Click += On_About_Button_Click;
            // 
            // Menu_Load_Angle
            // 
            Menu_Load_Angle.Name = "Menu_Load_Angle";
            Menu_Load_Angle.Size = new Size(159, 22);
            Menu_Load_Angle.Text = "Load Unit Angle";
            Menu_Load_Angle.Click += Load_Device_Angle_Button_Click;
            // 
            // TabControl
            // 
            TabControl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            TabControl.Controls.Add(Global_Settings_Page);
            TabControl.Controls.Add(Maneuver_Settings_Page);
            TabControl.Controls.Add(Accident_Settings_Page);
            TabControl.Controls.Add(Off_Road_Settings_Page);
            TabControl.Controls.Add(Maneuver_Events_Page);
            TabControl.Controls.Add(Accident_Viewer_Page);
            TabControl.HotTrack = true;
            TabControl.Location = new Point(134, 27);
            TabControl.Name = "TabControl";
            TabControl.SelectedIndex = 0;
            TabControl.Size = new Size(1233, 731);
            TabControl.SizeMode = TabSizeMode.FillToRight;
            TabControl.TabIndex = 2;
            TabControl.TabStop = false;
            TabControl.SelectedIndexChanged += On_Resize;
            // 
            // Global_Settings_Page
            // 
            Global_Settings_Page.BackColor = SystemColors.InactiveCaptionText;
            Global_Settings_Page.BorderStyle = BorderStyle.Fixed3D;
            Global_Settings_Page.Controls.Add(groupBox8);
            Global_Settings_Page.Controls.Add(Summery_Speeds_GroupBox);
            Global_Settings_Page.Controls.Add(groupBox5);
            Global_Settings_Page.Controls.Add(Load_Only_Global_Params_Button);
            Global_Settings_Page.Controls.Add(groupBox6);
            Global_Settings_Page.Controls.Add(groupBox2);
            Global_Settings_Page.Controls.Add(Send_Only_Global_Params_Button);
            Global_Settings_Page.Controls.Add(groupBox3);
            Global_Settings_Page.Location = new Point(4, 22);
            Global_Settings_Page.Name = "Global_Settings_Page";
            Global_Settings_Page.Padding = new Padding(3);
            Global_Settings_Page.Size = new Size(1225, 705);
            Global_Settings_Page.TabIndex = 0;
            Global_Settings_Page.Text = "Global Settings";
            // 
            // groupBox8
            // 
            groupBox8.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            groupBox8.BackColor = SystemColors.InactiveCaptionText;
            groupBox8.Controls.Add(label36);
            groupBox8.Controls.Add(Check_Accident_Ignition_Off_Delay_Time_Numeric);
            groupBox8.Controls.Add(label34);
            groupBox8.Controls.Add(label27);
            groupBox8.Controls.Add(label32);
            groupBox8.Controls.Add(Acceleration_Histograms_Time_Interval_Numeric);
            groupBox8.Controls.Add(Send_Data_Binary_CheckBox);
            groupBox8.Controls.Add(label6);
            groupBox8.Controls.Add(label2);
            groupBox8.Controls.Add(Parameters_Version_Numeric);
            groupBox8.Controls.Add(Speed_Third_Level_Numeric);
            groupBox8.Controls.Add(Speed_Second_Level_Numeric);
            groupBox8.Controls.Add(Wide_Turn_Time_Numeric);
            groupBox8.Controls.Add(label74);
            groupBox8.Controls.Add(GPS_Tail_Length_Numeric);
            groupBox8.Controls.Add(label54);
            groupBox8.Controls.Add(Minimal_Time_For_Rolling_Car_Numeric);
            groupBox8.Controls.Add(label10);
            groupBox8.Controls.Add(label3);
            groupBox8.Controls.Add(label4);
            groupBox8.Controls.Add(label1);
            groupBox8.Controls.Add(Car_Gear_Type_ComboBox);
            groupBox8.Controls.Add(label14);
            groupBox8.Controls.Add(label13);
            groupBox8.Controls.Add(label16);
            groupBox8.Controls.Add(Road_Side_ComboBox);
            groupBox8.Controls.Add(label26);
            groupBox8.Controls.Add(label15);
            groupBox8.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            groupBox8.ForeColor = Color.FromArgb(255, 128, 0);
            groupBox8.Location = new Point(6, 10);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(619, 439);
            groupBox8.TabIndex = 97;
            groupBox8.TabStop = false;
            groupBox8.Text = "Global Settings";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            label36.ForeColor = Color.DodgerBlue;
            label36.Location = new Point(480, 308);
            label36.Name = "label36";
            label36.Size = new Size(67, 21);
            label36.TabIndex = 109;
            label36.Text = "Seconds";
            // 
            // Check_Accident_Ignition_Off_Delay_Time_Numeric
            // 
            Check_Accident_Ignition_Off_Delay_Time_Numeric.BackColor = SystemColors.ControlLight;
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Location = new Point(298, 306);
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Minimum = new decimal(new int[] {1, 0, 0, 0});
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Name = "Check_Accident_Ignition_Off_Delay_Time_Numeric";
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Size = new Size(178, 22);
            Check_Accident_Ignition_Off_Delay_Time_Numeric.TabIndex = 108;
            Check_Accident_Ignition_Off_Delay_Time_Numeric.Value = new decimal(new int[] {300, 0, 0, 0});
            Check_Accident_Ignition_Off_Delay_Time_Numeric.ValueChanged += Check_Accident_Ignition_Off_Delay_Time_Numeric_ValueChanged;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label34.ForeColor = Color.DodgerBlue;
            label34.Location = new Point(13, 310);
            label34.Name = "label34";
            label34.Size = new Size(279, 16);
            label34.TabIndex = 107;
            label34.Text = "Check Accidnt \"Ignition Off\" Delay Time";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            label27.ForeColor = Color.DodgerBlue;
            label27.Location = new Point(480, 272);
            label27.Name = "label27";
            label27.Size = new Size(68, 21);
            label27.TabIndex = 106;
            label27.Text = "Minutes";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label32.ForeColor = Color.DodgerBlue;
            label32.Location = new Point(12, 275);
            label32.Name = "label32";
            label32.Size = new Size(264, 16);
            label32.TabIndex = 105;
            label32.Text = "Acceleration Histogram Time Interval";
            // 
            // Acceleration_Histograms_Time_Interval_Numeric
            // 
            Acceleration_Histograms_Time_Interval_Numeric.BackColor = SystemColors.ControlLight;
            Acceleration_Histograms_Time_Interval_Numeric.Location = new Point(298, 271);
            Acceleration_Histograms_Time_Interval_Numeric.Maximum = new decimal(new int[] {255, 0, 0, 0});
            Acceleration_Histograms_Time_Interval_Numeric.Name = "Acceleration_Histograms_Time_Interval_Numeric";
            Acceleration_Histograms_Time_Interval_Numeric.Size = new Size(178, 22);
            Acceleration_Histograms_Time_Interval_Numeric.TabIndex = 104;
            Acceleration_Histograms_Time_Interval_Numeric.ValueChanged += Acceleration_Histograms_Time_Interval_Numeric_ValueChanged;
            // 
            // Send_Data_Binary_CheckBox
            // 
            Send_Data_Binary_CheckBox.AutoSize = true;
            Send_Data_Binary_CheckBox.BackColor = Color.Transparent;
            Send_Data_Binary_CheckBox.Checked = true;
            Send_Data_Binary_CheckBox.CheckState = CheckState.Checked;
            Send_Data_Binary_CheckBox.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            Send_Data_Binary_CheckBox.ForeColor = Color.DodgerBlue;
            Send_Data_Binary_CheckBox.Location = new Point(12, 380);
            Send_Data_Binary_CheckBox.Name = "Send_Data_Binary_CheckBox";
            Send_Data_Binary_CheckBox.Size = new Size(148, 20);
            Send_Data_Binary_CheckBox.TabIndex = 103;
            Send_Data_Binary_CheckBox.Text = "Send Data Binary";
            Send_Data_Binary_CheckBox.UseVisualStyleBackColor = false;
            Send_Data_Binary_CheckBox.CheckedChanged += Send_Data_Binary_CheckBox_CheckedChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.DodgerBlue;
            label6.Location = new Point(480, 237);
            label6.Name = "label6";
            label6.Size = new Size(67, 21);
            label6.TabIndex = 102;
            label6.Text = "Seconds";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.DodgerBlue;
            label2.Location = new Point(480, 203);
            label2.Name = "label2";
            label2.Size = new Size(67, 21);
            label2.TabIndex = 101;
            label2.Text = "Seconds";
            // 
            // Parameters_Version_Numeric
            // 
            Parameters_Version_Numeric.BackColor = SystemColors.ControlLight;
            Parameters_Version_Numeric.Location = new Point(298, 341);
            Parameters_Version_Numeric.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            Parameters_Version_Numeric.Minimum = new decimal(new int[] {1, 0, 0, 0});
            Parameters_Version_Numeric.Name = "Parameters_Version_Numeric";
            Parameters_Version_Numeric.Size = new Size(178, 22);
            Parameters_Version_Numeric.TabIndex = 100;
            Parameters_Version_Numeric.Value = new decimal(new int[] {1, 0, 0, 0});
            Parameters_Version_Numeric.ValueChanged += Parameters_Version_Numeric_ValueChanged;
            // 
            // Speed_Third_Level_Numeric
            // 
            Speed_Third_Level_Numeric.BackColor = SystemColors.ControlLight;
            Speed_Third_Level_Numeric.Location = new Point(298, 166);
            Speed_Third_Level_Numeric.Maximum = new decimal(new int[] {255, 0, 0, 0});
            Speed_Third_Level_Numeric.Minimum = new decimal(new int[] {60, 0, 0, 0});
            Speed_Third_Level_Numeric.Name = "Speed_Third_Level_Numeric";
            Speed_Third_Level_Numeric.Size = new Size(178, 22);
            Speed_Third_Level_Numeric.TabIndex = 99;
            Speed_Third_Level_Numeric.Value = new decimal(new int[] {80, 0, 0, 0});
            Speed_Third_Level_Numeric.ValueChanged += Speed_Third_Level_Numeric_ValueChanged;
            // 
            // Speed_Second_Level_Numeric
            // 
            Speed_Second_Level_Numeric.BackColor = SystemColors.ControlLight;
            Speed_Second_Level_Numeric.Location = new Point(298, 131);
            Speed_Second_Level_Numeric.Maximum = new decimal(new int[] {255, 0, 0, 0});
            Speed_Second_Level_Numeric.Minimum = new decimal(new int[] {40, 0, 0, 0});
            Speed_Second_Level_Numeric.Name = "Speed_Second_Level_Numeric";
            Speed_Second_Level_Numeric.Size = new Size(178, 22);
            Speed_Second_Level_Numeric.TabIndex = 98;
            Speed_Second_Level_Numeric.Value = new decimal(new int[] {40, 0, 0, 0});
            Speed_Second_Level_Numeric.ValueChanged += Speed_Second_Level_Numeric_ValueChanged;
            // 
            // Wide_Turn_Time_Numeric
            // 
            Wide_Turn_Time_Numeric.BackColor = SystemColors.ControlLight;
            Wide_Turn_Time_Numeric.Location = new Point(298, 96);
            Wide_Turn_Time_Numeric.Maximum = new decimal(new int[] {65535, 0, 0, 0});
            Wide_Turn_Time_Numeric.Minimum = new decimal(new int[] {2000, 0, 0, 0});
            Wide_Turn_Time_Numeric.Name = "Wide_Turn_Time_Numeric";
            Wide_Turn_Time_Numeric.Size = new Size(178, 22);
            Wide_Turn_Time_Numeric.TabIndex = 97;
            Wide_Turn_Time_Numeric.Value = new decimal(new int[] {5000, 0, 0, 0});
            Wide_Turn_Time_Numeric.ValueChanged += Wide_Turn_Time_Numeric_ValueChanged;
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label74.ForeColor = Color.DodgerBlue;
            label74.Location = new Point(12, 240);
            label74.Name = "label74";
            label74.Size = new Size(120, 16);
            label74.TabIndex = 95;
            label74.Text = "GPS Tail Length";
            // 
            // GPS_Tail_Length_Numeric
            // 
            GPS_Tail_Length_Numeric.BackColor = SystemColors.ControlLight;
            GPS_Tail_Length_Numeric.Location = new Point(298, 236);
            GPS_Tail_Length_Numeric.Maximum = new decimal(new int[] {10, 0, 0, 0});
            GPS_Tail_Length_Numeric.Name = "GPS_Tail_Length_Numeric";
            GPS_Tail_Length_Numeric.Size = new Size(178, 22);
            GPS_Tail_Length_Numeric.TabIndex = 94;
            GPS_Tail_Length_Numeric.Value = new decimal(new int[] {3, 0, 0, 0});
            GPS_Tail_Length_Numeric.ValueChanged += GPS_Tail_Length_Numeric_ValueChanged;
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label54.ForeColor = Color.DodgerBlue;
            label54.Location = new Point(12, 205);
            label54.Name = "label54";
            label54.Size = new Size(208, 16);
            label54.TabIndex = 92;
            label54.Text = "Minimal Time For Rolling Car";
            // 
            // Minimal_Time_For_Rolling_Car_Numeric
            // 
            Minimal_Time_For_Rolling_Car_Numeric.BackColor = SystemColors.ControlLight;
            Minimal_Time_For_Rolling_Car_Numeric.Location = new Point(298, 201);
            Minimal_Time_For_Rolling_Car_Numeric.Maximum = new decimal(new int[] {255, 0, 0, 0});
            Minimal_Time_For_Rolling_Car_Numeric.Name = "Minimal_Time_For_Rolling_Car_Numeric";
            Minimal_Time_For_Rolling_Car_Numeric.Size = new Size(178, 22);
            Minimal_Time_For_Rolling_Car_Numeric.TabIndex = 91;
            Minimal_Time_For_Rolling_Car_Numeric.Value = new decimal(new int[] {10, 0, 0, 0});
            Minimal_Time_For_Rolling_Car_Numeric.ValueChanged += Minimal_Time_For_Rolling_Car_Numeric_ValueChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label10.ForeColor = Color.DodgerBlue;
            label10.Location = new Point(12, 345);
            label10.Name = "label10";
            label10.Size = new Size(145, 16);
            label10.TabIndex = 81;
            label10.Text = "Parameters Version";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Palatino Linotype", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.DodgerBlue;
            label3.Location = new Point(480, 94);
            label3.Name = "label3";
            label3.Size = new Size(95, 21);
            label3.TabIndex = 56;
            label3.Text = "Miliseconds";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label4.ForeColor = Color.DodgerBlue;
            label4.Location = new Point(12, 100);
            label4.Name = "label4";
            label4.Size = new Size(106, 16);
            label4.TabIndex = 54;
            label4.Text = "Wide turn time";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = Color.DodgerBlue;
            label1.Location = new Point(12, 30);
            label1.Name = "label1";
            label1.Size = new Size(132, 16);
            label1.TabIndex = 49;
            label1.Text = "Manual/Auto Gear";
            // 
            // Car_Gear_Type_ComboBox
            // 
            Car_Gear_Type_ComboBox.BackColor = SystemColors.ControlLight;
            Car_Gear_Type_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Car_Gear_Type_ComboBox.ForeColor = Color.Black;
            Car_Gear_Type_ComboBox.FormattingEnabled = true;
            Car_Gear_Type_ComboBox.Items.AddRange(new object[] {"Autmatic Gear", "Manual Gear"});
            Car_Gear_Type_ComboBox.Location = new Point(298, 26);
            Car_Gear_Type_ComboBox.Name = "Car_Gear_Type_ComboBox";
            Car_Gear_Type_ComboBox.Size = new Size(178, 24);
            Car_Gear_Type_ComboBox.TabIndex = 50;
            Car_Gear_Type_ComboBox.TabStop = false;
            Car_Gear_Type_ComboBox.SelectedIndexChanged += GearTypeComboBox_SelectedIndexChanged;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label14.ForeColor = Color.DodgerBlue;
            label14.Location = new Point(12, 135);
            label14.Name = "label14";
            label14.Size = new Size(125, 16);
            label14.TabIndex = 47;
            label14.Text = "2nd Speed Level";
            // 
            // label13
            // 
            label13.AutoSize = true;
            Initialize_Global_Settings_Page();
            Initialize_Maneuver_And_Accident_Pages();
            Initialize_Off_Road_Page_And_Components();
            Initialize_Safety_Events_Page();
            Initialize_Viewer_Page_And_Form();
        }
    }
}
