/*
 * Holds the state and controls of the main window for a device connected over a serial port:
 * settings and command lists, data playback counters, a viewer-mode thread with its communication
 * manager, log writer and data lists, plus the menus, tabs, numeric inputs, grids, chart viewers,
 * timers and the SerialPort itself. The constructor only calls InitializeComponent, so every
 * control field is expected to exist once it returns. Teardown runs through Dispose, which first
 * calls Close_Threads_And_Timers to stop the three Forms timers and close the port. Only when the
 * component container exists does Dispose then stop the communication manager, abort the viewer
 * thread and release the container, before passing on to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

using ENET3_Manage;
using GLOBALS;
using IniFile;
using MESSAGE_BUILDER;
using Serial_Communication;
using MessageBox = System.Windows.Forms.MessageBox;


namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// None of the fields from here to the control block has an initializer, and the
        /// constructor does not assign them, so reference fields such as this list start null, ints
        /// start at 0 and bools start false until other code sets them.
        /// </summary>
        private List < LONG_DATA_1_SECOND_DATA_STRUCT > Recieved_Long_Data_Data_List;
		private Version_Upgrade_Manager VERSION_UPGRADE;  
		private Message_Builder_Class Message_Builder;
		/// <summary>
		/// The list and Commands_List_Position are separate fields, so nothing ties the index to
		/// the list; any code that replaces or shrinks the list must keep the position inside its
		/// bounds.
		/// </summary>
		private List < Command_To_Send_Object > Commands_List;
		private ALL_PARAMETERS_STRUCT All_Settings_Var;
		private string SaveFileName;
		private string OpenFileName;
		private string AccidentFileName;
		private string Vesrion_Upgrade_Section_Name;
		private string Vesrion_Upgrade_File_Name;

		private int CURRENT_SELECTED_NODE;
		private int CURRENT_ACCIDNET_SELECTED_NODE;
		/// <summary>
		/// Starts at 0, which is the first entry of a non-empty Commands_List; with an empty or
		/// null list there is no entry at that position.
		/// </summary>
		private int Commands_List_Position ;
		private int Send_Command_Timeout_Timer ;
		private int Send_Command_Total_Retries ;	
		/// <summary>
		/// Defaults to false, since no code in this form sets it before use.
		/// </summary>
		private bool INIT_FIRST_TIME ;
		private bool Send_Version_Upgrade_Command ;
		private bool Is_Need_To_Show_Magnometer_Objects ;
		/// <summary>
		/// Stored as a byte, so it can hold only 0 to 255.
		/// </summary>
		private byte Play_File_Status;
		/// <summary>
		/// Also a byte with a 0 to 255 range, starting at 0 until something assigns it.
		/// </summary>
		private byte Application_Connected_To_Device_Status;
		private int Play_Data_Position;
		private System.Media.SoundPlayer Viewer_Mode_Sound_Player;
		/// <summary>
		/// Null whenever no viewer-mode thread has been started; Dispose checks this before
		/// stopping communication and resets it to null after aborting the thread.
		/// </summary>
		private Thread Viewer_Mode_Main_Thread;
		/// <summary>
		/// Dispose stops communication through the static
		/// Communication_Manger.Stop_Communication_Manger call, not through this instance field.
		/// </summary>
		private Communication_Manger Viewer_Mode_Comm_Manager ;
		private bool Viewer_Mode_User_Click_On_Disconnect_Button;
		/// <summary>
		/// A StreamWriter kept as a field, so a file it opens stays open across calls until
		/// something closes or disposes this writer.
		/// </summary>
		private System.IO.StreamWriter Viewer_Mode_LogFile;
		private int Viewer_Mode_Total_Recieved_Messages_Cnt;
		/// <summary>
		/// The string list and the object list below are separate collections with no shared count,
		/// so code that fills them has to keep any pairing between them by itself.
		/// </summary>
		private List < string > Viewer_Mode_Recieved_Data_List;
		private List < Object > Viewer_Mode_Object_Data_List ;
		private Calc_Compass_Object Compass_Manager ;
		private ENET3_Manage.Enet3_Manager ENET3;
		private int Viewer_Mode_GPS_Data_Valid_Timeout;
		private int Init_Compass_Timeout_Timer;


        /// <summary>
        /// Control fields from here down have no initializers; they are non-null only after the
        /// constructor has called InitializeComponent, and any use before that throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuSave;
        private System.Windows.Forms.ToolStripMenuItem MenuSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuExit;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage Global_Settings_Page;
        private System.Windows.Forms.TabPage Maneuver_Settings_Page;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Button DisconnectButton;
        private System.Windows.Forms.Button SendParamsButton;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown Acceleration_Histograms_Time_Interval_Numeric;
        private System.Windows.Forms.Button LoadParamsButton;
        private System.Windows.Forms.Button SetDefaultsButton;
        private System.Windows.Forms.ComboBox ComComboBox;
        /// <summary>
        /// The serial link to the device; Close_Threads_And_Timers closes it during disposal only
        /// when IsOpen is true, because the port may never have been opened or may already be
        /// closed.
        /// </summary>
        private System.IO.Ports.SerialPort PortConection;
        private System.Windows.Forms.SaveFileDialog SaveFileDlg;
        private System.Windows.Forms.OpenFileDialog OpenAFileDlg;
        private System.Windows.Forms.TreeView Maneuvers_Types_Tree_View;
        private System.Windows.Forms.Panel Manuver_Params_Panel;
        private System.Windows.Forms.CheckBox Manuver_Params_Active_CheckBox;
        private System.Windows.Forms.ComboBox Manuver_Params_Levels_To_Report_ComboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox Manuver_Params_Turn_On_Buzzer_ComboBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox Manuver_Params_Turn_On_Led_ComboBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox Manuver_Params_Report_Type_ComboBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label ManuverTypeLabel;
        private System.Windows.Forms.CheckBox Led_Notification_Active_CheckBox;
        private System.Windows.Forms.CheckBox Buzzer_Notification_Active_CheckBox;
        private System.Windows.Forms.CheckBox Driver_Led_Last_3_Trip_Notification_CheckBox;
        private System.Windows.Forms.ToolStripMenuItem MenuCreateCommands;

        /// <summary>
        /// Dispose releases this container, and aborts the viewer thread, only when the field is
        /// non-null; if it is null both steps are skipped, while the timers and the port are still
        /// shut down.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPage Accident_Viewer_Page;
        private ToolTip toolTip1;
        private CheckBox OneAllcheckBox;
        private NumericUpDown Play_Data_Speed_Numeric;
        private Label MsecLabelX;
        private Button Clear_Accident_Data_Button;
        private ImageList Image_List;
        private Button Play_Accident_Button;
        private ComboBox Road_Side_ComboBox;
        private GroupBox Summery_Speeds_GroupBox;
        private NumericUpDown Summery_Speed_Third_Level_Numeric;
        private Label label58;
        private NumericUpDown Summery_Speed_Second_Level_Numeric;
        private Label label60;
        private Label label59;
        private Label label57;
        private SplitContainer splitContainer1;
        private GroupBox Safety_Wrong_Installation_GroupBox;
        private DataGridView Safety_Wrong_Installation_Angle_Notifications_Grid;
        private GroupBox Safety_System_Activation_GroupBox;
        private DataGridView Safety_System_Too_Activated_Notifications_Grid;
        private GroupBox Safety_Drive_Status_GroupBox;
        private DataGridView Safety_Drive_Status_Changed_Notifications_Grid;
        private GroupBox Safety_Accidents_GroupBox;
        private DataGridView Safety_Accident_Notifications_Grid;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel Status_Label;
        private ToolStripProgressBar Progress_Status_Bar;
        private ToolStripStatusLabel Version_Status_Label;
        private GroupBox groupBox8;
        private Label label74;
        private NumericUpDown GPS_Tail_Length_Numeric;
        private Label label54;
        private NumericUpDown Minimal_Time_For_Rolling_Car_Numeric;
        private NumericUpDown Speed_Second_Level_Numeric;
        private NumericUpDown Wide_Turn_Time_Numeric;
        private Label label6;
        private Label label2;
        private NumericUpDown Parameters_Version_Numeric;
        private NumericUpDown Speed_Third_Level_Numeric;
        private Label label8;
        private Label label7;
        private NumericUpDown Turn_On_Red_Led_Numeric;
        private NumericUpDown Turn_On_Yellow_Led_Numeric;
        private TabPage Accident_Settings_Page;
        private SplitContainer splitContainer2;
        private TreeView Accident_Types_Tree_View;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private CheckBox View_Wrong_Installation_Events_CheckBox;
        private CheckBox View_System_Activation_Events_CheckBox;
        private CheckBox View_Drive_Status_Events_CheckBox;
        private CheckBox View_Accidents_Events_CheckBox;
        private CheckBox View_Maneuvers_Events_CheckBox;
        private Panel panel1;
        private GroupBox groupBox11;
        private NumericUpDown Accident_Minimal_Time_Numeric;
        private Label label37;
        private Label label53;
        private GroupBox groupBox10;
        private NumericUpDown Data_To_Save_After_Accident_Numeric;
        private Label label68;
        private NumericUpDown Data_To_Save_Before_Accident_Numeric;
        private Label label67;
        private Label label66;
        private Label label61;
        private GroupBox groupBox9;
        private GroupBox groupBox14;
        private Label label78;
        private Label Accident_Neg_Trigger_On_Z_Result_Label;
        private NumericUpDown Accident_Neg_Trigger_On_Z_Numeric;
        private Label label80;
        private Label Accident_Pos_Trigger_On_Z_Result_Label;
        private NumericUpDown Accident_Pos_Trigger_On_Z_Numeric;
        private GroupBox groupBox13;
        private Label label9;
        private Label Accident_Neg_Trigger_On_Y_Result_Label;
        private NumericUpDown Accident_Neg_Trigger_On_Y_Numeric;
        private Label label17;
        private Label Accident_Pos_Trigger_On_Y_Result_Label;
        private NumericUpDown Accident_Pos_Trigger_On_Y_Numeric;
        private GroupBox groupBox12;
        private Label label76;
        private Label Accident_Neg_Trigger_On_X_Result_Label;
        private NumericUpDown Accident_Neg_Trigger_On_X_Numeric;
        private Label label19;
        private Label Accident_Pos_Trigger_On_X_Result_Label;
        private NumericUpDown Accident_Pos_Trigger_On_X_Numeric;
        private GroupBox groupBox1;
        private NumericUpDown Accident_Time_To_Check_Speed_Numeric;
        /// <summary>
        /// Six ViewerControl instances from the Viewer namespace, three for acceleration and three
        /// for the magnetometer, one per X, Y and Z axis.
        /// </summary>
        private Viewer.ViewerControl Acceleration_View_X;
        private Viewer.ViewerControl Acceleration_View_Y;
        private Viewer.ViewerControl Acceleration_View_Z;
        private Viewer.ViewerControl Magnometer_View_X;
        private Viewer.ViewerControl Magnometer_View_Y;
        private Viewer.ViewerControl Magnometer_View_Z;
        private Label Accident_Time_To_Check_Speed_Result_Label;
        private CheckBox Accident_Active_CheckBox;
        private CheckBox Accident_Turn_On_Led_CheckBox;
        private CheckBox Accident_Turn_On_Buzzer_CheckBox;
        private ComboBox Accident_Report_Type_ComboBox;
        private Label label28;
        private NumericUpDown Accident_Speed_Level_Numeric;
        private Label label73;
        private Label label71;
        private Label label70;
        private Button Load_Accident_Parameters_Only_Button;
        private Button Send_Accident_Parameters_Only_Button;
        private Label Accident_Type_Label;
        private CheckBox Send_Data_Binary_CheckBox;
        private Label label18;
        private Label label12;
        private NumericUpDown Manuver_Params_Time_To_Report_Numeric;
        private NumericUpDown Manuver_Params_Ignoring_Time_Numeric;
        private GroupBox groupBox4;
        private Label label26;
        private Label label3;
        private Label label4;
        private ComboBox Car_Gear_Type_ComboBox;
        private Label label1;
        /// <summary>
        /// A System.Windows.Forms.Timer, whose Tick runs on the UI thread; Close_Threads_And_Timers
        /// stops it during disposal.
        /// </summary>
        private System.Windows.Forms.Timer Check_If_Port_Available_Timer;
        private ToolStripMenuItem Open_Settings_File_Menu_Item;
        private ToolStripMenuItem Open_Accident_File_Menu_Item;
        /// <summary>
        /// Stopped together with the other two Forms timers when the form is disposed.
        /// </summary>
        private System.Windows.Forms.Timer Show_Accident_Timer;
        private GroupBox groupBox3;
        private Label label15;
        private Label label16;
        private Label label13;
        private TabPage Off_Road_Settings_Page;
        private Button Load_Off_Road_Params_Button;
        private Button Send_Off_Road_Params_Button;
        private CheckBox Off_Road_Active_Check_Box;
        private ComboBox Off_Road_Calculate_Logic_ComboBox;
        private Label label82;
        private Label label94;
        private Label label93;
        private Label label92;
        private ComboBox Off_Road_Turn_On_Buzzer_ComboBox;
        private Label label90;
        private ComboBox Off_Road_Turn_On_Led_ComboBox;
        private Label label91;
        private Label label89;
        private Label label88;
        private Label label87;
        private Label label85;
        private NumericUpDown Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down;
        private Label label86;
        private Label label84;
        private NumericUpDown Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down;
        private Label label83;
        private Button Load_Only_Global_Params_Button;
        private Button Send_Only_Global_Params_Button;
        private Label label31;
        private Label label30;
        private Label NegativelabelX;
        private GroupBox groupBox7;
        private TextBox GPS_Longitude_TextBox;
        private GroupBox groupBox15;
        private TextBox GPS_Latitude_TextBox;
        private GroupBox groupBox16;
        private TextBox GPS_Time_TextBox;
        private GroupBox groupBox17;
        private Button Load_Accident_Data_Button;
        private Button Delete_Accident_Data_Button;
        private TextBox GPS_Heading_TextBox;
        private GroupBox groupBox18;
        private TextBox GPS_Date_TextBox;
        private GroupBox groupBox19;
        private TextBox GPS_Speed_TextBox;
        private Label PosotivelabelX;
        private GroupBox groupBox5;
        private Button Open_Version_File_Button;
        private Button Start_Burn_Button;
        private Label label5;
        private Button Reset_Old_Unit_Angles_Button;
        private ComboBox Version_Id_Combo_Box;
        private Label Burn_Percent_Label;
        private Label label29;
        private Label Manuver_Third_Level_G_Label;
        private NumericUpDown Manuver_Third_Level_G_Numeric_Up_Down;
        private Label Manuver_Second_Level_G_Label;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem MenuAbout;
        private ToolStripMenuItem Menu_Load_Angle;
        private ComboBox App_Working_Mode_CombBox;
        private NumericUpDown Manuver_Second_Level_G_Numeric_Up_Down;
        private Label Manuver_First_Level_G_Label;
        private NumericUpDown Manuver_First_Level_G_Numeric_Up_Down;
        private CheckBox Send_BlackBox_Not_Empty_Event_CheckBox;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
		private ToolStripMenuItem MenuOpenEventsLogFile ;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
		private CheckBox Show_Ride_Status_Led_CheckBox ;
		private Button Do_Reset_Button;
		private TabPage Maneuver_Events_Page;
		private Button Save_Safety_Events_Button;
		private Button Clear_Safety_Events_Button;
		private GroupBox Safety_Maneuvers_GroupBox;
		private DataGridView Safety_Maneuvers_Events_Grid;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Last_Update_Time;
		private DataGridViewTextBoxColumn Column1;
		private Label label10;
		private Label label36;
		private NumericUpDown Check_Accident_Ignition_Off_Delay_Time_Numeric;
		private Label label34;
		private Button Load_Only_Manuver_Params_Button;
		private Button Send_Only_Manuver_Params_Button;
		private CheckBox Activate_Notification_In_External_Device_CheckBox;
		private CheckBox Send_Event_Drive_Status_Changed_To_Dangerous_CheckBox;
		private CheckBox Send_Event_Drive_Status_Changed_To_Aggrresive_CheckBox;
		private ComboBox Star_Link_Type_Combo;
		private Label label14;
		private Label label35;
		private NumericUpDown System_Too_Active_Total_Time_Numeric;
		private Label label33;
		private NumericUpDown System_Too_Active_Total_Manuvers_Numeric;
		private GroupBox groupBox2;
		private Label label11;
		private GroupBox groupBox6;
		private Label Installation_Angle_Minimal_Value_Label;
		private NumericUpDown Installation_Angle_Minimal_Value_Numeric;
		private Label label41;
		private Label Maneuver_Result_Label;
		private NumericUpDown Installation_Angle_Debounce_Time_Numeric;
		private Label label43;
		private Label label75;
		private Label label72;
		private NumericUpDown Off_Road_Minimal_Percent_For_Valid_Level_Numeric;
		private Label label51;
		private Label label52;
		private NumericUpDown Off_Road_Total_Sum_Level_3_Numeric;
		private NumericUpDown Off_Road_Total_Sum_Level_2_Numeric;
		private NumericUpDown Off_Road_Total_Sum_Level_1_Numeric;
		private Panel Led_TX;
		private Panel Led_RX;
		private ComboBox Off_Road_Levels_To_Report_ComboBox;
		private Label label50;
		private CheckBox Off_Road_Report_Manuver_While_Driving_Check_Box;
		/// <summary>
		/// The first timer stopped during disposal, before the port is closed.
		/// </summary>
		private System.Windows.Forms.Timer CommunicationTimer;
		private CheckBox Connect_To_USB_CheckBox;
		private Label Manuver_Total_Percent_Label;
		private NumericUpDown Manuver_Total_Percent_Numeric_Up_Down;
		private Label label48;

        /// <summary>
        /// The only constructor; it does nothing beyond building the controls, so every non-control
        /// field keeps its default value here.
        /// </summary>
        public Form1()
        {
            // Must run before any control field is read, including by Dispose, because
            // Close_Threads_And_Timers calls Stop on timers and reads PortConection.IsOpen.
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, not from the finalizer, so
            // managed objects such as timers and the port are touched only on that path, as the
            // standard Dispose pattern requires.
            if (disposing)
            {
                //Close Threads
                Close_Threads_And_Timers();
            }
            // Checked separately from the first block, so the timers and the port are shut down
            // even when components is null, while the thread stop and the container release need
            // both conditions.
            if(disposing && (components != null))
            {
                // Stop Thread if needed.
                if (Viewer_Mode_Main_Thread != null)
                {
                    // Tells the communication manager to stop before the thread is aborted, so the
                    // manager gets its stop call while the thread still exists.
                    Communication_Manger.Stop_Communication_Manger();
                    // Abort raises ThreadAbortException inside the viewer thread to end it rather
                    // than waiting for it to return on its own.
                    Viewer_Mode_Main_Thread.Abort();
                    // Cleared so that any later check against null sees that no viewer thread
                    // remains.
                    Viewer_Mode_Main_Thread = null;
                }

                // Releases the components held in the container after the thread and the timers
                // have been dealt with.
                components.Dispose();
            }
            // Always called, whether disposing is true or false, so the base Form cleans up its
            // own resources on both paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops the timers and closes the unit's port, so nothing ticks or reads while the form
        /// goes away.
        /// </summary>
        private void Close_Threads_And_Timers()
        {
            // The timers are stopped before the port is closed, so no further Tick is queued while
            // the port shuts down.
            CommunicationTimer.Stop();
            Check_If_Port_Available_Timer.Stop();
            Show_Accident_Timer.Stop();
            // IsOpen guards Close, so disposing a form whose port was never opened or was already
            // closed does not call Close on it.
            if (PortConection.IsOpen)
            {
                // Closing the port ends the serial session with the device as part of disposal.
                PortConection.Close();
            }
        }

        #endregion
    }
}
