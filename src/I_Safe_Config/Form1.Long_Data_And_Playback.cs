/*
 * Processes long-maneuver notifications from the device and plays back recorded data in the
 * viewers. Each incoming message is matched and acknowledged when it arrives live. It is then
 * parsed into one second of GPS plus accelerometer samples (with magnetometer samples for some
 * types) and collected in Recieved_Long_Data_Data_List, where repeated seconds are dropped and a
 * progress percentage is shown. When the parser marks the last message and the collected seconds
 * equal the declared total, the seconds go to the viewers through Save_Long_Data_Recieved, a row
 * is added at the top of the maneuvers grid, and the list is cleared. Playback is driven by
 * Show_Accident_Timer stepping through Viewer_Mode_Object_Data_List, with Play_Data_Position as
 * the shared cursor. The six viewer controls can be locked together by OneAllcheckBox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using INCOMING_MESSAGE_PARSER;

namespace I_Safe_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns true only for a matching message that the parser flags as the last one; any
        /// other matching message returns false after its second is stored, and so does a
        /// non-matching one. Event_Original_Date_And_Time fills the grid's time column when it is
        /// non-empty; otherwise the current time from Get_Time_As_String is used.
        /// </summary>
        private bool Process_Recieved_Safety_Long_Maneuver_Notification(List<byte> Data_List, bool Event_Recieved_In_Communication_Process, string Event_Original_Date_And_Time = null)
        {
            // A fresh parser per message keeps Binary_Result_List, Current_Message_Type and
            // Is_Last_Message tied to this one message.
            Message_Parser_Class Message_parser = new Message_Parser_Class();

            // Both the original and the 2014 notification layouts are accepted. The link type
            // tells the parser which framing to expect.
            if (Message_parser.Check_If_Message_Is_Match(GLOBALS.Message_Types.SAFETY_LONG_MANUEVER_NOTIFICATION, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)GLOBALS.STAR_LINK_TYPE.ZALTAZO) ||
                Message_parser.Check_If_Message_Is_Match(GLOBALS.Message_Types.SAFETY_LONG_MANUEVER_NOTIFICATION_2014, Data_List, Star_Link_Type_Combo.SelectedIndex == (int)GLOBALS.STAR_LINK_TYPE.ZALTAZO))
            {
                // Only live messages are acknowledged. Afterwards the command timeout is restarted
                // at 300 and the retry count is reset to zero.
                if (Event_Recieved_In_Communication_Process == true)
                {
                    ENET3.Send_ACK_Or_NCK(PortConection, true); // No need to check output for sending response.
                    Send_Command_Timeout_Timer = 300;
                    Send_Command_Total_Retries = 0;
                }

                // The parsed payload is turned into one second of data. A payload that cannot be
                // read yields null, and the add step ignores null, so a bad message adds nothing.
                if (Message_parser.Try_To_Parse_Message(Data_List, Star_Link_Type_Combo.SelectedIndex == (int)GLOBALS.STAR_LINK_TYPE.ZALTAZO) == true)
                {
                    Try_To_Add_Accident_Or_Long_Maneuver_1_Second_Data_Into_Long_Data_List(Get_One_Second_Accident_or_Long_Maneuver_Data(Message_parser.Binary_Result_List, Message_parser.Current_Message_Type));
                }

                // A nonzero Is_Last_Message ends the maneuver whether or not every second arrived.
                if (Message_parser.Is_Last_Message != 0)
                {
                    // Save last detail of last maneuver or perform last check on the maneuver
                    if (Recieved_Long_Data_Data_List != null && Recieved_Long_Data_Data_List.Count > 0)
                    {
                        // The expected length comes from the first stored second. For example, a
                        // declared total of 10 with only 9 distinct seconds received means nothing
                        // is shown or saved, and the seconds are still discarded below.
                        int Total_Seconds_Length = Recieved_Long_Data_Data_List[0].Total_Seconds_Length;
                        if (Recieved_Long_Data_Data_List.Count == Total_Seconds_Length)
                        {
                            // No file is written and the list is not reset here, because the grid
                            // row below still reads the first stored second; the list is cleared
                            // after the row is built.
                            Save_Long_Data_Recieved(Message_parser.Current_Message_Type, false, "", false);
                            // The row is inserted at index 0, so the newest maneuver is always at
                            // the top.
                            Safety_Maneuvers_Events_Grid.Rows.Insert(0, 1);
                            DataGridViewRow Temp_Row = Safety_Maneuvers_Events_Grid.Rows[0];
                            Temp_Row.Cells[0].Value = Recieved_Long_Data_Data_List[0].Maneuver_Type.ToString();
                            Temp_Row.Cells[1].Value = Get_Manuver_Type_Description(Recieved_Long_Data_Data_List[0].Maneuver_Type) + "(Long Maneuver Notification)";
                            Temp_Row.Cells[2].Value = Get_Manuver_Level_Description(Recieved_Long_Data_Data_List[0].Maneuver_Level);
                            // Stores the duration in milliseconds; for example, a total of 12
                            // seconds is written as "12000".
                            Temp_Row.Cells[3].Value = ((int)Recieved_Long_Data_Data_List[0].Total_Seconds_Length * 1000).ToString();
                            Temp_Row.Cells[4].Value = "NULL";
                            Temp_Row.Cells[5].Value = "NULL";
                            Temp_Row.Cells[6].Value = "NULL";
                            // A null or empty original time both fall back to the current time.
                            if (Event_Original_Date_And_Time != null && Event_Original_Date_And_Time != "")
                            {
                                Temp_Row.Cells[7].Value = Event_Original_Date_And_Time;
                            }
                            else
                            {
                                Temp_Row.Cells[7].Value = Get_Time_As_String();
                            }
                            Temp_Row.Cells[8].Value = "NULL";

                            // Selects the new top row so it becomes the grid's current cell.
                            Safety_Maneuvers_Events_Grid.CurrentCell = Safety_Maneuvers_Events_Grid.Rows[0].Cells[0];
                        }
                    }
                    // Clearing after every last message makes the next maneuver start from an
                    // empty list, so the seconds of an incomplete maneuver are dropped.
                    Recieved_Long_Data_Data_List.Clear();
                    return true;
                }
            }
            return false;
        }
         /// <summary>
         /// Reads a count byte at Data_Pointer, then that many GPS records. Each record is speed (1
         /// byte), year (2 bytes, low byte first), month, day, hour, minute and second (1 byte
         /// each), heading (2 bytes, low byte first), then latitude and longitude through
         /// Convert_GPS_LatLong. Data_Pointer is passed by value, so the caller's position does not
         /// move. Returns "NULL" when no record could be read.
         /// </summary>
         private string Get_GPS_Tail_As_String(List<byte> Data_List, int Data_Pointer)
        {
            string Result_String = "NULL";
            byte Total_Gps_Objects = (byte)Get_Value_From_List(Data_List, ref Data_Pointer, 1);
            List<GLOBALS.GPS_DATA_STRUCT> GPS_List = new List<GLOBALS.GPS_DATA_STRUCT>();
            // Stops when the declared count is used up or the data runs out, whichever comes
            // first.
            while (Total_Gps_Objects > 0 && Data_Pointer < Data_List.Count)
            {
                // A record that runs past the end of the list throws and is skipped. The count is
                // still decremented, so the loop cannot spin forever.
                try
                {
                    GLOBALS.GPS_DATA_STRUCT Temp_Gps_Object = new GLOBALS.GPS_DATA_STRUCT();
                    Temp_Gps_Object.GPS_Speed = Data_List[Data_Pointer++];
                    // The two year bytes are combined low byte first and reduced to two digits;
                    // for example, 0xE8 and 0x07 give 2024, stored as 24 and shown as 2024 again
                    // by adding 2000 below.
                    Temp_Gps_Object.GPS_Year = (ushort)((Data_List[Data_Pointer++] + (Data_List[Data_Pointer++] << 8)) % 100); // Y2K
                    Temp_Gps_Object.GPS_Month = Data_List[Data_Pointer++];
                    Temp_Gps_Object.GPS_Day = Data_List[Data_Pointer++];
                    Temp_Gps_Object.GPS_Hour = Data_List[Data_Pointer++];
                    Temp_Gps_Object.GPS_Minute = Data_List[Data_Pointer++];
                    Temp_Gps_Object.GPS_Seconds = Data_List[Data_Pointer++];
                    // Heading is a 16-bit value sent low byte first.
                    Temp_Gps_Object.GPS_Heading = (ushort)(Data_List[Data_Pointer++] + ((Data_List[Data_Pointer++]) << 8));
                    Temp_Gps_Object.GPS_Latitude = Convert_GPS_LatLong(Data_List, ref Data_Pointer);
                    Temp_Gps_Object.GPS_Longitude = Convert_GPS_LatLong(Data_List, ref Data_Pointer);
                    GPS_List.Add(Temp_Gps_Object);
                }
                catch (Exception)
                {
                    
                }
                
                Total_Gps_Objects--;
            }
            // Each record becomes "dd/MM/yyyy HH:mm:ss,speed,heading,lat,lon", with six decimals
            // on the coordinates, and records are joined by ";".
            if (GPS_List.Count > 0)
            {
                Result_String = "";
                bool is_first_gps = true;
                for (int i = 0; i < GPS_List.Count; i++)
                {
                    // Adds the separator before every record except the first, so the string has
                    // no leading or trailing ";".
                    if (!is_first_gps)
                    {
                        Result_String += ";";
                    }
                    is_first_gps = false;
                    Result_String += GPS_List[i].GPS_Day.ToString("00") + "/" + GPS_List[i].GPS_Month.ToString("00") + "/" + (GPS_List[i].GPS_Year + 2000).ToString("00") + " ";

                    Result_String += GPS_List[i].GPS_Hour.ToString("00") + ":" + GPS_List[i].GPS_Minute.ToString("00") + ":" + GPS_List[i].GPS_Seconds.ToString("00") + ",";

                    Result_String += GPS_List[i].GPS_Speed.ToString() + ",";
                    Result_String += GPS_List[i].GPS_Heading.ToString() + ",";

                    Result_String += GPS_List[i].GPS_Latitude.ToString("0.000000") + ",";
                    Result_String += GPS_List[i].GPS_Longitude.ToString("0.000000");
                }
            }
            return Result_String;
        }
        /// <summary>
        /// Replays every collected second into the viewers in order: first its GPS fix, then its
        /// accelerometer samples, all tagged as LONG_MANUVER. When Save_To_File is set, each item
        /// is also written as one line to Save_File_Name in the same order. Reset_Data_After_Finish
        /// decides whether the collected seconds are discarded afterwards.
        /// </summary>
        private void Save_Long_Data_Recieved(int Message_Type, bool Save_To_File, string Save_File_Name, bool Reset_Data_After_Finish)
        {
            int i;
            Data_Types.GPS_Data Current_GPS_Data;
            Data_Types.Accelerometer_Data Current_Accelerometer_Data;
            int j;

            bool Have_Also_Magnometer = false;

            StreamWriter Save_File_Writer = null;

            // Only the two message types that carry magnetometer fields mark the samples as having
            // them. This matches the types for which Get_One_Second_Accident_or_Long_Maneuver_Data
            // reads mX, mY and mZ.
            switch (Message_Type)
            {
                case GLOBALS.Message_Types.INSTALLATION_OK_MANUVER_NOTIFICATION:
                case GLOBALS.Message_Types.SAFETY_LONG_MANUEVER_NOTIFICATION:
                    Have_Also_Magnometer = true;
                    break;
                default:
                    Have_Also_Magnometer = false;
                    break;
            }

            // Clear The Current Data
            Viewer_Mode_Object_Data_List.Clear();
            // Resets all six viewers, the GPS text boxes and Play_Data_Position, so the replayed
            // data does not mix with what was shown before.
            Clear_Button_Click(null, null);

            // Set Scrolling Option Off
            Show_Or_Hide_Viewers_ScrollBars(false);

            if (Save_To_File)
            {
                // StreamWriter with a path creates or overwrites the file. AutoFlush writes each
                // line out as soon as it is written.
                Save_File_Writer = new StreamWriter(Save_File_Name);
                Save_File_Writer.AutoFlush = true;
                Save_File_Writer.BaseStream.Position = 0;
            }


            try
            {
                if (Recieved_Long_Data_Data_List != null && Recieved_Long_Data_Data_List.Count > 0)
                {
                    for (i = 0; i < Recieved_Long_Data_Data_List.Count; i++)
                    {
                        Current_GPS_Data = new Data_Types.GPS_Data();
                        Current_GPS_Data.Speed = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Speed.ToString();
                        Current_GPS_Data.Year = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Year.ToString();
                        Current_GPS_Data.Month = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Month.ToString("00");
                        Current_GPS_Data.Day = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Day.ToString("00");
                        Current_GPS_Data.Hour = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Hour.ToString("00");
                        Current_GPS_Data.Minute = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Minute.ToString("00");
                        Current_GPS_Data.Second = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Seconds.ToString("00");
                        // Heading is formatted with at least two digits, so a heading of 7 becomes
                        // "07".
                        Current_GPS_Data.Heading = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Heading.ToString("00");
                        Current_GPS_Data.Latitude = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Latitude.ToString("0.000000");
                        Current_GPS_Data.Longitude = Recieved_Long_Data_Data_List[i].GPS_Data.GPS_Longitude.ToString("0.000000");

                        

                        Set_GPS_Values_On_GUI(Current_GPS_Data, (int)GLOBALS.PLAY_FILE_TYPE.LONG_MANUVER);

                        if (Save_To_File)
                        {
                            // The GPS line is written before that second's samples, so the file
                            // keeps the same order as the screen.
                            Save_File_Writer.WriteLine(Module1.Get_GPS_Log_Data(Current_GPS_Data));
                        }

                        for (j = 0; j < Recieved_Long_Data_Data_List[i].Accelerometer_Data_List.Count; j++)
                        {
                            Current_Accelerometer_Data = new Data_Types.Accelerometer_Data();
                            Current_Accelerometer_Data.X = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].X;
                            Current_Accelerometer_Data.Y = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].Y;
                            Current_Accelerometer_Data.Z = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].Z;
                            Current_Accelerometer_Data.mX = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].mX;
                            Current_Accelerometer_Data.mY = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].mY;
                            Current_Accelerometer_Data.mZ = Recieved_Long_Data_Data_List[i].Accelerometer_Data_List[j].mZ;
                            Current_Accelerometer_Data.Have_Also_Magnometer_value = Have_Also_Magnometer;
                            // Every sample gets the same Sample_Time of 10, since the message
                            // carries no per-sample timing.
                            Current_Accelerometer_Data.Sample_Time = 10;
                            Set_Accelerometer_Values_On_GUI(Current_Accelerometer_Data, (int)GLOBALS.PLAY_FILE_TYPE.LONG_MANUVER);
                            if (Save_To_File)
                            {
                                Save_File_Writer.WriteLine(Module1.Get_Accelerometer_Log_Data(Current_Accelerometer_Data));
                            }
                        }
                    }
                    // The notification path passes false here, because it still reads the list
                    // after this call and clears it itself.
                    if (Reset_Data_After_Finish)
                    {
                        Recieved_Long_Data_Data_List.Clear();
                    }
                    // Show Again ScrollBar
                    Show_Or_Hide_Viewers_ScrollBars(true);

                    if (Save_To_File)
                    {
                        Save_File_Writer.Close();
                    }
                }

            }
            catch (Exception Error_On_Save)
            {
                // Any failure during display or writing is reported in one message box, and
                // processing stops at that point.
                MessageBox.Show(" Have Error While Try To Save Accident Data To File + \t" +
                    Error_On_Save.Message,
                    "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Adds a parsed second unless a second with the same Second_Number is already stored, so a
        /// retransmitted message is counted once. Progress is Second_Number × 100 /
        /// Total_Seconds_Length in integer math; for example, second 5 of 20 shows "25 % ". When
        /// the total is 0, the percentage is skipped to avoid dividing by zero.
        /// </summary>
        private void Try_To_Add_Accident_Or_Long_Maneuver_1_Second_Data_Into_Long_Data_List(GLOBALS.LONG_DATA_1_SECOND_DATA_STRUCT Accident_1_Second_Data)
        {
            if (Accident_1_Second_Data != null)
            {
                for (int i = 0; i < Recieved_Long_Data_Data_List.Count; i++)
                {
                    if (Recieved_Long_Data_Data_List[i].Second_Number == Accident_1_Second_Data.Second_Number)
                    {
                        return;
                    }
                }
                Recieved_Long_Data_Data_List.Add(Accident_1_Second_Data);

                int precentage;
                if (Accident_1_Second_Data.Total_Seconds_Length > 0)
                {
                    precentage = (Accident_1_Second_Data.Second_Number * 100) / Accident_1_Second_Data.Total_Seconds_Length;
                    Status_Label.Text = precentage.ToString() + " % ";
                    Progress_Status_Bar.Value = precentage;
                }
            }
        }
        /// <summary>
        /// Decodes one second of data from a parsed payload. The layout is four header bytes, then
        /// a GPS block laid out like one tail record in Get_GPS_Tail_As_String but with the full
        /// year kept, then up to 100 samples. Each sample is X, Y and Z as 2-byte values, followed
        /// by mX, mY and mZ for the two magnetometer message types, so a sample takes 6 or 12
        /// bytes. Returns null for a null or empty list, or when reading throws, for example when
        /// the GPS block is cut short.
        /// </summary>
        private GLOBALS.LONG_DATA_1_SECOND_DATA_STRUCT Get_One_Second_Accident_or_Long_Maneuver_Data(List<byte> Data_List, int Message_Type)
        {
            int i;
            GLOBALS.LONG_DATA_1_SECOND_DATA_STRUCT Temp_Long_Data_Object;
            GLOBALS.ACCELEROMETER_DATA_STRUCT Temp_Accelerometer_Object;

            if (Data_List != null && Data_List.Count > 0)
            {
                try
                {
                    i = 0;
                    Temp_Long_Data_Object = new GLOBALS.LONG_DATA_1_SECOND_DATA_STRUCT();
                    // The header is four single bytes in this order: maneuver type, maneuver level,
                    // second index, and total seconds.
                    Temp_Long_Data_Object.Maneuver_Type = (byte)Get_Value_From_List(Data_List, ref i, 1);
                    Temp_Long_Data_Object.Maneuver_Level = (byte)Get_Value_From_List(Data_List, ref i, 1);
                    Temp_Long_Data_Object.Second_Number = (byte)Get_Value_From_List(Data_List, ref i, 1);
                    Temp_Long_Data_Object.Total_Seconds_Length = (byte)Get_Value_From_List(Data_List, ref i, 1);

                    // The GPS block is read by direct indexing, so a payload that is too short
                    // throws here and the method returns null.
                    Temp_Long_Data_Object.GPS_Data.GPS_Speed = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Year = (ushort)(Data_List[i++] + (Data_List[i++] << 8));
                    Temp_Long_Data_Object.GPS_Data.GPS_Month = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Day = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Hour = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Minute = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Seconds = Data_List[i++];
                    Temp_Long_Data_Object.GPS_Data.GPS_Heading = (ushort)(Data_List[i++] + ((Data_List[i++]) << 8));

                    Temp_Long_Data_Object.GPS_Data.GPS_Latitude = Convert_GPS_LatLong(Data_List, ref i);
                    Temp_Long_Data_Object.GPS_Data.GPS_Longitude = Convert_GPS_LatLong(Data_List, ref i);
                    // Sampling stops at 100 samples or at the end of the payload, so a shorter
                    // payload gives a second with fewer samples.
                    for (int j = 0; j < 100 && i < Data_List.Count; j++)
                    {
                        Temp_Accelerometer_Object = new GLOBALS.ACCELEROMETER_DATA_STRUCT();
                        Temp_Accelerometer_Object.X = (short)Get_Value_From_List(Data_List, ref i, 2);
                        Temp_Accelerometer_Object.Y = (short)Get_Value_From_List(Data_List, ref i, 2);
                        Temp_Accelerometer_Object.Z = (short)Get_Value_From_List(Data_List, ref i, 2);

                        if (Message_Type == GLOBALS.Message_Types.INSTALLATION_OK_MANUVER_NOTIFICATION ||
                            Message_Type == GLOBALS.Message_Types.SAFETY_LONG_MANUEVER_NOTIFICATION)
                        {
                            Temp_Accelerometer_Object.mX = (short)Get_Value_From_List(Data_List, ref i, 2);
                            Temp_Accelerometer_Object.mY = (short)Get_Value_From_List(Data_List, ref i, 2);
                            Temp_Accelerometer_Object.mZ = (short)Get_Value_From_List(Data_List, ref i, 2);
                        }

                        Temp_Long_Data_Object.Accelerometer_Data_List.Add(Temp_Accelerometer_Object);
                    }
                    return Temp_Long_Data_Object;
                }
                catch (Exception)
                {
                    
                }
            }
            return null;
        }
        /// <summary>
        /// Toggles between playing and stopped. Playback needs loaded data in
        /// Viewer_Mode_Object_Data_List; otherwise an error box is shown and nothing changes. While
        /// playing, the button shows image 0, clearing is disabled and the viewer scrollers are
        /// hidden. Stopping restores all of them.
        /// </summary>
        private void Play_Click(object sender, EventArgs e)
        {
            if (Viewer_Mode_Object_Data_List != null && Viewer_Mode_Object_Data_List.Count > 0)
            {
                if (Play_File_Status == (int)GLOBALS.PLAY_FILE_ACTION.STOP_PLAYING)
                {
                    Set_Button_States(true);
                    Play_File_Status = (int)GLOBALS.PLAY_FILE_ACTION.PLAY_FILE;
                    Play_Accident_Button.Image = Image_List.Images[0];
                    Clear_Accident_Data_Button.Enabled = false;
                    Acceleration_View_X.Show_Scroller = false;
                    Acceleration_View_Y.Show_Scroller = false;
                    Acceleration_View_Z.Show_Scroller = false;
                    Magnometer_View_X.Show_Scroller = false;
                    Magnometer_View_Y.Show_Scroller = false;
                    Magnometer_View_Z.Show_Scroller = false;

                    Show_Accident_Timer.Start();
                    // Viewers are cleared only when starting from position 0, so pressing play
                    // after a stop resumes where playback paused.
                    if (Play_Data_Position == 0)
                    {
                        Clear_Button_Click(null, null);
                    }
                }
                else
                {
                    // The timer is stopped first so no further tick advances the position while
                    // the controls are being restored.
                    Show_Accident_Timer.Stop();
                    Set_Button_States(false);
                    Play_File_Status = (int)GLOBALS.PLAY_FILE_ACTION.STOP_PLAYING;
                    Play_Accident_Button.Image = Image_List.Images[1];
                    Clear_Accident_Data_Button.Enabled = true;
                    Acceleration_View_X.Show_Scroller = true;
                    Acceleration_View_Y.Show_Scroller = true;
                    Acceleration_View_Z.Show_Scroller = true;
                    Magnometer_View_X.Show_Scroller = true;
                    Magnometer_View_Y.Show_Scroller = true;
                    Magnometer_View_Z.Show_Scroller = true;
                }
            }
            else
            {
                MessageBox.Show("You Must Load Accident Data File Before Start Playing Accident Data", "Super Safety Monitor Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows one object per tick at Play_Data_Position and then advances the position. An
        /// object whose type is none of the three handled types is skipped but still advances the
        /// position. Exceptions from the display calls are swallowed.
        /// </summary>
        private void On_Show_Accident_Tick(object sender, EventArgs e)
        {
            if (Viewer_Mode_Object_Data_List != null && Viewer_Mode_Object_Data_List.Count > 0)
            {
                try
                {
                    // Playback advances one object per tick.
                    if (Play_Data_Position < Viewer_Mode_Object_Data_List.Count)
                    {
                        byte Type = ((Data_Types.Base_Object)Viewer_Mode_Object_Data_List[Play_Data_Position]).Object_Get_Type();
                        switch (Type)
                        {
                            case (byte)GLOBALS.Object_Type.Accelerometer_Data_Type:
                                Set_Accelerometer_Values_On_GUI((Data_Types.Accelerometer_Data)Viewer_Mode_Object_Data_List[Play_Data_Position], (int)GLOBALS.PLAY_FILE_TYPE.RECORDED_DATA_FILE);
                                break;
                            case (byte)GLOBALS.Object_Type.GPS_Data_Type:
                                Set_GPS_Values_On_GUI((Data_Types.GPS_Data)Viewer_Mode_Object_Data_List[Play_Data_Position], (int)GLOBALS.PLAY_FILE_TYPE.RECORDED_DATA_FILE);
                                break;
                            case (byte)GLOBALS.Object_Type.Maneuver_Report_Data_Type:
                                Set_Maneuver_Report_Values_On_GUI((Data_Types.Manuver_Report_Data)Viewer_Mode_Object_Data_List[Play_Data_Position], (int)GLOBALS.PLAY_FILE_TYPE.RECORDED_DATA_FILE);
                                break;
                        }
                        Play_Data_Position++;
                    }
                    else
                    {
                        // At the end, the position is rewound and Play_Click is called. Because
                        // the status is still PLAY_FILE at this point, that call takes the stop
                        // branch, which restores the buttons and scrollers.
                        Play_Data_Position = 0;
                        Show_Accident_Timer.Stop();
                        Play_Click(null, null);
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }
        /// <summary>
        /// Clears the viewers, the GPS boxes and the result label, and rewinds playback to the
        /// first object. Because of the rewind, the next play starts from the beginning.
        /// </summary>
        private void Clear_Button_Click(object sender, EventArgs e)
        {
            Acceleration_View_X.Clear();
            Acceleration_View_Y.Clear();
            Acceleration_View_Z.Clear();
            Magnometer_View_X.Clear();
            Magnometer_View_Y.Clear();
            Magnometer_View_Z.Clear();

            Reset_GPS_Data_From_GUI();

            Play_Data_Position = 0;

            Maneuver_Result_Label.Text = "";
        }
        /// <summary>
        /// Routes the scroll, time-base and G-range events of all six viewers to the shared sync
        /// handlers. This must run before locking the viewers with OneAllcheckBox has any effect.
        /// </summary>
        private void Create_Events_Callbacks()
        {
            Acceleration_View_X.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);
            Acceleration_View_Y.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);
            Acceleration_View_Z.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);
            Magnometer_View_X.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);
            Magnometer_View_Y.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);
            Magnometer_View_Z.Scroll_Event_Trigger += new Viewer.ViewerControl.Scroll_Event_Handler(On_Ctrl_Scrolling);

            Acceleration_View_X.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);
            Acceleration_View_Y.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);
            Acceleration_View_Z.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);
            Magnometer_View_X.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);
            Magnometer_View_Y.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);
            Magnometer_View_Z.Time_Base_Changed_Event_Trigger += new Viewer.ViewerControl.Time_Base_Changed_Event_Handler(On_Ctrl_Time_Base_Changed);

            Acceleration_View_X.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
            Acceleration_View_Y.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
            Acceleration_View_Z.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
            Magnometer_View_X.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
            Magnometer_View_Y.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
            Magnometer_View_Z.Total_G_Changed_Event_Trigger += new Viewer.ViewerControl.Total_G_Changed_Event_Handler(On_Ctrl_G_Value_Changed);
        }
        /// <summary>
        /// When the viewers are locked together, copies the new scroll value to every viewer except
        /// the one that raised the event; the sender is recognised by its control Name.
        /// Magnetometer viewers are included only when Is_Need_To_Show_Magnometer_Objects is true.
        /// </summary>
        private void On_Ctrl_Scrolling(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (OneAllcheckBox.Checked)
            {
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_X")
                {
                    Acceleration_View_X.Update_Scroll_Value(e.NewValue);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Y")
                {
                    Acceleration_View_Y.Update_Scroll_Value(e.NewValue);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Z")
                {
                    Acceleration_View_Z.Update_Scroll_Value(e.NewValue);
                }
                if (Is_Need_To_Show_Magnometer_Objects == true)
                {
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_X")
                    {
                        Magnometer_View_X.Update_Scroll_Value(e.NewValue);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Y")
                    {
                        Magnometer_View_Y.Update_Scroll_Value(e.NewValue);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Z")
                    {
                        Magnometer_View_Z.Update_Scroll_Value(e.NewValue);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as scrolling, but copies the new time base to the other
        /// viewers.
        /// </summary>
        private void On_Ctrl_Time_Base_Changed(object sender, int Time_Base_Value)
        {
            if (OneAllcheckBox.Checked)
            {
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_X")
                {
                    Acceleration_View_X.Update_Time_Base_Value(Time_Base_Value);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Y")
                {
                    Acceleration_View_Y.Update_Time_Base_Value(Time_Base_Value);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Z")
                {
                    Acceleration_View_Z.Update_Time_Base_Value(Time_Base_Value);
                }
                if (Is_Need_To_Show_Magnometer_Objects == true)
                {
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_X")
                    {
                        Magnometer_View_X.Update_Time_Base_Value(Time_Base_Value);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Y")
                    {
                        Magnometer_View_Y.Update_Time_Base_Value(Time_Base_Value);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Z")
                    {
                        Magnometer_View_Z.Update_Time_Base_Value(Time_Base_Value);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same pattern for the G range. The float value is converted to decimal
        /// because Update_Total_G_Value takes decimal.
        /// </summary>
        private void On_Ctrl_G_Value_Changed(object sender, float Total_G_Value)
        {
            if (OneAllcheckBox.Checked)
            {
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_X")
                {
                    Acceleration_View_X.Update_Total_G_Value((decimal)Total_G_Value);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Y")
                {
                    Acceleration_View_Y.Update_Total_G_Value((decimal)Total_G_Value);
                }
                if (((Viewer.ViewerControl)sender).Name != "Acceleration_View_Z")
                {
                    Acceleration_View_Z.Update_Total_G_Value((decimal)Total_G_Value);
                }
                if (Is_Need_To_Show_Magnometer_Objects == true)
                {
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_X")
                    {
                        Magnometer_View_X.Update_Total_G_Value((decimal)Total_G_Value);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Y")
                    {
                        Magnometer_View_Y.Update_Total_G_Value((decimal)Total_G_Value);
                    }
                    if (((Viewer.ViewerControl)sender).Name != "Magnometer_View_Z")
                    {
                        Magnometer_View_Z.Update_Total_G_Value((decimal)Total_G_Value);
                    }
                }
            }
        }
        /// <summary>
        /// When locking is switched on, Acceleration_View_X becomes the reference: its TotalG and
        /// TimeBase are copied to the other viewers. Scroll positions are not copied here.
        /// Switching locking off leaves every viewer as it is.
        /// </summary>
        private void OneAllcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OneAllcheckBox.Checked)
            {
                Acceleration_View_Y.Update_Total_G_Value((decimal)Acceleration_View_X.TotalG);
                Acceleration_View_Z.Update_Total_G_Value((decimal)Acceleration_View_X.TotalG);
                if (Is_Need_To_Show_Magnometer_Objects == true)
                {
                    Magnometer_View_X.Update_Total_G_Value((decimal)Acceleration_View_X.TotalG);
                    Magnometer_View_Y.Update_Total_G_Value((decimal)Acceleration_View_X.TotalG);
                    Magnometer_View_Z.Update_Total_G_Value((decimal)Acceleration_View_X.TotalG);
                }

                Acceleration_View_Y.Update_Time_Base_Value((decimal)Acceleration_View_X.TimeBase);
                Acceleration_View_Z.Update_Time_Base_Value((decimal)Acceleration_View_X.TimeBase);
                if (Is_Need_To_Show_Magnometer_Objects == true)
                {
                    Magnometer_View_X.Update_Time_Base_Value((decimal)Acceleration_View_X.TimeBase);
                    Magnometer_View_Y.Update_Time_Base_Value((decimal)Acceleration_View_X.TimeBase);
                    Magnometer_View_Z.Update_Time_Base_Value((decimal)Acceleration_View_X.TimeBase);
                }
            }
        }
        /// <summary>
        /// Empties the six GPS text boxes; this is called from Clear_Button_Click.
        /// </summary>
        private void Reset_GPS_Data_From_GUI()
        {
            GPS_Speed_TextBox.Text = "";
            GPS_Heading_TextBox.Text = "";

            GPS_Date_TextBox.Text = "";
            GPS_Time_TextBox.Text = "";
            GPS_Latitude_TextBox.Text = "";
            GPS_Longitude_TextBox.Text = "";
        }
        /// <summary>
        /// Asks for confirmation only when at least one of the five safety grids has rows. On Yes,
        /// all five grids are emptied together.
        /// </summary>
        private void Clear_Safety_Events_Button_Click(object sender, EventArgs e)
        {
            if (Safety_Maneuvers_Events_Grid.RowCount > 0 ||
                Safety_Accident_Notifications_Grid.RowCount > 0 ||
                Safety_Drive_Status_Changed_Notifications_Grid.RowCount > 0 ||
                Safety_System_Too_Activated_Notifications_Grid.RowCount > 0 ||
                Safety_Wrong_Installation_Angle_Notifications_Grid.RowCount > 0)
            {
                if (MessageBox.Show("Are You Sure That You Want To Delete All Safety Events History ?", "Super Safety Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Safety_Maneuvers_Events_Grid.Rows.Clear();
                    Safety_Accident_Notifications_Grid.Rows.Clear();
                    Safety_Drive_Status_Changed_Notifications_Grid.Rows.Clear();
                    Safety_System_Too_Activated_Notifications_Grid.Rows.Clear();
                    Safety_Wrong_Installation_Angle_Notifications_Grid.Rows.Clear();
                }
            }
        }
    }
}
