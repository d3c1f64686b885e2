using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ENET3_Manage;
using GLOBALS;
using IniFile;
using Xunit;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// Accident download, firmware upgrade, safety events and the events log as Form1 joins them:
    /// a Form1 loaded as the program loads it, its own port and Enet3_Manager, and its private
    /// handlers called as its communication timer calls them, up to the message box each job
    /// ends in. The stand-in unit is the peer over a socat pair. Form1's load makes a
    /// Communication_Manger, hence the collection.
    /// </summary>
    [Collection("Communication_Manger")]
    public class Unit_Data_Tests : Unit_Window
    {
        // Two seconds in the '#' lines Save_Long_Data_Recieved writes.
        private static readonly string[] Recording =
        {
            "3#40#2024#03#15#10#20#30#90#32.123456#-34.654321",
            "1#10#1#-2#1000",
            "1#10#3#-4#999",
            "3#41#2024#03#15#10#20#31#91#32.123456#-34.654321",
            "1#10#5#-6#998"
        };

        private const string Version_Ini =
            "[V1]\r\nBlocks=0003\r\nCRC=1A2B3C4D\r\nHardwareID=258\r\n0=00112233\r\n1=7B7D10\r\n2=FFEE\r\n" +
            "[V2]\r\nBlocks=0002\r\nCRC=00FF\r\nHardwareID=7\r\n0=AA\r\n1=BBCC\r\n";

        private List<string> Temp_Files = new List<string>();

        private void Set_Field(string Name, object Value)
        {
            typeof(Form1).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, Value);
        }

        private string Temp_File(string Extension, string Content)
        {
            string File_Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Extension);

            Temp_Files.Add(File_Path);
            if (Content != null)
            {
                File.WriteAllText(File_Path, Content);
            }
            return File_Path;
        }

        /// <summary>
        /// Loads the form, starts the stand-in (serial link: it echoes) on the pair's unit end and
        /// opens the form's port on the program end, as Connect does with the USB box unticked.
        /// </summary>
        private void Connect(string Unit_Arguments)
        {
            Load_Form();
            Start_Unit(Unit_Arguments);

            SerialPort Port = Field<SerialPort>("PortConection");
            Port.PortName = Pair.Program_End;
            Port.Open();
            Field<Enet3_Manager>("ENET3").Is_USB_Communication = false;
        }

        /// <summary>
        /// Load accident data after its file dialog: the 705 command listed and sent, then the
        /// replies handled.
        /// </summary>
        private Process_Message_Result Load_Accident_Data(string Acc_File)
        {
            Set_Field("AccidentFileName", Acc_File);
            Call("Reset_Communication_Variabels");
            Command_To_Send_Object Command = new MESSAGE_BUILDER.Message_Builder_Class().Prepare_Get_Accident_Data_Command(false, 35);
            Field<List<Command_To_Send_Object>>("Commands_List").Add(Command);
            Assert.True(Field<Enet3_Manager>("ENET3").Send_Command_To_Comm(Field<SerialPort>("PortConection"), Command.Command_Data, true));
            return Next_Result();
        }

        private string[] Grid_Row(string Grid_Name)
        {
            return Field<DataGridView>(Grid_Name).Rows[0].Cells.Cast<DataGridViewCell>().Select(Cell => Convert.ToString(Cell.Value)).ToArray();
        }

        [Fact]
        public void Accident_Data_Is_Written_To_The_Acc_File()
        {
            string Acc_File = Temp_File(".acc", null);

            Connect("--acc " + Temp_File(".acc", string.Join("\n", Recording) + "\n"));
            Process_Message_Result Result = Load_Accident_Data(Acc_File);

            Assert.Equal("Succssesfully Finish To Load Accident Data From Device.", Result.Text_Result);
            Assert.Equal(Recording, File.ReadAllLines(Acc_File));
        }

        [Fact]
        public void Unit_Without_Accident_Data_Answers_Nck()
        {
            string Acc_File = Temp_File(".acc", null);

            Connect("");
            Process_Message_Result Result = Load_Accident_Data(Acc_File);

            Assert.Equal((byte)Process_Message_Result_Type.Have_Error_Message_To_Print, Result.Message_Result);
            Assert.Equal("Have No Accident Data Stored In Device.", Result.Text_Result);
            Assert.False(File.Exists(Acc_File));
        }

        [Fact]
        public void Upgrade_Sends_The_Chosen_Versions_Blocks()
        {
            string Received = Temp_File(".txt", null);

            Connect("--upgrade-out " + Received);
            // As Open_Version_File_Button_Click leaves them with V2 picked in the combo.
            Set_Field("Vesrion_Upgrade_File_Name", Temp_File(".ini", Version_Ini));
            Set_Field("VERSION_UPGRADE", new Version_Upgrade_Manager(Field<string>("Vesrion_Upgrade_File_Name")));
            Set_Field("Vesrion_Upgrade_Section_Name", "V2");
            Call("Start_Burn_Button_Click", null, EventArgs.Empty);
            Assert.True(Field<bool>("Send_Version_Upgrade_Command"));

            Enet3_Manager Enet3 = Field<Enet3_Manager>("ENET3");
            DateTime Deadline = DateTime.Now.AddSeconds(10);
            while ((DateTime.Now < Deadline) && !File.Exists(Received))
            {
                if (!Enet3.Read_Data_From_Comm(Field<SerialPort>("PortConection")))
                {
                    Thread.Sleep(5);
                }
                // The finish reply (7B FF FF 7D) disconnects and shows the box: not handled here.
                else if (Enet3.Incoming_Data_Buffer[1] != 0xFF || Enet3.Incoming_Data_Buffer[2] != 0xFF)
                {
                    Call("Process_Recieved_Version_Upgrade_Message");
                }
            }
            while ((DateTime.Now < Deadline) && (!File.Exists(Received) || File.ReadAllLines(Received).Length < 2))
            {
                Thread.Sleep(10);
            }

            Assert.Equal(new[] { "1=BBCC", "0=AA" }, File.ReadAllLines(Received));
            Assert.Equal(100, Field<ToolStripProgressBar>("Progress_Status_Bar").Value);
        }

        [Fact]
        public void File_With_No_Sections_Is_Not_A_Version_File()
        {
            Version_Upgrade_Manager Manager = new Version_Upgrade_Manager(Temp_File(".ini", "Blocks=0002\r\n0=AA\r\n1=BB\r\n"));

            Assert.False(Manager.Is_File_Valid);
            Assert.Null(Manager.Get_Sections_Names_List());
        }

        // ZALTAZO replies as the unit sends them: "08,0F,TYPE,0,1,1," then hex; '*' is the
        // receive time.
        [Theory]
        [InlineData("Process_Recieved_Safety_Maneuvers_Events", "716,0,1,1,020301F4000A0063001E0137E807030F0A141E5A00201C3412229E204E", "Safety_Maneuvers_Events_Grid",
            "2|Braking|Dnagerous|500|10|NULL|30|*|15/03/2024 10:20:30,55,90,32.124433,-34.683333")]
        [InlineData("Process_Recieved_Safety_Long_Maneuver_Notification", "717,0,1,1,0501010137E807030F0A141E5A00201C3412229E204E000100020003000400050006", "Safety_Maneuvers_Events_Grid",
            "5|Wide Left Turn(Long Maneuver Notification)|Normal|1000|NULL|NULL|NULL|*|NULL")]
        [InlineData("Process_Recieved_Safety_Accident_Notifications_Events", "719,0,1,1,8F0050FFA6002D0301", "Safety_Accident_Notifications_Grid",
            "Real Accident Event Notification|80|-90|45|Accident In Front_Right|Ignition On|*")]
        [InlineData("Process_Recieved_Safety_Drive_Status_Changed_Event_Notifications", "720,0,1,1,01006400C8012C", "Safety_Drive_Status_Changed_Notifications_Grid",
            "Ride Status Became Aggressive|100|200|300|*")]
        [InlineData("Process_Recieved_System_Too_Activated_Event_Notifications", "721,0,1,1,0709", "Safety_System_Too_Activated_Notifications_Grid", "7|9|*")]
        [InlineData("Process_Recieved_Wrong_Installation_Angle_Event_Notifications", "722,0,1,1,0001FFFE0003FFFC0005FFFA", "Safety_Wrong_Installation_Angle_Notifications_Grid",
            "1|-2|3|-4|5|-6|*")]
        public void Safety_Event_Fills_Its_Grid_Row(string Handler, string Message, string Grid_Name, string Expected_Row)
        {
            Load_Form();
            List<byte> Data = Encoding.ASCII.GetBytes("08,0F," + Message).ToList();

            Assert.True((bool)Call(Handler, Data, false, null));

            string[] Row = Grid_Row(Grid_Name);
            string[] Expected = Expected_Row.Split('|');
            Assert.Equal(Expected.Length, Row.Length);
            for (int Index = 0; Index < Row.Length; Index++)
            {
                Assert.True(Expected[Index] == "*" ? Regex.IsMatch(Row[Index], @"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d$") : Expected[Index] == Row[Index], Row[Index]);
            }
        }

        [Fact]
        public void Events_Log_Line_Fills_Its_Row_With_Its_Own_Date()
        {
            Load_Form();
            // Column 5: binary ",35,721,1,1,1," 22 09 between the 0x22 marks, each byte + 8 in hex;
            // the payload's 0x22 escaped as 1B 42.
            string[] Columns = "1\t01/02/2025 08:00:06\tUNIT7\tx\t141\t84-38-38-2A-3B-3D-34-3F-3A-39-34-39-34-39-34-39-34-23-4A-11-2A".Split('\t');

            List<byte> Data = (List<byte>)Call("Get_Data_List_From_File_Data", Columns[5]);

            Assert.True((bool)Call("Process_Recieved_System_Too_Activated_Event_Notifications", Data, false, Columns[1]));
            Assert.Equal(new[] { "34", "9", "01/02/2025 08:00:06" }, Grid_Row("Safety_System_Too_Activated_Notifications_Grid"));
        }

        public override void Dispose()
        {
            base.Dispose();
            foreach (string File_Path in Temp_Files)
            {
                File.Delete(File_Path);
            }
        }
    }
}
