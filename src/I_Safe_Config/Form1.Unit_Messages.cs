/*
 * Interprets messages received from the connected unit and turns them into GUI updates and into
 * results for the command sequence. Process_Recieved_Message is the entry point. While a command
 * in Commands_List at Commands_List_Position is pending, it hands the bytes to the handler for
 * that command's type; otherwise it tries the event handlers in turn. Each handler builds its own
 * Message_Parser_Class, matches a message number and ACKs the unit, then parses the binary payload
 * and reads the fields in order through a shared index. The version upgrade exchange is driven
 * separately, from the raw ENET3.Incoming_Data_Buffer. The ZALTAZO choice in Star_Link_Type_Combo
 * is passed on every match and parse call, so it selects the framing for all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GLOBALS;
using INCOMING_MESSAGE_PARSER;

namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Drives one step of the version upgrade. The unit replies with a four-byte buffer
        /// carrying the offset it wants next, and that offset decides whether to start, send
        /// another block or finish.
        /// </summary>
        private void Process_Recieved_Version_Upgrade_Message()
        {

            // A buffer of any other length is ignored, so partial or unrelated data leaves the
            // upgrade where it was.
            if (ENET3.Incoming_Data_Buffer.Count == 4)
            {
                // Bytes 1 and 2 form a big-endian 16-bit offset, byte 1 being the high byte; for
                // example 0x01 and 0x2C give 0x012C, which is 300.
                ushort Recieved_Offset = this.ENET3.Incoming_Data_Buffer[1];
                Recieved_Offset <<= 8;
                Recieved_Offset = (ushort)(this.ENET3.Incoming_Data_Buffer[2] | Recieved_Offset);

                // Do_Init is called before branching, so it runs for every four-byte reply; the
                // finishing branch calls it a second time.
                ENET3.Do_Init();
                // Offset 65533 is the start request. The block for that offset is sent, and the
                // buttons are switched with Set_Button_States(true).
                if (Recieved_Offset == 65533)
                {

                    Set_Button_States(true);
                    this.Status_Label.Text = "Start Version Upgrade";

                    //Version Upgrade -  2
                    ENET3.Send_Version_Upgrade_Array(VERSION_UPGRADE.Get_Block_Data(65533, Vesrion_Upgrade_Section_Name), PortConection);
                }
                else if (Recieved_Offset == 65535)
                {
                    //actions of finish
                    Reset_Communication_Variabels();
                    // After 65535 the transfer is over: the communication variables are reset,
                    // ENET3 is re-initialised and Process_Version_Upgrade_Protocol is cleared
                    // before the port is closed.
                    this.ENET3.Do_Init();
                    this.ENET3.Process_Version_Upgrade_Protocol = false;
                    // The disconnect click handler is called directly with a null sender and null
                    // args, so that handler must not depend on either.
                    On_Disconnect_Button_Click(null, null);
                    MessageBox.Show("Succesfully finish to Upgrade version.", "Fuel Tracker Config", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    //Send additonal blocks of data
                    ENET3.Send_Version_Upgrade_Array(VERSION_UPGRADE.Get_Block_Data(Recieved_Offset, Vesrion_Upgrade_Section_Name), PortConection);
                    // Progress is computed from the offset the unit just asked for and cast to
                    // int. The value must lie within the bar's Minimum and Maximum, or setting
                    // Value throws.
                    var Progress_Persetage = VERSION_UPGRADE.Calculate_Progress_Percentage(Recieved_Offset, Vesrion_Upgrade_Section_Name);
                    Progress_Status_Bar.Value = (int)Progress_Persetage;
                    this.Status_Label.Text = ((int)Progress_Persetage).ToString() + " % ";

                }
            }

        }

        /// <summary>
        /// Handles reply 711 to the version request. It reads the software and hardware versions as
        /// major and minor bytes, decides from the hardware version whether the magnetometer
        /// objects are shown, and marks the application as connected.
        /// </summary>
        private Process_Message_Result Process_Recieved_Version_Information(List<byte> Data_List)
        {

            // A hardware version of 2.00 or higher turns the magnetometer objects on.
            UInt32 Minimum_Need_Version = 2;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            //id line - Data unit - imei - 4 bytes ID -Version Software (0 to 99) *100 + Version Hardware (0 to 99) - counter--
            //711 D 999999999999999 99999999 9999 99 4 5103 39000 58796 1 1 C

            String Version_SW = "IGNIS";
            // These placeholders reach the label only on the parsed path, and that path always
            // overwrites them first, so they are never shown.
            String Version_HW = "IGNIS";

            // With the ZALTAZO link type selected, its framing is used for matching and parsing.
            if (Message_Parser.Check_If_Message_Is_Match(711, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                // The ACK goes out as soon as the number matches and before parsing, so the unit
                // is acknowledged even when the payload then proves too short.
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= 4)
                {

                    byte Version_SW_Major = Message_Parser.Binary_Result_List[0];
                    byte Version_SW_Minor = Message_Parser.Binary_Result_List[1];
                    // The minor part is padded to two digits, so major 3 and minor 5 give "3.05"
                    // and not "3.5".
                    Version_SW = Version_SW_Major.ToString() + "." + Version_SW_Minor.ToString("00");

                    byte Version_HW_Major = Message_Parser.Binary_Result_List[2];
                    byte Version_HW_Minor = Message_Parser.Binary_Result_List[3];
                    Version_HW = Version_HW_Major.ToString() + "." + Version_HW_Minor.ToString("00");



                    decimal Version;

                    // If the conversion throws, Is_Need_To_Show_Magnometer_Objects keeps its
                    // previous value.
                    try
                    {


                        // The invariant culture makes the dot the decimal separator whatever the
                        // PC's locale. For example, hardware 1 and 7 give 1.07, which is below 2
                        // and hides the objects, while 2 and 0 give 2.00, which shows them.
                        Version = Convert.ToDecimal(Version_HW, System.Globalization.CultureInfo.InvariantCulture);

                        if (Version >= Minimum_Need_Version)
                        {
                            Is_Need_To_Show_Magnometer_Objects = true;
                        }
                        else
                        {
                            Is_Need_To_Show_Magnometer_Objects = false;
                        }



                    }
                    catch (Exception e)
                    {


                    }


                    Version_Status_Label.Text = "SV: " + Version_SW + " , " + "HV: " + Version_HW;
                    Status_Label.Text = "The Unit Is Connected";
                    Application_Connected_To_Device_Status = (byte)Comm_Status_Values.Comm_Connected;
                    Hide_Or_Show_Magnomter_Objects();

                    Set_Button_States(false);

                    // The success text comes from the pending command entry, so
                    // Commands_List_Position must still point at the version command when this
                    // runs.
                    return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Succssesfully_Transaction_Finish, MessageBoxIcon.Information);

                }
            }
            // Reached when the message is not 711, fails to parse or has fewer than four payload
            // bytes.
            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);


        }

        /// <summary>
        /// Process Recieved Message
        /// Massage Will Be Process Only If There Is Command Was Sent
        /// This Function Contain 2 Parts
        /// 
        ///  Part A 
        ///  Check What Was The Last Command We Send
        ///  
        ///  Part B
        ///  Check If We Get Event From Device
        ///  
        /// </summary>
        /// <param name="Data_List"></param>
        /// <returns></returns>
        private Process_Message_Result Process_Recieved_Message(List<byte> Data_List)
        {

            // This default result is returned for a pending command type with no handler, and
            // after Part B whether or not an event matched.
            Process_Message_Result Return_Result = new Process_Message_Result();

            //Part A
            if (Commands_List != null && Commands_List.Count > 0)
            {
                // With a valid position every branch below returns. Part B is therefore reached
                // only when the list is null or empty or the position has run past its end; for
                // example, Count 3 with Position 3 falls through to event handling.
                if (Commands_List_Position < Commands_List.Count)
                {
                    //Device Version Informartion
                    if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_DEVICE_VERSION_INFORMATION)
                    {

                        return Process_Recieved_Version_Information(Data_List);

                    }
                    //Device Angle
                    else if (Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_DEVICE_ANGLE_GET))
                    {
                        return Process_Recieved_Device_Angle(Data_List);
                    }

                    //All Setting Parameters
                    else if (Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_ALL_SETTING_PARAMETERS_SESSION_1) ||
                              Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_ALL_SETTING_PARAMETERS_SESSION_2) ||
                              Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_ALL_SETTING_PARAMETERS_SESSION_3) ||
                              Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_ALL_SETTING_PARAMETERS_SESSION_4) ||
                              Commands_List[Commands_List_Position].Command_Type == (byte)(COMMAND_TYPE.COMMAND_ALL_SETTING_PARAMETERS)
                            )
                    {
                        // All five read-settings command types share one handler, which expects
                        // message 710.
                        return Process_Recieved_Device_Settings(Data_List);
                    }
                    //Get New Set All Parameters From Device
                    else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_1 ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_2 ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_SET_ALL_SETTING_PARAMETERS_SESSION_3 ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_CLEAR_INSTALLATION_ANGLE ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_SET_ALL_SETTING_PARAMETERS ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_SET_READ_ALL_DEFAULT ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_CLEAR_ACCIDENT_DATA ||
                             Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_DEVICE_RESET
                           )
                    {


                        // For the set, clear, read-default and reset commands the reply is only an
                        // acknowledgement. The special ACK is tested first, then the special NCK;
                        // when neither is present, Nothing_To_Do keeps the command pending.
                        if (this.ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Ack_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Succssesfully_Transaction_Finish, MessageBoxIcon.Information);

                        }

                        if (this.ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Nck_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Error_Transaction_Finish, MessageBoxIcon.Error);
                        }
                        else
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);
                        }



                    }
                    //Upgrade Version
                    else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_VERSION_UPGRADE)
                    {
                        // The upgrade command uses the plain ACK check, not the special one used
                        // by the set commands.
                        if (this.ENET3.Is_Ack_Recieved())
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Ack_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Succssesfully_Transaction_Finish, MessageBoxIcon.Information);

                        }
                        else
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);
                        }

                    }
                    //Get Memory Data
                    else if (Commands_List[Commands_List_Position].Command_Type == (byte)COMMAND_TYPE.COMMAND_MEMORY_DATA)
                    {
                        // A NCK ends the memory read with the error text. Anything else goes to
                        // the accident data handler, which returns Nothing_To_Do between the parts
                        // of a multi-part transfer.
                        if (this.ENET3.Is_Nck_Recieved())
                        {
                            return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Error_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Error_Transaction_Finish, MessageBoxIcon.Error);
                        }
                        else
                        {
                            return Process_Recieved_Accident_Data(Data_List);
                        }

                    }
                    else
                    {
                        // An unknown command type returns the default result without looking at
                        // the data.
                        return Return_Result;
                    }

                }

            }

            //PART B
            if (Process_Recieved_Safety_Maneuvers_Events(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            else if (Process_Recieved_Safety_Long_Maneuver_Notification(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            else if (Process_Recieved_Safety_Accident_Notifications_Events(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            else if (Process_Recieved_Safety_Drive_Status_Changed_Event_Notifications(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            else if (Process_Recieved_System_Too_Activated_Event_Notifications(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            else if (Process_Recieved_Wrong_Installation_Angle_Event_Notifications(Data_List, true) == true)
            {
                //Close Timer After Send ACK
                this.ENET3.Do_Init();

            }
            // The event handlers are tried in a fixed order, and the first that recognises its
            // message number ends the chain. Each is passed true so it sends its own ACK, and
            // Do_Init follows. The default result is returned whichever event matched.
            return Return_Result;
        }

        /// <summary>
        /// Handles reply 712 to the angle request. Six payload bytes are read as three signed
        /// 16-bit values for X, Y and Z and formatted into the text shown to the user.
        /// </summary>
        private Process_Message_Result Process_Recieved_Device_Angle(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            String Angle_Information;
            Int16 Angle_On_X;
            Int16 Angle_On_Y;
            Int16 Angle_On_Z;

            // The read position is passed by reference to every Get_Value_From_List call, which
            // reads X, then Y, then Z.
            int Data_Pointer = 0;
            if (Message_Parser.Check_If_Message_Is_Match(712, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {
                //Send Ack 

                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                //Recieved  Message Contain Binary Information

                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
                {
                    // With fewer than six bytes the method falls through to Nothing_To_Do, even
                    // though the ACK has already been sent.
                    if (Message_Parser.Binary_Result_List.Count >= 6)
                    {
                        //Initialize Values From List that we recieved
                        Angle_On_X = (Int16)Get_Value_From_List( Message_Parser.Binary_Result_List, ref Data_Pointer, 2);
                        Angle_On_Y = (Int16)Get_Value_From_List( Message_Parser.Binary_Result_List, ref Data_Pointer, 2);
                        Angle_On_Z = (Int16)Get_Value_From_List( Message_Parser.Binary_Result_List, ref Data_Pointer,2);
                        Angle_Information = String.Format("Succssesfully Finish To Load Device Angle , \n\n Angle On X --> {0}° \n\n Angle On Y --> {1}° \n\n Angle On Z --> {2}° \n\n", Angle_On_X, Angle_On_Y, Angle_On_Z);
                        return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Message_To_Print, Angle_Information, MessageBoxIcon.Information);
                    }
                }

            }
            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);

        }


        /// <summary>
        /// Handles message 710, which carries the full settings block. All_Settings_Var is updated
        /// from the binary payload and the settings views are redrawn; the update's result then
        /// picks the pending command's success or error text.
        /// </summary>
        private Process_Message_Result Process_Recieved_Device_Settings(List<byte> Data_List)
        {

            //Variabels
            Boolean Process_Return_Bool;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            //Recieved  All Setting Parameters  Message 

            if (Message_Parser.Check_If_Message_Is_Match(710, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                //Recieved Message - Send ACK 
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                //Recieved  Message Contain Binary Information

                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
                {

                    // The update's result only selects the message. The GUI refresh below runs
                    // either way, so a rejected payload still causes a redraw.
                    Process_Return_Bool = All_Settings_Var.Update_Settings_From_Comm(Message_Parser.Binary_Result_List);

                    Update_Gui_With_Global_params();

                    Update_Gui_With_Off_Road_params();

                    // The two tree view selection handlers are re-run directly with a null sender
                    // and null args so their views follow the new settings; both must cope with
                    // the nulls.
                    Accident_Types_Tree_View_AfterSelect(null, null);

                    Maneuver_Parameters_TreeView_After_Select(null, null);

                    // Update followed by Refresh makes the form repaint now instead of waiting for
                    // the message loop.
                    this.Update();
                    this.Refresh();

                    if (Process_Return_Bool == true)
                    {


                        return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Succssesfully_Transaction_Finish, MessageBoxIcon.Information);
                    }
                    else
                    {

                        return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Error_Transaction_Finish, MessageBoxIcon.Error);
                    }
                }

            }

            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);

        }

        /// <summary>
        /// Function That Process Accident Data 
        /// After this Finction we will have File Wit Lilo LOg Format
        /// Using Mediator VAlue To Calculate Data
        /// </summary>
        /// <param name="Data_List"></param>
        /// <returns></returns>
        private Process_Message_Result Process_Recieved_Accident_Data(List<byte> Data_List)
        {
            //Variabels
            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            // Either 713 or 714 is accepted. Message_Parser.Current_Message_Type is then handed to
            // the one-second decoder and to the saver.
            if (Message_Parser.Check_If_Message_Is_Match(713, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) ||
                 Message_Parser.Check_If_Message_Is_Match(714, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                //Recieved Message - Send ACK 
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                //Since We Have One More Message We Need To increase The Timer That Listen To New Messages
                Send_Command_Timeout_Timer = 300;
                // Reloading the timeout to 300 and clearing the retry count on every part keeps
                // the memory read command alive while a long transfer is still arriving.
                Send_Command_Total_Retries = 0;


                //Recieved  Message Contain Binary Information

                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
                {
                    // Each parsed part is decoded into one second of data and offered to
                    // Recieved_Long_Data_Data_List. A part that fails to parse adds nothing, but
                    // its last-message flag is still checked below.
                    Try_To_Add_Accident_Or_Long_Maneuver_1_Second_Data_Into_Long_Data_List(Get_One_Second_Accident_or_Long_Maneuver_Data(Message_Parser.Binary_Result_List, Message_Parser.Current_Message_Type));

                }

                // A part that is not the last returns Nothing_To_Do so the command stays pending.
                // On the last part the data counts as complete only if the list holds exactly as
                // many entries as the first entry's Total_Seconds_Length. For example, 20 entries
                // with a length of 20 are saved to AccidentFileName, while 19 entries, or an empty
                // or null list, give the invalid data error.
                if (Message_Parser.Is_Last_Message != 0)
                {
                    if (Recieved_Long_Data_Data_List != null)
                    {
                        if (Recieved_Long_Data_Data_List.Count > 0)
                        {
                            if (Recieved_Long_Data_Data_List.Count == Recieved_Long_Data_Data_List[0].Total_Seconds_Length)
                            {
                                Save_Long_Data_Recieved(Message_Parser.Current_Message_Type, true, AccidentFileName, true);

                                return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Message_To_Print, Commands_List[Commands_List_Position].Message_To_Show_On_Succssesfully_Transaction_Finish, MessageBoxIcon.Information);


                            }


                        }
                    }
                    return new Process_Message_Result((byte)Process_Message_Result_Type.Have_Error_Message_To_Print, "Have Invalid Accident Data Inside Device", MessageBoxIcon.Error);

                }
            }


            return new Process_Message_Result((byte)Process_Message_Result_Type.Nothing_To_Do, "", MessageBoxIcon.Information);
        }


        /// <summary>
        /// Handles maneuver events 715 and 716. The second parameter decides whether an ACK is
        /// sent, and the third supplies the time shown. A valid event becomes a new top row of
        /// Safety_Maneuvers_Events_Grid and the method returns true; any other input returns false.
        /// </summary>
        private Boolean Process_Recieved_Safety_Maneuvers_Events(List<byte> Data_List, Boolean Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {
            //Variabels
            int Index = 0;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();


            if (Message_Parser.Check_If_Message_Is_Match(715, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) ||
                 Message_Parser.Check_If_Message_Is_Match(716, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                // A caller that passes false gets the row without any ACK being sent.
                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                }

                // Ten bytes: type (1), level (1), time in ms (2) and the strongest X, Y and Z (2 each,
                // signed).
                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= (10))
                {

                    var Maneuver_Type = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                    var Maneuver_Level = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                    var Time_Msec = (UInt16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                    var X_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                    var Y_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                    var Z_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);

                    var GPS_Data = "NULL";

                    // The GPS tail is read only for 716, starting where the ten fixed bytes end.
                    // For 715 the cell shows "NULL".
                    if (Message_Parser.Current_Message_Type == 716)
                    {
                        GPS_Data = Get_GPS_Tail_As_String(Message_Parser.Binary_Result_List, Index);
                    }


                    //This Is Maneuver 

                    if (Maneuver_Type >= (byte)Safety_Maneuver_Factor_Types.Drive_Factor_Factor && Maneuver_Type <= (byte)Safety_Maneuver_Factor_Types.Running_Red_Light_Factor)
                    {
                        // Type and level must both lie within their enum ranges, bounds included.
                        // Otherwise no row is added and false is returned, even though any ACK has
                        // already gone out.
                        if (Maneuver_Level >= (byte)Manuver_Levels.Unknown_Level && Maneuver_Level <= (byte)Manuver_Levels.Hard_Manuver)
                        {

                            // Inserting at index 0 keeps the newest event at the top of the grid.
                            this.Safety_Maneuvers_Events_Grid.Rows.Insert(0, 1);

                            DataGridViewRow First_Row = this.Safety_Maneuvers_Events_Grid.Rows[0];

                            First_Row.Cells[0].Value = Maneuver_Type.ToString();
                            First_Row.Cells[1].Value = Get_Manuver_Type_Description(Maneuver_Type);
                            First_Row.Cells[2].Value = Get_Manuver_Level_Description(Maneuver_Level);

                            First_Row.Cells[3].Value = Time_Msec.ToString();

                            String X_Strongest_Text;
                            // An axis value of exactly 99 is shown as the text NULL instead of a
                            // number; each axis is tested on its own.
                            if (X_Strongest == 99)
                            {
                                X_Strongest_Text = "NULL";

                            }
                            else
                            {
                                X_Strongest_Text = X_Strongest.ToString();
                            }
                            First_Row.Cells[4].Value = X_Strongest_Text;


                            String Y_Strongest_Text;
                            if (Y_Strongest == 99)
                            {
                                Y_Strongest_Text = "NULL";
                            }
                            else
                            {
                                Y_Strongest_Text = Y_Strongest.ToString();
                            }
                            First_Row.Cells[5].Value = Y_Strongest_Text;

                            String Z_Strongest_Text;
                            if (Z_Strongest == 99)
                            {
                                Z_Strongest_Text = "NULL";
                            }
                            else
                            {
                                Z_Strongest_Text = Z_Strongest.ToString();
                            }
                            First_Row.Cells[6].Value = Z_Strongest_Text;


                            //Case When Load Data TO POP UP Window Inside The GUI
                            if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                            {
                                First_Row.Cells[7].Value = Event_Original_Date_And_Time;
                            }
                            else
                            {
                                // Without a supplied timestamp, the time returned by
                                // Get_Time_As_String is used.
                                First_Row.Cells[7].Value = Get_Time_As_String();
                            }

                            First_Row.Cells[8].Value = GPS_Data;


                            // Making the new row's first cell current scrolls the grid so the
                            // latest event is visible.
                            this.Safety_Maneuvers_Events_Grid.CurrentCell = this.Safety_Maneuvers_Events_Grid.Rows[0].Cells[0];


                            return true;
                        }

                    }

                }
            }
            return false;



        }

        /// <summary>
        /// Handles accident notification 719. Its 9 bytes are type (1), the strongest X, Y and Z
        /// (2 each), impact direction (1) and ignition (1).
        /// </summary>
        private Boolean Process_Recieved_Safety_Accident_Notifications_Events(List<byte> Data_List, Boolean Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {

            //Variabels
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            int Index = 0;


            if (Message_Parser.Check_If_Message_Is_Match(719, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                }

                // A payload under nine bytes returns false, after any ACK has been sent.
                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= 9)
                {

                    // Any exception while reading or filling the grid is caught and the method
                    // returns false, so Process_Recieved_Message goes on to the next handler.
                    try
                    {
                        var Accident_Type = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                        var X_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Y_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Z_Strongest = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Impact_Direction = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                        var Ignition_Status = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);


                        this.Safety_Accident_Notifications_Grid.Rows.Insert(0, 1);

                        DataGridViewRow First_Row = this.Safety_Accident_Notifications_Grid.Rows[0];

                        First_Row.Cells[0].Value = Get_Accident_Type_Description(Accident_Type);

                        First_Row.Cells[1].Value = X_Strongest.ToString();

                        First_Row.Cells[2].Value = Y_Strongest.ToString();

                        First_Row.Cells[3].Value = Z_Strongest.ToString();

                        First_Row.Cells[4].Value = Get_Accident_Direction_Description(Impact_Direction);


                        String Ignition_Status_String;
                        // Any nonzero ignition byte reads as on; only zero reads as off.
                        if (Ignition_Status > 0)
                        {
                            Ignition_Status_String = "Ignition On";
                        }
                        else
                        {
                            Ignition_Status_String = "Ignition Off";
                        }

                        First_Row.Cells[5].Value = Ignition_Status_String;

                        //Case When Load Data TO POP UP Window Inside The GUI
                        if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                        {
                            First_Row.Cells[6].Value = Event_Original_Date_And_Time;
                        }
                        else
                        {
                            First_Row.Cells[6].Value = Get_Time_As_String();
                        }

                        this.Safety_Accident_Notifications_Grid.CurrentCell = this.Safety_Accident_Notifications_Grid.Rows[0].Cells[0];

                        return true;
                    }
                    catch (Exception e)
                    {

                    }



                }
            }
            return false;



        }

        /// <summary>
        /// Handles drive status change 720: a status byte followed by three unsigned 16-bit totals
        /// (aggressive, dangerous, all levels), 7 bytes in all.
        /// </summary>
        private Boolean Process_Recieved_Safety_Drive_Status_Changed_Event_Notifications(List<byte> Data_List, Boolean Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {
            //Variabels
            int Index = 0;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();



            if (Message_Parser.Check_If_Message_Is_Match(720, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                }

                // The seven bytes read below are required; a shorter payload returns false.
                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= 7)
                {


                    try
                    {
                        var New_Drive_Status = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                        var Total_Aggressive = (UInt16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Total_Dangerous = (UInt16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Total_All_Levels = (UInt16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);

                        this.Safety_Drive_Status_Changed_Notifications_Grid.Rows.Insert(0, 1);

                        DataGridViewRow First_Row = this.Safety_Drive_Status_Changed_Notifications_Grid.Rows[0];

                        // Column 0 holds the status description, the three totals follow in read
                        // order, and the time goes in column 4.
                        First_Row.Cells[0].Value = Get_New_Drive_Status_Description(New_Drive_Status);

                        First_Row.Cells[1].Value = Total_Aggressive.ToString();

                        First_Row.Cells[2].Value = Total_Dangerous.ToString();

                        First_Row.Cells[3].Value = Total_All_Levels.ToString();

                        //Case When Load Data TO POP UP Window Inside The GUI
                        if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                        {
                            First_Row.Cells[4].Value = Event_Original_Date_And_Time;
                        }
                        else
                        {
                            First_Row.Cells[4].Value = Get_Time_As_String();
                        }

                        this.Safety_Drive_Status_Changed_Notifications_Grid.CurrentCell = this.Safety_Drive_Status_Changed_Notifications_Grid.Rows[0].Cells[0];

                        return true;
                    }
                    catch (Exception e)
                    {

                    }



                }
            }
            return false;



        }

        /// <summary>
        /// Handles message 721: two one-byte counts, the events that occurred and the minutes they
        /// took.
        /// </summary>
        private Boolean Process_Recieved_System_Too_Activated_Event_Notifications(List<byte> Data_List, Boolean Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {
            //Variabels
            int Index = 0;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            if (Message_Parser.Check_If_Message_Is_Match(721, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                }

                // Two bytes are enough because both counts are single bytes, so each ranges from 0
                // to 255.
                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= 2)
                {


                    try
                    {
                        var Total_Events = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);
                        var Total_Time_Minutes = (byte)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 1);

                        this.Safety_System_Too_Activated_Notifications_Grid.Rows.Insert(0, 1);


                        DataGridViewRow First_Row = this.Safety_System_Too_Activated_Notifications_Grid.Rows[0];

                        First_Row.Cells[0].Value = Total_Events.ToString();

                        First_Row.Cells[1].Value = Total_Time_Minutes.ToString();

                        //Case When Load Data TO POP UP Window Inside The GUI
                        if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                        {
                            First_Row.Cells[2].Value = Event_Original_Date_And_Time;
                        }
                        else
                        {
                            First_Row.Cells[2].Value = Get_Time_As_String();
                        }


                        // As in the other event handlers, the new top row becomes current so it is
                        // scrolled into view.
                        this.Safety_System_Too_Activated_Notifications_Grid.CurrentCell = this.Safety_System_Too_Activated_Notifications_Grid.Rows[0].Cells[0];

                        return true;
                    }
                    catch (Exception e)
                    {

                    }



                }
            }
            return false;



        }

        /// <summary>
        /// Handles message 722. Twelve bytes are read as six signed 16-bit values, five readings
        /// followed by an average, and placed in columns 0 to 5, with the time in column 6.
        /// </summary>
        private Boolean Process_Recieved_Wrong_Installation_Angle_Event_Notifications(List<byte> Data_List, Boolean Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {
            //Variabels
            int Index = 0;
            Message_Parser_Class Message_Parser = new Message_Parser_Class();


            if (Message_Parser.Check_If_Message_Is_Match(722, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO))
            {

                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                }

                if (Message_Parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)STAR_LINK_TYPE.ZALTAZO) && Message_Parser.Binary_Result_List.Count >= 12)
                {


                    try
                    {
                        var First_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Second_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Third_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Fourth_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Fifth_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);
                        var Average_Value = (Int16)Get_Value_From_List(Message_Parser.Binary_Result_List, ref Index, 2);



                        this.Safety_Wrong_Installation_Angle_Notifications_Grid.Rows.Insert(0, 1);


                        DataGridViewRow First_Row = this.Safety_Wrong_Installation_Angle_Notifications_Grid.Rows[0];

                        First_Row.Cells[0].Value = First_Value.ToString();
                        First_Row.Cells[1].Value = Second_Value.ToString();
                        First_Row.Cells[2].Value = Third_Value.ToString();
                        First_Row.Cells[3].Value = Fourth_Value.ToString();
                        First_Row.Cells[4].Value = Fifth_Value.ToString();
                        First_Row.Cells[5].Value = Average_Value.ToString();

                        //Case When Load Data TO POP UP Window Inside The GUI
                        if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                        {
                            First_Row.Cells[6].Value = Event_Original_Date_And_Time;
                        }
                        else
                        {
                            First_Row.Cells[6].Value = Get_Time_As_String();
                        }

                        this.Safety_Wrong_Installation_Angle_Notifications_Grid.CurrentCell = this.Safety_Wrong_Installation_Angle_Notifications_Grid.Rows[0].Cells[0];

                        return true;
                    }
                    catch (Exception e)
                    {

                    }



                }
            }
            // Returns false when the message is not 722, is shorter than twelve bytes, or throws
            // while the row is filled.
            return false;



        }
    }
}
