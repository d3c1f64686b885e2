/*
 * Handles form startup, layout, saving and several control events. OnLoad creates the shared
 * objects, including a fresh All_Settings_Var and the message builder, then runs the setup
 * routines and starts polling for COM port changes. On_Resize splits the viewer page into three
 * rows of acceleration views, with a second column of magnetometer views when
 * Is_Need_To_Show_Magnometer_Objects is set. Save_Settings writes All_Settings_Var to an INI file,
 * and the commands button writes the builder's device commands to a text file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using IniFile;
using ENET3_Manage;
using Viewer;
using Serial_Communication;
using GLOBALS;
using System.Media;

namespace I_Safe_Config
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region "Application File And Save File Functions"
		/// <summary>
		/// Asks for a file name when none is stored yet or Save As was chosen. Cancelling returns
		/// without saving and keeps any earlier name. The chosen name is kept in SaveFileName, so
		/// later plain saves write straight to it. Any exception while saving is reported with a
		/// general error message.
		/// </summary>
		private void Save_Settings(bool Save_As)
		{
			if ((SaveFileName == null) || (SaveFileName == "") || Save_As == true)
			{
				SaveFileDlg.Title = "Create Configuration file";
				SaveFileDlg.DefaultExt = "INI";
				SaveFileDlg.FileName = "*.Ini";
				SaveFileDlg.Filter = "Settings file(*.Ini)|*.Ini";
				if (SaveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}
				SaveFileName = SaveFileDlg.FileName;
			}
			try
			{
				APPLICATION_SETTINGS FunctionSettings = new APPLICATION_SETTINGS();
				FunctionSettings.Save_Application_Settings(All_Settings_Var, SaveFileName);
				MessageBox.Show("Successfuly Finish To Save Settings.", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception )
			{
				MessageBox.Show(" Have Error In File Can't Save Settings.", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "Application Form Load and Resize Single Times Functions"
		/// <summary>
		/// All_Settings_Var, ENET3, Message_Builder and the viewer objects are created before
		/// Set_Application_Defaults and the other setup calls that follow.
		/// </summary>
		private void OnLoad(System.Object sender, System.EventArgs e)
		{
			Is_Need_To_Show_Magnometer_Objects = false;
			Play_File_Status = 0;
			Application_Connected_To_Device_Status = 0;
			All_Settings_Var = new ALL_PARAMETERS_STRUCT();
			//Create the fisrt Manager ENET3 object
			ENET3 = new Enet3_Manager();
			Message_Builder = new MESSAGE_BUILDER.Message_Builder_Class();
			Viewer_Mode_Recieved_Data_List = new System.Collections.Generic.List<string>();
			Viewer_Mode_Object_Data_List = new System.Collections.Generic.List<object>();
			Viewer_Mode_Sound_Player = new SoundPlayer();
			Viewer_Mode_Comm_Manager = new Communication_Manger();
			Compass_Manager = new Calc_Compass_Object();
			CURRENT_SELECTED_NODE = 1;
			CURRENT_ACCIDNET_SELECTED_NODE = 1;
			Status_Label.Text = "The unit is disconnected";
			this.Text = "Super Safety Monitor Version: 2.01.000";
			GetAvailableComPorts();
			// The list is built again only when the ports present change, so the choice stays.
			Check_If_Port_Available_Timer.Tick += (Timer_Sender, Timer_Args) => { if (ComComboBox.Enabled && !System.Linq.Enumerable.SequenceEqual(System.IO.Ports.SerialPort.GetPortNames(), System.Linq.Enumerable.Cast<string>(ComComboBox.Items))) GetAvailableComPorts(); };
			// Started after the handler is attached, so the first tick already compares the port
			// list.
			Check_If_Port_Available_Timer.Start();
			Create_Events_Callbacks();
			// The LEDs sit on the menu row; Mono stacks the menu over them unless they are raised.
			Led_TX.BringToFront(); Led_RX.BringToFront();
			Set_Application_Defaults();
			Reset_Communication_Variabels();
			// These handlers are called directly with null sender and arguments so the startup
			// state of their checkboxes is applied once.
			OneAllcheckBox_CheckedChanged(null, null);
			View_Safety_Events_CheckBox_CheckedChanged(null, null);
			// Double buffering with user paint is turned on last, then the form is redrawn with
			// the new styles.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
			this.Update();
			this.Refresh();
		}

		/// <summary>
		/// Row height is a third of the page height minus 145, less 5. For example, an 800 by 445
		/// page gives width 790 and height (445-145)/3-5 = 95. With magnetometers, each column is
		/// (790-10)/2 = 390 wide and the magnetometer column starts at X 400. Rows start at Y 70,
		/// 175 and 280, a step of height plus 10. Without magnetometers, the acceleration views are
		/// 780 wide and the magnetometer views get zero size.
		/// </summary>
		private void On_Resize(object sender, System.EventArgs e)
		{
			int CurrentLocationPixel = 0;
			Size ControlSize = new Size();
			Point ControlLocation = new Point();
			Point MagnometerLocation = new Point();
			int WidthPixel = 0;
			int HeightPixel = 0;
			WidthPixel = Accident_Viewer_Page.Width - 10;
			HeightPixel = (Accident_Viewer_Page.Height - 145) / 3 - 5;
			if (Is_Need_To_Show_Magnometer_Objects == true)
			{
				WidthPixel = (WidthPixel - 10) / 2;
				ControlSize.Width = WidthPixel;
				ControlSize.Height = HeightPixel;
				Acceleration_View_X.Size = ControlSize;
				Acceleration_View_Y.Size = ControlSize;
				Acceleration_View_Z.Size = ControlSize;
				Magnometer_View_X.Size = ControlSize;
				Magnometer_View_Y.Size = ControlSize;
				Magnometer_View_Z.Size = ControlSize;
				ControlLocation.X = 5;
				ControlLocation.Y = 70;
				MagnometerLocation.X = WidthPixel + 10;
				MagnometerLocation.Y = 70;
				CurrentLocationPixel = HeightPixel + 80;
				Acceleration_View_X.Location = ControlLocation;
				Magnometer_View_X.Location = MagnometerLocation;
				ControlLocation.Y = CurrentLocationPixel;
				MagnometerLocation.Y = CurrentLocationPixel;
				CurrentLocationPixel = HeightPixel + CurrentLocationPixel + 10;
				Acceleration_View_Y.Location = ControlLocation;
				Magnometer_View_Y.Location = MagnometerLocation;
				ControlLocation.Y = CurrentLocationPixel;
				MagnometerLocation.Y = CurrentLocationPixel;
				Acceleration_View_Z.Location = ControlLocation;
				Magnometer_View_Z.Location = MagnometerLocation;
			}
			else
			{
				ControlSize.Width = WidthPixel - 10;
				ControlSize.Height = HeightPixel;
				Acceleration_View_X.Size = ControlSize;
				Acceleration_View_Y.Size = ControlSize;
				Acceleration_View_Z.Size = ControlSize;
				ControlSize = new Size(0, 0);
				Magnometer_View_X.Size = ControlSize;
				ControlSize = new Size(0, 0);
				Magnometer_View_Y.Size = ControlSize;
				ControlSize = new Size(0, 0);
				Magnometer_View_Z.Size = ControlSize;
				ControlLocation.X = 5;
				ControlLocation.Y = 70;
				CurrentLocationPixel = HeightPixel + 80;
				Acceleration_View_X.Location = ControlLocation;
				ControlLocation.Y = CurrentLocationPixel;
				Acceleration_View_Y.Location = ControlLocation;
				CurrentLocationPixel = HeightPixel + CurrentLocationPixel + 10;
				ControlLocation.Y = CurrentLocationPixel;
				Acceleration_View_Z.Location = ControlLocation;
			}
			// Reapplies the safety events view state after the views are moved and resized.
			View_Safety_Events_CheckBox_CheckedChanged(null, null);
		}
		#endregion

		#region "Viewer Form Controls Event Handlers Functions"
		private void On_Play_Data_Speed_Numeric_Value_Changed(object sender, System.EventArgs e)
		{
			// decimal.ToInt32 drops any fractional part of the control value.
			Show_Accident_Timer.Interval = decimal.ToInt32(Play_Data_Speed_Numeric.Value);
		}
		#endregion

		#region "General Configuration Tab Sections Functions"
		private void On_Installation_Angle_Minimal_Value_Numeric_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Update_Params runs before the label text is recalculated from the new value.
			Update_Params(1);
			Installation_Angle_Minimal_Value_Label.Text = Clulate_Decimal_G_Value_For_Show(Installation_Angle_Minimal_Value_Numeric.Value);
		}
		#endregion
		#region "Summery Speeds Logic List Tab Section"
		private void On_Star_Link_Type_Combo_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// ZALTAZO hides the summary speed settings and shows the events log menu item, and the
			// other link type does the opposite.
			if (Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO)
			{
				//For Speeds
				Summery_Speeds_GroupBox.Visible = false;
				// The events log menu item is visible only for the ZALTAZO link type.
				MenuOpenEventsLogFile.Visible = true;
			}
			else
			{
				//For Safeties
				Summery_Speeds_GroupBox.Visible = true;
				MenuOpenEventsLogFile.Visible = false;
			}
		}
		#endregion

		private void On_Save_Settings_Button_Click(System.Object sender, System.EventArgs e)
		{
			Save_Settings(false);
		}

		private void On_Save_Settings_As_Button_Click(System.Object sender, System.EventArgs e)
		{
			Save_Settings(true);
		}

		private void On_Menu_Exit_Click(System.Object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void On_Version_Id_Combo_Box_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Stores the combo's displayed text, not its index.
			Vesrion_Upgrade_Section_Name = Version_Id_Combo_Box.Text;
		}

		/// <summary>
		/// Writes every device command built from the current settings as one line each in a text
		/// file. The ZALTAZO link type chooses the ZALTAZO wrapping of the commands.
		/// </summary>
		private void On_Create_Commands_File_Button_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDlg.Title = "Create Commands file";
				SaveFileDlg.DefaultExt = "txt";
				SaveFileDlg.FileName = "*.Txt";
				SaveFileDlg.Filter = "Commands file(*.Txt)|*.Txt";
				if (SaveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
				{
					// Passes true only when the ZALTAZO link type is selected, which makes the
					// builder use its ZALTAZO command wrapping.
					System.Collections.Generic.List<string> All_Commmnds_Send_To_Device_List = Message_Builder.Create_All_Serevr_Commands(All_Settings_Var, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO);
					// This StreamWriter constructor overwrites an existing file rather than
					// appending to it.
					System.IO.StreamWriter Commands_File = new System.IO.StreamWriter(SaveFileDlg.FileName);
					Commands_File.AutoFlush = true;
					Commands_File.BaseStream.Position = 0;
					int i = 0;
					while (i < All_Commmnds_Send_To_Device_List.Count)
					{
						Commands_File.WriteLine(All_Commmnds_Send_To_Device_List[i]);
						i = i + 1;
					}
					Commands_File.Close();
					MessageBox.Show("Successfully finish to create commands file.", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception Ex)
			{
				// Dialog, builder and file errors are all reported with the exception's own
				// message.
				MessageBox.Show(Ex.Message, "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
