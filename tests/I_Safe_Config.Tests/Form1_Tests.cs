/*
 * Drives the main window with no unit attached, through reflection on its private fields and
 * handlers. Each test gets a fresh window from the constructor, which is closed and disposed
 * afterwards. Get reads a named control or settings field and Call invokes a named private method,
 * so a renamed member fails at run time rather than at compile time. Settings go from the controls
 * into All_Settings_Var, and from there through the ini file, the command builder or the viewer's
 * replay list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GLOBALS;
using I_Safe_Config;
using Xunit;

// The tests that open the window share Mono's one Windows Forms thread state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// The jobs that need no unit, through the program's own window: start, edit, save and open
    /// settings, the commands file and the accident viewer's replay. Needs a display.
    /// </summary>
    public class Form1_Tests : IDisposable
    {
        private readonly Form1 Form;

        public Form1_Tests()
        {
            Form = Open_Window();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }

        /// <summary>
        /// Show raises the form's load handling, and one DoEvents pass lets it finish before a test
        /// touches the controls.
        /// </summary>
        private static Form1 Open_Window()
        {
            Form1 Window = new Form1();
            Window.Show();
            Application.DoEvents();
            return Window;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt name ends in a
        /// NullReferenceException, and a wrong T ends in an InvalidCastException.
        /// </summary>
        private static T Get<T>(Form1 Window, string Name)
        {
            return (T)typeof(Form1).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
        }

        private static object Call(Form1 Window, string Name, params object[] Args)
        {
            return typeof(Form1).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, Args);
        }

        /// <summary>
        /// Index counts tree nodes, and node 0 shows maneuver 1, as the first test checks. The
        /// AfterSelect handler is called directly so the chosen maneuver's controls are filled.
        /// </summary>
        private static void Select_Maneuver(Form1 Window, int Index)
        {
            TreeView Maneuvers = Get<TreeView>(Window, "Maneuvers_Types_Tree_View");
            Maneuvers.SelectedNode = Maneuvers.Nodes[Index];
            Call(Window, "Maneuver_Parameters_TreeView_After_Select", null, null);
        }

        [Fact]
        public void Window_Opens_With_Six_Tabs_Filled_From_The_Defaults()
        {
            ALL_PARAMETERS_STRUCT Settings = Get<ALL_PARAMETERS_STRUCT>(Form, "All_Settings_Var");
            TreeView Maneuvers = Get<TreeView>(Form, "Maneuvers_Types_Tree_View");

            Assert.Equal(6, Get<TabControl>(Form, "TabControl").TabPages.Count);
            // The tree nodes list maneuvers 1 to 18 in order, and entry 0 of the settings array
            // has no node.
            Assert.Equal(Enumerable.Range(1, 18).Select(i => Settings.Maneuvers_Settings_Array[i].Maneuver_Name),
                         Maneuvers.Nodes.Cast<TreeNode>().Select(Node => Node.Text));
            Assert.Equal(4, Get<TreeView>(Form, "Accident_Types_Tree_View").Nodes.Count);
            Assert.Equal(5000, Get<NumericUpDown>(Form, "Wide_Turn_Time_Numeric").Value);
            Assert.Equal(45, Get<NumericUpDown>(Form, "Installation_Angle_Minimal_Value_Numeric").Value);
            Assert.Equal(3500, Get<NumericUpDown>(Form, "Manuver_Params_Time_To_Report_Numeric").Value);
            Assert.Equal(-83, Get<NumericUpDown>(Form, "Accident_Neg_Trigger_On_X_Numeric").Value);
            Assert.Equal(5000, Get<NumericUpDown>(Form, "Off_Road_Total_Sum_Level_3_Numeric").Value);
        }

        /// <summary>
        /// Edits on every tab land in the settings, are saved, and show again in a second window
        /// that opens the file the way File > Open > Settings file does.
        /// </summary>
        [Fact]
        public void Edited_Settings_Are_Saved_And_Open_Again()
        {
            string File_Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            Get<NumericUpDown>(Form, "Speed_Second_Level_Numeric").Value = 50;
            Select_Maneuver(Form, 2);
            Get<NumericUpDown>(Form, "Manuver_Second_Level_G_Numeric_Up_Down").Value = 30;
            Get<NumericUpDown>(Form, "Accident_Pos_Trigger_On_X_Numeric").Value = 100;
            Get<NumericUpDown>(Form, "Off_Road_Total_Sum_Level_1_Numeric").Value = 100000;

            // Setting the numeric value alone is enough for the label beside it to show the new
            // figure.
            Assert.Equal("+/- 0.545", Get<Label>(Form, "Manuver_Second_Level_G_Label").Text);
            // Buzzer notifications off, with off road active, turn off the off-road buzzer only.
            Get<CheckBox>(Form, "Off_Road_Active_Check_Box").Checked = true;
            Get<CheckBox>(Form, "Buzzer_Notification_Active_CheckBox").Checked = false;
            // After these two changes, the buzzer combo is at index 0 while the LED combo is at
            // index 5.
            Assert.Equal(new[] { 0, 5 }, new[] { Get<ComboBox>(Form, "Off_Road_Turn_On_Buzzer_ComboBox").SelectedIndex, Get<ComboBox>(Form, "Off_Road_Turn_On_Led_ComboBox").SelectedIndex });
            // The save reads the settings object, not the controls, so the edits above only reach
            // the file if they already landed in All_Settings_Var.
            new IniFile.APPLICATION_SETTINGS().Save_Application_Settings(Get<ALL_PARAMETERS_STRUCT>(Form, "All_Settings_Var"), File_Path);

            Form1 Second = Open_Window();
            try
            {
                ALL_PARAMETERS_STRUCT Loaded = Get<ALL_PARAMETERS_STRUCT>(Second, "All_Settings_Var");
                // Loaded is the second window's own settings object. A return of 0 means no errors
                // were counted, as the error-count test in Settings_Tests shows with a return of
                // 2.
                Assert.Equal(0, new IniFile.APPLICATION_SETTINGS().Load_Application_Settings(ref Loaded, File_Path));
                // These calls and the two handler calls redraw the global, off-road, accident and
                // maneuver tabs from the loaded values, as opening a settings file does.
                Call(Second, "Update_Gui_With_Global_params");
                Call(Second, "Update_Gui_With_Off_Road_params");
                Call(Second, "Accident_Types_Tree_View_AfterSelect", null, null);
                Select_Maneuver(Second, 2);

                Assert.Equal(50, Get<NumericUpDown>(Second, "Speed_Second_Level_Numeric").Value);
                Assert.Equal(30, Get<NumericUpDown>(Second, "Manuver_Second_Level_G_Numeric_Up_Down").Value);
                Assert.Equal(100, Get<NumericUpDown>(Second, "Accident_Pos_Trigger_On_X_Numeric").Value);
                Assert.Equal(100000, Get<NumericUpDown>(Second, "Off_Road_Total_Sum_Level_1_Numeric").Value);
            }
            finally
            {
                // This cleanup runs even when an assertion fails, so no second window or temp file
                // is left behind.
                Second.Close();
                Second.Dispose();
                File.Delete(File_Path);
            }
        }

        [Fact]
        public void Commands_File_Sends_The_Current_Settings()
        {
            Get<NumericUpDown>(Form, "Speed_Second_Level_Numeric").Value = 50;
            MESSAGE_BUILDER.Message_Builder_Class Builder = Get<MESSAGE_BUILDER.Message_Builder_Class>(Form, "Message_Builder");

            // Of the lines built to send every setting, the one carrying field 700 holds the
            // settings text as its last comma-separated field, followed by a closing quote that
            // TrimEnd removes.
            string Send_All = Builder.Create_All_Serevr_Commands(Get<ALL_PARAMETERS_STRUCT>(Form, "All_Settings_Var"), true).First(Line => Line.Contains(",700,"));
            ALL_PARAMETERS_STRUCT Sent = new ALL_PARAMETERS_STRUCT();

            // Parsing that field into a fresh object and reading back 50 shows that the command
            // carries the edited value, not the default.
            Assert.True(Sent.Update_Settings_From_File_Data(Send_All.TrimEnd('"').Split(',').Last()));
            Assert.Equal(50, Sent.Global_Settings.Speed_Second_Level);
        }

        /// <summary>
        /// Data read from an .acc file is replayed onto the plots, GPS fields and maneuver label
        /// without growing the list it replays.
        /// </summary>
        [Fact]
        public void Accident_File_Data_Is_Replayed()
        {
            Data_Types.GPS_Data Fix = new Data_Types.GPS_Data { Speed = "52", Heading = "90", Day = "14", Month = "12", Year = "2026", Hour = "10", Minute = "30", Second = "02", Latitude = "32.1", Longitude = "34.6" };
            // These three calls with the same mode argument fill the list that the replay walks.
            Call(Form, "Set_GPS_Values_On_GUI", Fix, (byte)2);
            Call(Form, "Set_Accelerometer_Values_On_GUI", new Data_Types.Accelerometer_Data { X = 4000, Y = -2000, Z = 8192 }, (byte)2);
            Call(Form, "Set_Maneuver_Report_Values_On_GUI", new Data_Types.Manuver_Report_Data { Manuver_Description = "BRAKING IN HIGH LEVEL" }, (byte)2);
            // Clear empties the GPS fields, so any text seen after the ticks can only come from
            // the replay.
            Call(Form, "Clear_Button_Click", null, null);
            Assert.Equal("", Get<TextBox>(Form, "GPS_Speed_TextBox").Text);

            Call(Form, "Play_Click", null, null);
            for (int Tick = 0; Tick < 3; Tick++)
            {
                // The timer handler is invoked directly instead of waiting for the timer.
                Call(Form, "On_Show_Accident_Tick", null, null);
            }

            // Still three entries: replaying shows the stored data without appending it again.
            Assert.Equal(3, Get<System.Collections.Generic.List<object>>(Form, "Viewer_Mode_Object_Data_List").Count);
            Assert.Equal("52", Get<TextBox>(Form, "GPS_Speed_TextBox").Text);
            Assert.Equal("BRAKING IN HIGH LEVEL", Get<Label>(Form, "Maneuver_Result_Label").Text);
        }
    }
}
