using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ENET3_Manage;
using GLOBALS;
using Xunit;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// Connect, load settings, send settings and the unit commands as Form1 joins them: a Form1
    /// loaded as the program loads it, its buttons' own handlers, then the CommunicationTimer
    /// tick's send and receive parts (Enet3_Manager, Process_Recieved_Message, the parser and
    /// ALL_PARAMETERS_STRUCT) up to the box each job ends in. The stand-in unit is the peer over
    /// a socat pair. Form1's load makes a Communication_Manger, hence the collection.
    /// </summary>
    [Collection("Communication_Manger")]
    public class Unit_Commands_Tests : Unit_Window
    {
        /// <summary>
        /// Loads the form, starts the stand-in on the pair's unit end (no echo for the USB link)
        /// and clicks Connect with the link type and USB box set, then sends 703 as the tick does.
        /// </summary>
        private void Connect(int Link_Type, bool Usb)
        {
            Load_Form();
            Start_Unit(Usb ? "--no-echo" : "");

            Field<ComboBox>("Star_Link_Type_Combo").SelectedIndex = Link_Type;
            Field<CheckBox>("Connect_To_USB_CheckBox").Checked = Usb;
            // As the port combo's handler sets it for the chosen port.
            Field<SerialPort>("PortConection").PortName = Pair.Program_End;
            Call("On_Connect_Button_Click", null, EventArgs.Empty);
            Field<System.Windows.Forms.Timer>("CommunicationTimer").Stop();
            Send_Command();
        }

        /// <summary>
        /// The send part of a CommunicationTimer tick. The tick's own read could take the reply
        /// in the same call and show its box, so the test reads in Next_Result.
        /// </summary>
        private void Send_Command()
        {
            bool Zaltazo_Protocol = Field<ComboBox>("Star_Link_Type_Combo").SelectedIndex == 0;

            Assert.True(Field<Enet3_Manager>("ENET3").Send_Command_To_Comm(Field<SerialPort>("PortConection"), Field<List<Command_To_Send_Object>>("Commands_List")[0].Command_Data, Zaltazo_Protocol));
        }

        /// <summary>
        /// Clicks a button's handler, sends its command and gives the reply's result text.
        /// </summary>
        private string Click(string Handler)
        {
            Call(Handler, null, EventArgs.Empty);
            Send_Command();
            Process_Message_Result Result = Next_Result();
            Assert.NotNull(Result);
            return Result.Text_Result;
        }

        private NumericUpDown Numeric(string Name)
        {
            return Field<NumericUpDown>(Name);
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(0, true)]
        [InlineData(1, false)]
        [InlineData(1, true)]
        public void Connect_Shows_The_Version_And_Disconnect_Closes_The_Port(int Link_Type, bool Usb)
        {
            Connect(Link_Type, Usb);

            Assert.Equal("The Device Is Connected", Next_Result().Text_Result);
            Call("Process_Leds");
            Assert.Equal(new[] { Color.Red, Color.LimeGreen }, new[] { Field<Panel>("Led_TX").BackColor, Field<Panel>("Led_RX").BackColor });
            Assert.Equal("SV: 1.05 , HV: 2.00", Field<ToolStripStatusLabel>("Version_Status_Label").Text);
            Assert.Equal("The Unit Is Connected", Field<ToolStripStatusLabel>("Status_Label").Text);
            Assert.True(Field<Button>("LoadParamsButton").Enabled);
            Assert.False(Field<Button>("ConnectButton").Enabled);

            Call("On_Disconnect_Button_Click", null, EventArgs.Empty);
            Assert.False(Field<SerialPort>("PortConection").IsOpen);
            Assert.False(Field<Button>("LoadParamsButton").Enabled);
            Assert.True(Field<Button>("ConnectButton").Enabled);
        }

        /// <summary>
        /// Each Load button brings its fields back from edited values to the unit's (the
        /// stand-in's defaults); the maneuver and accident loads are for the selected node 1.
        /// </summary>
        [Fact]
        public void Loads_Show_The_Units_Settings()
        {
            Connect(1, true);
            Next_Result();
            string[][] Loads =
            {
                new[] { "Load_Global_Settings_Button_Click", "Wide_Turn_Time_Numeric", "4321", "5000", "Global" },
                new[] { "Load_Specific_Maneuver_Settings_Button_Click", "Manuver_Params_Ignoring_Time_Numeric", "17", "0", "Maneuver" },
                new[] { "Load_Accident_Settings_Button_Click", "Accident_Speed_Level_Numeric", "44", "30", "Accident" },
                new[] { "Load_Off_Road_Settings_Button_Click", "Off_Road_Total_Sum_Level_1_Numeric", "654", "500", "Off-Road" },
                new[] { "Load_All_Settings_Button_Click", "Speed_Second_Level_Numeric", "55", "40", "All Device" }
            };

            foreach (string[] Load in Loads)
            {
                Numeric(Load[1]).Value = decimal.Parse(Load[2]);
                Assert.Equal("Succssesfully Finish To Load " + Load[4] + " Settings.", Click(Load[0]));
                Assert.Equal(decimal.Parse(Load[3]), Numeric(Load[1]).Value);
            }
        }

        /// <summary>
        /// Each Send button's settings are stored by the unit: after other edits, Load all shows
        /// what was sent.
        /// </summary>
        [Fact]
        public void Sent_Settings_Are_Stored_By_The_Unit()
        {
            Connect(0, false);
            Next_Result();
            string[][] Sends =
            {
                new[] { "Send_Only_Global_Settings_Button_Click", "Wide_Turn_Time_Numeric", "4321", "Global" },
                new[] { "Send_Only_Specific_Maneuver_Settings_Button_Click", "Manuver_Params_Ignoring_Time_Numeric", "17", "Maneuver" },
                new[] { "Send_Only_Accident_Settings_Button_Click", "Accident_Speed_Level_Numeric", "44", "Accident" },
                new[] { "Send_Only_Off_Road_Settings_Button_Click", "Off_Road_Total_Sum_Level_1_Numeric", "654", "Off-Road" },
                new[] { "Send_All_Device_Settings_Button_Click", "Speed_Second_Level_Numeric", "55", "All" }
            };

            foreach (string[] Send in Sends)
            {
                Numeric(Send[1]).Value = decimal.Parse(Send[2]);
                Assert.Equal("Succssesfully Finish To Set " + Send[3] + " Settings In Device.", Click(Send[0]));
            }
            foreach (string[] Send in Sends)
            {
                Numeric(Send[1]).Value = Numeric(Send[1]).Minimum;
            }

            Click("Load_All_Settings_Button_Click");
            foreach (string[] Send in Sends)
            {
                Assert.Equal(decimal.Parse(Send[2]), Numeric(Send[1]).Value);
            }
        }

        /// <summary>
        /// Set defaults and Delete accident data as their question's Yes leaves them, then Reset,
        /// Load unit angle and Reset old unit angles.
        /// </summary>
        [Fact]
        public void Unit_Commands_Show_The_Units_Answer()
        {
            Connect(1, false);
            Next_Result();
            MESSAGE_BUILDER.Message_Builder_Class Builder = Field<MESSAGE_BUILDER.Message_Builder_Class>("Message_Builder");
            Command_To_Send_Object[] After_Question = { Builder.Prepare_Get_Set_Device_Settings_To_Defaults_Command(false, 35), Builder.Prepare_Clear_Accident_Data_Command(false, 35) };

            foreach (Command_To_Send_Object Command in After_Question)
            {
                Call("Reset_Communication_Variabels");
                Field<List<Command_To_Send_Object>>("Commands_List").Add(Command);
                Send_Command();
                Assert.Equal(Command.Message_To_Show_On_Succssesfully_Transaction_Finish, Next_Result().Text_Result);
            }
            Assert.Equal("Succssesfully Finish To Preform Reset To Device.", Click("Do_Reset_Button_Click"));
            Assert.Contains("Angle On X --> 12° \n\n Angle On Y --> -7° \n\n Angle On Z --> 3°", Click("Load_Device_Angle_Button_Click"));
            Assert.Equal("Succssesfully Finish To Clear Installation Angle Data From Device.", Click("Reset_Old_Unit_Angles_Button_Click"));
            Assert.Contains("Angle On X --> 0° \n\n Angle On Y --> 0° \n\n Angle On Z --> 0°", Click("Load_Device_Angle_Button_Click"));
        }

        /// <summary>
        /// The unit refuses a 700 with a record it rejects (154,0). No field of the program can
        /// make such a record, so an accident set ID is put out of range here.
        /// </summary>
        [Fact]
        public void Refused_Settings_Show_The_Commands_Error_Text()
        {
            Connect(0, true);
            Next_Result();
            Field<ALL_PARAMETERS_STRUCT>("All_Settings_Var").Accident_Settings_Array[4].Configuration_Settings_Set_ID = 5;

            Call("Send_Only_Accident_Settings_Button_Click", null, EventArgs.Empty);
            Send_Command();
            Process_Message_Result Result = Next_Result();

            Assert.Equal((byte)Process_Message_Result_Type.Have_Nck_Message_To_Print, Result.Message_Result);
            Assert.Equal("Have Error While Try To Set Accident Settings In Device.", Result.Text_Result);
        }

        /// <summary>
        /// With the unit gone after connecting, the ticks send the command four times, then show
        /// the error box (closed here by a timer) and disconnect.
        /// </summary>
        [Fact]
        public void No_Answer_Ends_In_The_Error_Box_And_A_Disconnect()
        {
            Connect(1, true);
            Next_Result();
            Unit.Kill();
            Unit.WaitForExit(5000);
            string Box_Caption = null;
            System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 100 };
            Closer.Tick += (Sender, Args) =>
            {
                foreach (Form Box in Application.OpenForms.Cast<Form>().Where(Open => !(Open is Form1)).ToList())
                {
                    Box_Caption = Box.Text;
                    Box.Close();
                }
            };
            Closer.Start();

            Call("Load_Global_Settings_Button_Click", null, EventArgs.Empty);
            DateTime Deadline = DateTime.Now.AddSeconds(20);
            while (Field<SerialPort>("PortConection").IsOpen && (DateTime.Now < Deadline))
            {
                Call("Process_Communication_With_Configuration_Application");
            }
            Closer.Dispose();

            Assert.Equal("CAN Engine Config Error", Box_Caption);
            Assert.Equal("The unit is disconnected", Field<ToolStripStatusLabel>("Status_Label").Text);
            string Sent = Encoding.ASCII.GetString(Pair.Read_From_Unit_End(1000, 1000));
            Assert.Equal(4, (Sent.Length - Sent.Replace("35,702,", "").Length) / "35,702,".Length);
        }
    }
}
