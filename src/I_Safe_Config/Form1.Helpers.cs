/*
 * Helpers and event handlers for the main form, working in three areas. Settings controls call
 * Update_Params and show raw values as G. Byte decoders turn protocol codes, big-endian fields,
 * packed GPS coordinates and escaped log frames into values and text. Viewer-mode routines plot,
 * display and queue received data: Set_* routines with receive type 0x01 append log lines to
 * Viewer_Mode_Recieved_Data_List, which Save_Accelerometer_Values_To_File drains, and GPS data
 * rearms Viewer_Mode_GPS_Data_Valid_Timeout, which Process_GPS_Validation_Timer counts down.
 * Loading an events log runs each line through Get_Data_List_From_File_Data and then the event
 * processors in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace I_Safe_Config
{
    //Main Share Class

    public partial class Form1 : Form
    {
        // Events

        //Change Maneuver Control (Update Params And Label)
        private void Change_Manuver_Level(object sender, EventArgs e)
        {
            // The sender is matched by its control Name string, so renaming one of these controls
            // in the designer stops its label from updating. Each of the three level boxes runs
            // Update_Params(2) and then shows its value converted to G with a "+/- " prefix; the
            // total percent box only runs Update_Params(2), as it has no G label.
            NumericUpDown Selected_UpDown = (NumericUpDown)sender;

            if (Selected_UpDown.Name == "Manuver_First_Level_G_Numeric_Up_Down")
            {
                Update_Params(2);
                decimal Weight_Data = Manuver_First_Level_G_Numeric_Up_Down.Value;
                Manuver_First_Level_G_Label.Text = "+/- " + Clulate_Decimal_G_Value_For_Show(Weight_Data);
            }

            else if (Selected_UpDown.Name == "Manuver_Second_Level_G_Numeric_Up_Down")
            {
                Update_Params(2);
                decimal Weight_Data = Manuver_Second_Level_G_Numeric_Up_Down.Value;
                Manuver_Second_Level_G_Label.Text = "+/- " + Clulate_Decimal_G_Value_For_Show(Weight_Data);
            }

            else if (Selected_UpDown.Name == "Manuver_Third_Level_G_Numeric_Up_Down")
            {
                Update_Params(2);
                decimal Weight_Data = Manuver_Third_Level_G_Numeric_Up_Down.Value;
                Manuver_Third_Level_G_Label.Text = "+/- " + Clulate_Decimal_G_Value_For_Show(Weight_Data);
            }

            else if (Selected_UpDown.Name == "Manuver_Total_Percent_Numeric_Up_Down")
            {
                Update_Params(2);
            }
        }


        //Change Accident Control (Update Params And Label)
        private void Change_Accident_Level(object sender, EventArgs e)
        {
            // Same pattern for the six accident thresholds, with Update_Params(3): positive-side
            // labels get a "+ " prefix, while negative-side labels get none and show only the sign
            // the formatted value itself carries, such as "-1.000" when the value is -55.
            NumericUpDown Selected_UpDown = (NumericUpDown)sender;

            if (Selected_UpDown.Name == "Accident_Pos_Trigger_On_X_Numeric")
            {
                Update_Params(3);

                decimal New_X_G_Force = Accident_Pos_Trigger_On_X_Numeric.Value;
                Accident_Pos_Trigger_On_X_Result_Label.Text = "+ " + Clulate_Decimal_G_Value_For_Show(New_X_G_Force);
            }

            else if (Selected_UpDown.Name == "Accident_Neg_Trigger_On_X_Numeric")
            {
                Update_Params(3);

                decimal New_X_G_Force = Accident_Neg_Trigger_On_X_Numeric.Value;
                Accident_Neg_Trigger_On_X_Result_Label.Text = Clulate_Decimal_G_Value_For_Show(New_X_G_Force);
            }

            else if (Selected_UpDown.Name == "Accident_Pos_Trigger_On_Y_Numeric")
            {
                Update_Params(3);

                decimal New_Y_G_Force = Accident_Pos_Trigger_On_Y_Numeric.Value;
                Accident_Pos_Trigger_On_Y_Result_Label.Text = "+ " + Clulate_Decimal_G_Value_For_Show(New_Y_G_Force);
            }

            else if (Selected_UpDown.Name == "Accident_Neg_Trigger_On_Y_Numeric")
            {
                Update_Params(3);

                decimal New_Y_G_Force = Accident_Neg_Trigger_On_Y_Numeric.Value;
                Accident_Neg_Trigger_On_Y_Result_Label.Text = Clulate_Decimal_G_Value_For_Show(New_Y_G_Force);
            }

            else if (Selected_UpDown.Name == "Accident_Pos_Trigger_On_Z_Numeric")
            {
                Update_Params(3);

                decimal New_Z_G_Force = Accident_Pos_Trigger_On_Z_Numeric.Value;
                Accident_Pos_Trigger_On_Z_Result_Label.Text = "+ " + Clulate_Decimal_G_Value_For_Show(New_Z_G_Force);
            }

            else if (Selected_UpDown.Name == "Accident_Neg_Trigger_On_Z_Numeric")
            {
                Update_Params(3);

                decimal New_Z_G_Force = Accident_Neg_Trigger_On_Z_Numeric.Value;
                Accident_Neg_Trigger_On_Z_Result_Label.Text = Clulate_Decimal_G_Value_For_Show(New_Z_G_Force);
            }
        }


        //Calculated The value For User
        private string Clulate_Decimal_G_Value_For_Show(decimal GuiValue)
        {
            // Converts a raw control value to G by dividing by 55 and formatting with exactly
            // three decimals in the current culture: 110 gives "2.000", 100 gives 1.8181... shown
            // as "1.818", and 0 gives "0.000".
            decimal G_Force_Conversion_Factor = 55;
            decimal Data_To_Show = GuiValue / G_Force_Conversion_Factor;
            return Data_To_Show.ToString("0.000");
        }




        //Private Get Data String Function
        private string Get_Time_As_String()
        {
            // Builds day/month/year hour:minute:second from DateTime.Now with a 24-hour clock;
            // each field is zero-padded to at least two digits, and the four-digit year prints in
            // full despite the "00" format.
            string tmp_Res = "";
            tmp_Res += DateTime.Now.Day.ToString("00") + "/";
            tmp_Res += DateTime.Now.Month.ToString("00") + "/";
            tmp_Res += DateTime.Now.Year.ToString("00") + " ";
            tmp_Res += DateTime.Now.Hour.ToString("00") + ":";
            tmp_Res += DateTime.Now.Minute.ToString("00") + ":";
            tmp_Res += DateTime.Now.Second.ToString("00");
            return tmp_Res;
        }

        //Private Get Manuver Location
        private int Get_Manuver_Name_Location(string Data, Size TotalSize, Size DataSize)
        {
            // Returns the X offset that centers an item of DataSize inside TotalSize, using
            // integer halves: a total width of 400 and an item width of 101 give 200 - 50 = 150.
            return (TotalSize.Width / 2) - (DataSize.Width / 2);
        }

        //Private Get Manuver Type Description
        private string Get_Manuver_Type_Description(byte Type)
        {
            // Maps maneuver type codes 0x01 through 0x14 to display text; any other byte,
            // including 0, falls through to "Unknown Maneuver Type".
            switch (Type)
            {
                case 0x01: return "Accelerate";                          //0x01

                case 0x02: return "Braking";                             //0x02

                case 0x03: return "Left Turn";                           //0x03

                case 0x04: return "Right Turn";                          //0x04

                case 0x05: return "Wide Left Turn";                      //0x05

                case 0x06: return "Wide Right turn";                     //0x06

                case 0x07: return "Left Turn While Braking";             //0x07

                case 0x08: return "Left Turn While Speeding Up";         //0x08

                case 0x09: return "Wide Left Turn While Braking";        //0x09

                case 0x0A: return "Wide Left Turn While Speeding Up";    //0x0A
                           
                case 0x0B: return "Right Turn While Braking";            //0x0B
                           
                case 0x0C: return "Right Turn While Speeding Up";        //0x0C
                           
                case 0x0D: return "Wide Right Turn While Braking";       //0x0D
                           
                case 0x0E: return "Wide Right Turn While Speeding Up";   //0x0E
                           
                case 0x0F: return "Traffic Circle(roundabout)";          //0x0F
                           
                case 0x10: return "Lane Change";                         //0x10
                           
                case 0x11: return "Bypassing";                           //0x11
                           
                case 0x12: return "Bumps";                               //0x12

                case 0x13: return "Start Off Road Driving";              //0x13
                           
                case 0x14: return "Stop Off Road Driving";               //0x14
            }

            return "Unknown Maneuver Type";
        }

        //Private Get Manuver Level Description
        private string Get_Manuver_Level_Description(byte Level)
        {
            // Only levels 0x01 to 0x03 have text; any other byte returns "Unknown Maneuver Level".
            switch (Level)
            {
                case 0x01: return "Normal";     //0x01

                case 0x02: return "Aggresive";  //0x02

                case 0x03: return "Dnagerous";  //0x03
            }

            return "Unknown Maneuver Level";
        }

        //Private Get Accident Type Description
        private string Get_Accident_Type_Description(byte Accident_Event_Type)
        {
            // Only 0x8F is reported as a real accident; every other byte is reported as a
            // suspicious event, so an unknown code is never shown as unknown.
            if (Accident_Event_Type == 0x8F)
                return "Real Accident Event Notification"; //0x8F

            return "Accident Suspicious Event Notification";
        }

        //Private Get Drive Status Type
        private string Get_New_Drive_Status_Description(byte Drive_Status)
        {
            // Only 0x01 means aggressive; every other byte, including 0 and unknown codes, is
            // reported as dangerous.
            if (Drive_Status == 0x01)
                return "Ride Status Became Aggressive"; //0x01

            return "Ride Status Became Dangerous";
        }

        //Private Get Accident Direction Type
        private string Get_Accident_Direction_Description(byte Accident_Direction)
        {
            // Direction codes 0x01 to 0x0A map to text, with 0x0A describing a flip rather than a
            // side; other bytes return "Unknown Accident Direction".
            switch (Accident_Direction)
            {
                case 0x01: return "Accident In Front";              //0x01

                case 0x02: return "Accident In Front_Left";         //0x02

                case 0x03: return "Accident In Front_Right";        //0x03

                case 0x04: return "Accident In Back";               //0x04

                case 0x05: return "Accident In Back Left";          //0x05

                case 0x06: return "Accident In Back Right";         //0x06

                case 0x07: return "Accident In Left";               //0x07

                case 0x08: return "Accident In Right";              //0x08

                case 0x09: return "Accident In Z Axle(Bottom Or Up)"; //0x09

                case 0x0A: return "Car Flip";                       //0x0A
            }

            return "Unknown Accident Direction";
        }



        //Private Get Value From Byte List
        private uint Get_Value_From_List(List<byte> Data_List, ref int Data_Pointer, int Total_Data_Bytes)
        {
            // Reads Total_Data_Bytes bytes starting at Data_Pointer as one big-endian unsigned
            // value and advances Data_Pointer past them: bytes 0x01 0x02 at pointer 0 with a count
            // of 2 give 0x0102 = 258 and leave the pointer at 2. If the list is null or too short
            // it returns 0 and leaves the pointer unchanged. With more than four bytes, the
            // earliest ones are shifted out of the 32-bit result.
            try
            {
                // The bound check uses the index of the last byte to read, Data_Pointer +
                // Total_Data_Bytes - 1, which must lie inside the list.
                if ((Data_List != null) && ((Data_Pointer + Total_Data_Bytes - 1) < Data_List.Count))
                {
                    uint Data = 0;

                    while (Total_Data_Bytes != 0)
                    {
                        Data = Data << 8;
                        Data = Data | Data_List[Data_Pointer];
                        Data_Pointer++;
                        Total_Data_Bytes--;
                    }

                    return Data;
                }

                return 0;
            }
            catch (Exception)
            {
            }

            return 0;
        }

        //Private Convert Decimal To Lat Long
        private decimal Convert_GPS_LatLong(List<byte> Data_List, ref int Data_Pointer)
        {
            // Decodes a 4-byte packed coordinate to decimal degrees and advances Data_Pointer by
            // 4: byte 0 is whole degrees, the top six bits of byte 1 are whole minutes, bit 0x02
            // of byte 1 is the sign, and bytes 2-3 form a little-endian count of ten-thousandths
            // of a minute. With a null list or fewer than 4 bytes left it returns 0 and leaves the
            // pointer unchanged.
            int Unit_Factor = 1000000;
            decimal Data_Before_Factor = 0;

            try
            {
                if ((Data_List != null) && ((Data_Pointer + 3) < Data_List.Count))
                {

                    byte Degrees = Data_List[Data_Pointer + 0];
                    byte Minutes = (byte)(Data_List[Data_Pointer + 1] >> 2);
                    ushort Minutes_Fraction = (ushort)(Data_List[Data_Pointer + 2] | (Data_List[Data_Pointer + 3] << 8));

                    int Degrees_In_Millionths;
                    int Millionths_Of_Degree;

                    // Minutes and fraction are combined in ten-thousandths of a minute, then
                    // scaled by 10/6 because one minute is 1/60 degree (10^6 / 60 / 10^4); the
                    // integer division truncates. Example: 32 degrees, byte 1 = 0x78 (30 minutes,
                    // sign bit clear) and fraction 5000 give (300000 + 5000) * 10 / 6 = 508333,
                    // plus 32000000, returning 32.508333.
                    Millionths_Of_Degree = Minutes;
                    Millionths_Of_Degree *= 10000;
                    Millionths_Of_Degree = Minutes_Fraction + Millionths_Of_Degree;

                    Millionths_Of_Degree *= 10;
                    Millionths_Of_Degree /= 6;

                    Degrees_In_Millionths = Degrees;
                    Degrees_In_Millionths *= 1000000;

                    Millionths_Of_Degree = Degrees_In_Millionths + Millionths_Of_Degree;


                    // The sign is applied after degrees and minutes are summed, so the whole
                    // coordinate is negated.
                    if ((Data_List[Data_Pointer + 1] & 0x02) != 0)
                        Millionths_Of_Degree = -Millionths_Of_Degree;

                    Data_Pointer += 4;

                    // Dividing the int by a decimal makes the division decimal, so the millionths
                    // become fractional digits instead of being truncated.
                    Data_Before_Factor = Unit_Factor;
                    return Millionths_Of_Degree / Data_Before_Factor;

                }
                return Data_Before_Factor;
            }
            catch (Exception)
            {
            }
            return Data_Before_Factor;
        }


        //User Defined Function

        //Hide Or Show Magnometer Objects
        private void Hide_Or_Show_Magnomter_Objects()
        {
            // All six viewers are cleared whenever this runs, so plotted points are dropped
            // whichever way visibility changes; On_Resize is then called directly with null
            // arguments, so that handler must not depend on its sender or event args.
            Acceleration_View_X.Clear();
            Acceleration_View_Y.Clear();
            Acceleration_View_Z.Clear();
            Magnometer_View_X.Clear();
            Magnometer_View_Y.Clear();
            Magnometer_View_Z.Clear();

            if (Is_Need_To_Show_Magnometer_Objects == false)
            {

                Magnometer_View_X.Visible = false;
                Magnometer_View_Y.Visible = false;
                Magnometer_View_Z.Visible = false;
            }
            else
            {
                Magnometer_View_X.Visible = true;
                Magnometer_View_Y.Visible = true;
                Magnometer_View_Z.Visible = true;
            }

            On_Resize(null, null);
        }



        //Open File That Include Data From UDP (I-Safe Data)
        private void MenuOpenEventsLogFile_Click(object sender, EventArgs e)
        {
            // Loads saved events into the five safety grids from a tab-separated log chosen by the
            // user. The grids are cleared before reading, so a failed or partial load leaves only
            // the events added before the failure.
            OpenAFileDlg.Title = "Open Events Log File";
            OpenAFileDlg.DefaultExt = "TXT";
            OpenAFileDlg.Filter = "Settings File(*.Txt)|*.Txt";
            OpenAFileDlg.FilterIndex = 1;
            OpenAFileDlg.FileName = "*.Txt";

            if (OpenAFileDlg.ShowDialog() == DialogResult.OK)
            {
                StreamReader Events_File = null;
                try
                {
                    //First Clear All Current Events
                    Safety_Maneuvers_Events_Grid.Rows.Clear();
                    Safety_Accident_Notifications_Grid.Rows.Clear();
                    Safety_Drive_Status_Changed_Notifications_Grid.Rows.Clear();
                    Safety_System_Too_Activated_Notifications_Grid.Rows.Clear();
                    Safety_Wrong_Installation_Angle_Notifications_Grid.Rows.Clear();

                    int Succefull_Load_Cnt = 0;

                    // Closed in finally, also when a line throws.
                    Events_File = new StreamReader(OpenAFileDlg.FileName);
                    Events_File.BaseStream.Position = 0;

                    // Any exception thrown while reading or processing a line ends the whole load
                    // and shows the error box rather than skipping that line; the finally block
                    // still closes the reader.
                    while (Events_File.EndOfStream == false)
                    {
                        string[] Data_Readed;
                        List<byte> tmpByteList;

                        // Each line is trimmed and split on tabs; it is used only with at least
                        // six fields and field 4 exactly "141". Field 5 holds the dash-separated
                        // frame, and field 1 is passed to every processor together with false.
                        Data_Readed = Events_File.ReadLine().Trim().Split('\t');

                        if ((Data_Readed != null) && (Data_Readed.Length >= 6) && (Data_Readed[4] == "141"))
                        {
                            tmpByteList = Get_Data_List_From_File_Data(Data_Readed[5]);

                            // A decoded frame must start with bytes 44, 51 and 53; the first
                            // always holds for a list from Get_Data_List_From_File_Data, which
                            // puts ',' (44) at its head. The processors are tried in order and the
                            // first that returns true stops the chain, so a frame an earlier
                            // processor accepts never reaches a later one, and each line counts at
                            // most once.
                            if ((tmpByteList != null) && (tmpByteList.Count > 3) && (tmpByteList[0] == 44) && (tmpByteList[1] == 51) && (tmpByteList[2] == 53))
                            {
                                //Check If Its Maneuver Event Data
                                if (Process_Recieved_Safety_Maneuvers_Events(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                                else if (Process_Recieved_Safety_Long_Maneuver_Notification(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                                //Check If Its Accident Event Data
                                else if (Process_Recieved_Safety_Accident_Notifications_Events(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                                //Check If Its Ride Status Changed Evetn Notification Data
                                else if (Process_Recieved_Safety_Drive_Status_Changed_Event_Notifications(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                                //Check If Its System Possible Activate Too Many Times Event Data
                                else if (Process_Recieved_System_Too_Activated_Event_Notifications(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                                //Check If Its System Wrong Installation Angle Event Data
                                else if (Process_Recieved_Wrong_Installation_Angle_Event_Notifications(tmpByteList, false, Data_Readed[1]))
                                {
                                    Succefull_Load_Cnt++;
                                }

                            }
                        }
                    }

                    // Only lines accepted by a processor are counted, so a readable file with no
                    // recognized frames reports the same error as an unreadable one.
                    if (Succefull_Load_Cnt == 0)
                    {
                        MessageBox.Show(" Have Error In File Can't Load Events From Log File.", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    else
                    {
                        MessageBox.Show("Successfuly Finish To Load " + Succefull_Load_Cnt.ToString() + "Events From Loag File ", "Super Safety Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(" Have Error In File Can't Load Events From Log File.", "Super Safety Monitor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (Events_File != null)
                    {
                        Events_File.Close();
                    }
                }
            }
        }

        //Show Or Hide Viewers Scorllers
        private void Show_Or_Hide_Viewers_ScrollBars(bool Show)
        {
            Acceleration_View_X.Show_Scroller = Show;
            Acceleration_View_Y.Show_Scroller = Show;
            Acceleration_View_Z.Show_Scroller = Show;

            // Only Magnometer viewers that are currently shown get the new setting; hidden ones
            // keep their previous Show_Scroller value until this runs again while they are
            // visible.
            if (Is_Need_To_Show_Magnometer_Objects == true)
            {
                Magnometer_View_X.Show_Scroller = Show;
                Magnometer_View_Y.Show_Scroller = Show;
                Magnometer_View_Z.Show_Scroller = Show;        
            }
        }

        //Private Function(s) / Event(s)
        //Private Function
        //Get Data List From File Data
        private List<Byte> Get_Data_List_From_File_Data(string Original_Data_From_File)
        {
            // Turns one log field of dash-separated hex bytes into a frame payload. The field
            // needs more than three tokens and must begin with the literal strings "84", "38",
            // "38". Every token, header included, is parsed as hex and lowered by 0x08 with byte
            // wrap-around (0x05 becomes 0xFD), and nothing is kept before the 0x22 start marker.
            // Returns null for null, empty or wrongly headed input, or when no closing 0x22
            // follows the start.
            if ((Original_Data_From_File != null) && (Original_Data_From_File != ""))
            {
                string[] Data_List = Original_Data_From_File.Trim().Split('-');

                if ((Data_List != null) && (Data_List.Length > 3) && (Data_List[0] == "84") && (Data_List[1] == "38") && (Data_List[2] == "38"))
                {
                    byte tmpData;
                    List<byte> tmpDataList = new List<byte>();
                    bool Receipt_Started = false;
                    bool Receipt_Special_Byte = false;

                    // Example: "84-38-38-2A-35-23-41-2A" shifts to 0x7C 0x30 0x30, then 0x22
                    // starts the frame with ',', 0x2D is kept, 0x1B escapes the next token, 0x39
                    // is kept as 0x19, and 0x22 closes it, returning 0x2C 0x2D 0x19. A token that
                    // fails to parse throws inside the loop and is skipped without ending the
                    // scan.
                    for (int i = 0; i < Data_List.Length; i++)
                    {
                        try
                        {
                            tmpData = (byte)(Convert.ToByte(Data_List[i], 16) - 0x08);

                            // The byte after a 0x1B escape is frame data, less 0x20, so an
                            // escaped value is not read as a marker or a terminator.
                            if (Receipt_Special_Byte == true)
                            {
                                Receipt_Special_Byte = false;

                                if (Receipt_Started == true)
                                {
                                    tmpDataList.Add((byte)(tmpData - 0x20));
                                }

                                continue;
                            }

                                else if (tmpData == 0x1B)
                                {
                                    // The escape byte itself is dropped and only the byte after it
                                    // is kept; an escape seen before the start marker still
                                    // consumes the following byte, which is then discarded.
                                    Receipt_Special_Byte = true;
                                    continue;
                                }

                            if (Receipt_Started == false)
                            {
                                if (tmpData == 0x22)
                                {
                                    // The payload always begins with this ',', so the Count > 0
                                    // test below always passes and the first closing 0x22 ends the
                                    // frame; tokens after it are ignored.
                                    tmpDataList.Add((byte)',');
                                    Receipt_Started = true;
                                }
                            }
                            else
                            {
                                if (tmpData == 0x22)
                                {
                                    if (tmpDataList.Count > 0)
                                    {
                                        return tmpDataList;
                                    }
                                }

                                else
                                {
                                    tmpDataList.Add(tmpData);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return null;
        }

        //Set Accelerometer Values On GUI
        private void Set_Accelerometer_Values_On_GUI(Data_Types.Accelerometer_Data Accelerometer_Data_Object, byte Data_Recieved_Type)
        {
            // Plots one accelerometer sample and routes it by Data_Recieved_Type: 0x01 plots live,
            // queues a log line and bumps the message count; 0x02 and 0x03 store the object in
            // Viewer_Mode_Object_Data_List and add its points with AddPoint_When_Open_A_File(...,
            // false); any other type only plots. Magnometer values are plotted only when the
            // sample carries them. Exceptions are swallowed, so a failing step leaves the sample
            // partly applied.
            try
            {
                if (Accelerometer_Data_Object != null)
                {
                    bool New_Data_Magnometer = Accelerometer_Data_Object.Have_Also_Magnometer_value;

                    // When a sample's Magnometer presence differs from the current flag, the flag
                    // is updated and the viewers are cleared and re-shown before this sample is
                    // plotted, so switching between sample kinds drops plotted history.
                    if (Is_Need_To_Show_Magnometer_Objects != New_Data_Magnometer)
                    {
                        Is_Need_To_Show_Magnometer_Objects = New_Data_Magnometer;
                        Hide_Or_Show_Magnomter_Objects();
                    }

                    // Only the X acceleration viewer's SampleTime is compared, but all six viewers
                    // are set, keeping them on one time base.
                    if (Accelerometer_Data_Object.Sample_Time != Acceleration_View_X.SampleTime)
                    {
                        Acceleration_View_X.SampleTime = Accelerometer_Data_Object.Sample_Time;
                        Acceleration_View_Y.SampleTime = Accelerometer_Data_Object.Sample_Time;
                        Acceleration_View_Z.SampleTime = Accelerometer_Data_Object.Sample_Time;

                        Magnometer_View_X.SampleTime = Accelerometer_Data_Object.Sample_Time;
                        Magnometer_View_Y.SampleTime = Accelerometer_Data_Object.Sample_Time;
                        Magnometer_View_Z.SampleTime = Accelerometer_Data_Object.Sample_Time;
                    }

                    if (Data_Recieved_Type == 0x01)
                    {
                        Acceleration_View_X.AddPoint(Accelerometer_Data_Object.X);
                        Acceleration_View_Y.AddPoint(Accelerometer_Data_Object.Y);
                        Acceleration_View_Z.AddPoint(Accelerometer_Data_Object.Z);

                        if (Accelerometer_Data_Object.Have_Also_Magnometer_value == true)
                        {
                            Magnometer_View_X.AddPoint(Accelerometer_Data_Object.mX);
                            Magnometer_View_Y.AddPoint(Accelerometer_Data_Object.mY);
                            Magnometer_View_Z.AddPoint(Accelerometer_Data_Object.mZ);
                        }

                        // The queued line is written later by Save_Accelerometer_Values_To_File,
                        // not here.
                        Viewer_Mode_Recieved_Data_List.Add(Module1.Get_Accelerometer_Log_Data(Accelerometer_Data_Object));
                        Viewer_Mode_Total_Recieved_Messages_Cnt++;
                    }

                    else if ((Data_Recieved_Type == 0x02) || (Data_Recieved_Type == 0x03))
                    {
                        Viewer_Mode_Object_Data_List.Add(Accelerometer_Data_Object);

                        Acceleration_View_X.AddPoint_When_Open_A_File(Accelerometer_Data_Object.X, false);
                        Acceleration_View_Y.AddPoint_When_Open_A_File(Accelerometer_Data_Object.Y, false);
                        Acceleration_View_Z.AddPoint_When_Open_A_File(Accelerometer_Data_Object.Z, false);

                        if (Accelerometer_Data_Object.Have_Also_Magnometer_value == true)
                        {
                            Magnometer_View_X.AddPoint_When_Open_A_File(Accelerometer_Data_Object.mX, false);
                            Magnometer_View_Y.AddPoint_When_Open_A_File(Accelerometer_Data_Object.mY, false);
                            Magnometer_View_Z.AddPoint_When_Open_A_File(Accelerometer_Data_Object.mZ, false);
                        }
                    }

                    else
                    {
                        Acceleration_View_X.AddPoint(Accelerometer_Data_Object.X);
                        Acceleration_View_Y.AddPoint(Accelerometer_Data_Object.Y);
                        Acceleration_View_Z.AddPoint(Accelerometer_Data_Object.Z);

                        if (Accelerometer_Data_Object.Have_Also_Magnometer_value == true)
                        {
                            Magnometer_View_X.AddPoint(Accelerometer_Data_Object.mX);
                            Magnometer_View_Y.AddPoint(Accelerometer_Data_Object.mY);
                            Magnometer_View_Z.AddPoint(Accelerometer_Data_Object.mZ);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Set GPS Values On GUI
        private void Set_GPS_Values_On_GUI(Data_Types.GPS_Data GPS_Data_Object, byte Data_Recieved_Type)
        {
            // Fills the GPS text boxes for every receive type, with date as Day/Month/Year and
            // time as Hour:Minute:Second, and re-arms the validity countdown to 300 calls of
            // Process_GPS_Validation_Timer. Type 0x01 also queues a log line and bumps the message
            // count, 0x02 or 0x03 store the object, and other types only display.
            try
            {
                if (GPS_Data_Object != null)
                {
                    GPS_Speed_TextBox.Text = GPS_Data_Object.Speed;
                    GPS_Heading_TextBox.Text = GPS_Data_Object.Heading;
                    string Data_String_Separator = "/";
                    GPS_Date_TextBox.Text = GPS_Data_Object.Day + Data_String_Separator + GPS_Data_Object.Month + Data_String_Separator + GPS_Data_Object.Year;
                    Data_String_Separator = ":";
                    GPS_Time_TextBox.Text = GPS_Data_Object.Hour + Data_String_Separator + GPS_Data_Object.Minute + Data_String_Separator + GPS_Data_Object.Second;
                    GPS_Latitude_TextBox.Text = GPS_Data_Object.Latitude;
                    GPS_Longitude_TextBox.Text = GPS_Data_Object.Longitude;

                    Viewer_Mode_GPS_Data_Valid_Timeout = 300;

                    if (Data_Recieved_Type == 0x01)
                    {
                        Viewer_Mode_Recieved_Data_List.Add(Module1.Get_GPS_Log_Data(GPS_Data_Object));
                        Viewer_Mode_Total_Recieved_Messages_Cnt++;
                    }

                    else if ((Data_Recieved_Type == 0x02) || (Data_Recieved_Type == 0x03))
                    {
                        Viewer_Mode_Object_Data_List.Add(GPS_Data_Object);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Update Manuver GUI And Sound
        private void Update_Manuver_GUI_And_Sound(string Manuver_Description, string Sound_File_Path)
        {
            // The label is set and re-centered even when the sound file is missing; a nonexistent
            // path only means no sound, and any exception from the player is swallowed.
            try
            {
                Maneuver_Result_Label.Text = Manuver_Description;
                Update_Manuver_Result_Label_Location();

                if (File.Exists(Sound_File_Path) == true)
                {
                    Viewer_Mode_Sound_Player.SoundLocation = Sound_File_Path;
                    Viewer_Mode_Sound_Player.Play();
                }
            }
            catch (Exception)
            {
            }
        }

        //Update Manuver Result Label Location
        private void Update_Manuver_Result_Label_Location()
        {
            // Centers the result label over Accident_Viewer_Page and places it 12 pixels above the
            // page top, using the label's current Width, so it runs after the text changes.
            // Example: page width 800 and label width 200 give X = 400 - 100 = 300.
            int Half_Size;
            Point Data_Point;

            Data_Point = new Point();
            Half_Size = Maneuver_Result_Label.Width / 2;
            Data_Point.X = (Accident_Viewer_Page.Width / 2) - Half_Size;
            Data_Point.Y = Accident_Viewer_Page.Top - 12;
            Maneuver_Result_Label.Location = Data_Point;
        }

        //Set Maneuver Report Values On GUI
        private void Set_Maneuver_Report_Values_On_GUI(Data_Types.Manuver_Report_Data Maneuver_Report_Object, byte Data_Recieved_Type)
        {
            // Same routing as the other Set_* routines, except that stored types 0x02 and 0x03
            // neither show the maneuver nor play its sound; 0x01 logs and shows, and any other
            // type shows without logging.
            try
            {
                if (Maneuver_Report_Object != null)
                {
                    if (Data_Recieved_Type == 0x01)
                    {
                        Viewer_Mode_Recieved_Data_List.Add(Module1.Get_Maneuver_Report_Log_Data(Maneuver_Report_Object));
                        Viewer_Mode_Total_Recieved_Messages_Cnt++;
                        Update_Manuver_GUI_And_Sound(Maneuver_Report_Object.Manuver_Description, Maneuver_Report_Object.Manuver_Sound_File_Path);
                    }
                    else if ((Data_Recieved_Type == 0x02) || (Data_Recieved_Type == 0x03))
                    {
                        Viewer_Mode_Object_Data_List.Add(Maneuver_Report_Object);
                    }
                    else
                    {
                        Update_Manuver_GUI_And_Sound(Maneuver_Report_Object.Manuver_Description, Maneuver_Report_Object.Manuver_Sound_File_Path);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Update Accelerometer Values To File
        private void Save_Accelerometer_Values_To_File()
        {
            // Writes every queued log line, whatever its source (accelerometer, GPS or maneuver
            // report), to Viewer_Mode_LogFile and then clears the queue. A line whose write throws
            // is skipped and then removed with the rest by the Clear, so it is not retried on the
            // next call.
            try
            {
                if (Viewer_Mode_Recieved_Data_List.Count > 0)
                {
                    for (int i = 0; i < Viewer_Mode_Recieved_Data_List.Count; i++)
                    {
                        try
                        {
                            Viewer_Mode_LogFile.WriteLine(Viewer_Mode_Recieved_Data_List[i]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Viewer_Mode_Recieved_Data_List.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        //Private Function(s) / Event(s)
        //Process GPS Validation Timer
        private void Process_GPS_Validation_Timer()
        {
            // Counts down one step per call only while the timeout is positive; the call that
            // reaches 0 clears the GPS fields once, and it then stays at 0 until
            // Set_GPS_Values_On_GUI sets it back to 300. Example: with no new GPS data, the 300th
            // call clears the display.
            if (Viewer_Mode_GPS_Data_Valid_Timeout > 0)
            {
                if ((--Viewer_Mode_GPS_Data_Valid_Timeout) == 0)
                {
                    Reset_GPS_Data_From_GUI();
                }
            }
        }


        //Get Log File Name And Location
        private string Get_Log_File_Name_And_Location()
        {
            // Builds a path in the entry assembly's folder named from local time as
            // year_month_day_hour_minute_second with the .Acc extension; two calls within the same
            // second give the same name.
            string tmpString = "";

            tmpString += Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            tmpString += "\\";

            tmpString += DateTime.Now.Year.ToString("0000");
            tmpString += "_" + DateTime.Now.Month.ToString("00");
            tmpString += "_" + DateTime.Now.Day.ToString("00");

            tmpString += "_" + DateTime.Now.Hour.ToString("00");
            tmpString += "_" + DateTime.Now.Minute.ToString("00");
            tmpString += "_" + DateTime.Now.Second.ToString("00");

            tmpString += ".Acc";
            return tmpString;
        }



        //Change App Work Mode
        private void App_Working_Mode_CombBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the tab set on each change: configuration mode shows all six pages and the
            // configuration buttons and menus, while any other mode shows only
            // Accident_Viewer_Page with them hidden. Both branches clear the viewers, stop
            // Show_Accident_Timer and blank the maneuver label. The combo box's item order must
            // match the eAPPLICATION_WORKING_MODE values, since SelectedIndex is compared with the
            // cast enum.
            TabControl.TabPages.Clear();
            if (App_Working_Mode_CombBox.SelectedIndex == (int)GLOBALS.eAPPLICATION_WORKING_MODE.CONFIGURATION_MODE)
            {
                TabControl.TabPages.Add(Global_Settings_Page);
                TabControl.TabPages.Add(Maneuver_Settings_Page);
                TabControl.TabPages.Add(Accident_Settings_Page);
                TabControl.TabPages.Add(Off_Road_Settings_Page);
                TabControl.TabPages.Add(Maneuver_Events_Page);
                TabControl.TabPages.Add(Accident_Viewer_Page);

                Acceleration_View_X.Clear();
                Acceleration_View_Y.Clear();
                Acceleration_View_Z.Clear();
                Magnometer_View_X.Clear();
                Magnometer_View_Y.Clear();
                Magnometer_View_Z.Clear();
                Show_Accident_Timer.Stop();

                SendParamsButton.Visible = true;
                LoadParamsButton.Visible = true;
                Load_Accident_Data_Button.Visible = true;
                Delete_Accident_Data_Button.Visible = true;
                SetDefaultsButton.Visible = true;
                Do_Reset_Button.Visible = true;
                Connect_To_USB_CheckBox.Visible = true;
                Open_Settings_File_Menu_Item.Visible = true;
                MenuSave.Visible = true;
                MenuSaveAs.Visible = true;
                MenuCreateCommands.Visible = true;
                toolStripSeparator2.Visible = true;
                Menu_Load_Angle.Visible = true;

                Maneuver_Result_Label.Text = "";
            }
            else
            {
                TabControl.TabPages.Add(Accident_Viewer_Page);

                Acceleration_View_X.Clear();
                Acceleration_View_Y.Clear();
                Acceleration_View_Z.Clear();
                Magnometer_View_X.Clear();
                Magnometer_View_Y.Clear();
                Magnometer_View_Z.Clear();
                Show_Accident_Timer.Stop();

                SendParamsButton.Visible = false;
                LoadParamsButton.Visible = false;
                Load_Accident_Data_Button.Visible = false;
                Delete_Accident_Data_Button.Visible = false;
                SetDefaultsButton.Visible = false;
                Do_Reset_Button.Visible = false;
                Connect_To_USB_CheckBox.Visible = false;
                Open_Settings_File_Menu_Item.Visible = false;
                MenuSave.Visible = false;
                MenuSaveAs.Visible = false;
                MenuCreateCommands.Visible = false;
                toolStripSeparator2.Visible = false;
                Menu_Load_Angle.Visible = false;

                Maneuver_Result_Label.Text = "";
            }
            On_Resize(null, null);
        }

        // Events

        //Get New Value From User To "View Safety Event" Check Box
        private void View_Safety_Events_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Lays out the checked safety-event group boxes as an equal-height vertical stack in a
            // fixed order: maneuvers, accidents, drive status, system activation, wrong
            // installation. All five are first hidden and sized to zero, so unchecked boxes stay
            // hidden and, with none checked, nothing shows.
            int GroupBox_Cnt = 0;
            Safety_Maneuvers_GroupBox.Visible = false;
            Safety_Accidents_GroupBox.Visible = false;
            Safety_Drive_Status_GroupBox.Visible = false;
            Safety_System_Activation_GroupBox.Visible = false;
            Safety_Wrong_Installation_GroupBox.Visible = false;

            Safety_Maneuvers_GroupBox.Size = new Size(0, 0);   
            Safety_Accidents_GroupBox.Size = new Size(0, 0);  
            Safety_Drive_Status_GroupBox.Size = new Size(0, 0);   
            Safety_System_Activation_GroupBox.Size = new Size(0, 0);  
            Safety_Wrong_Installation_GroupBox.Size = new Size(0, 0);  

            if (View_Maneuvers_Events_CheckBox.Checked == true)
            {
                GroupBox_Cnt++;
            }
            if (View_Accidents_Events_CheckBox.Checked == true)
            {
                GroupBox_Cnt++;
            }
            if (View_Drive_Status_Events_CheckBox.Checked == true)
            {
                GroupBox_Cnt++;
            }
            if (View_System_Activation_Events_CheckBox.Checked == true)
            {
                GroupBox_Cnt++;
            }
            if (View_Wrong_Installation_Events_CheckBox.Checked == true)
            {
                GroupBox_Cnt++;
            }

            if (GroupBox_Cnt > 0)
            {
                Size newSize;
                Point newLoc;
                int BoxWidth = Maneuver_Events_Page.Width - 10;
                // The page height less 85 is split evenly and each box loses 5; boxes start at Y =
                // 60 and are spaced BoxHeight + 10 apart. Example: a page of 810 x 485 with two
                // boxes checked gives height (400 / 2) - 5 = 195, width 810 - 20 = 790, and tops
                // at 60 and 265.
                int BoxHeight = ((Maneuver_Events_Page.Height - 85) / GroupBox_Cnt) - 5;

                newSize = new Size();
                newSize.Width = BoxWidth - 10;
                newSize.Height = BoxHeight;

                newLoc = new Point();
                newLoc.X = 5;
                newLoc.Y = 60;

                if (View_Maneuvers_Events_CheckBox.Checked == true)
                {
                    Safety_Maneuvers_GroupBox.Visible = true;
                    Safety_Maneuvers_GroupBox.Size = newSize;
                    // Point and Size are structs, so each assignment copies the value, and moving
                    // newLoc.Y afterwards does not move boxes already placed.
                    Safety_Maneuvers_GroupBox.Location = newLoc;
                    newLoc.Y += BoxHeight + 10;
                }
                if (View_Accidents_Events_CheckBox.Checked == true)
                {
                    Safety_Accidents_GroupBox.Visible = true;
                    Safety_Accidents_GroupBox.Size = newSize;
                    Safety_Accidents_GroupBox.Location = newLoc;
                    newLoc.Y += BoxHeight + 10;
                }
                if (View_Drive_Status_Events_CheckBox.Checked == true)
                {
                    Safety_Drive_Status_GroupBox.Visible = true;
                    Safety_Drive_Status_GroupBox.Size = newSize;
                    Safety_Drive_Status_GroupBox.Location = newLoc;
                    newLoc.Y += BoxHeight + 10;
                }
                if (View_System_Activation_Events_CheckBox.Checked == true)
                {
                    Safety_System_Activation_GroupBox.Visible = true;
                    Safety_System_Activation_GroupBox.Size = newSize;
                    Safety_System_Activation_GroupBox.Location = newLoc;
                    newLoc.Y += BoxHeight + 10;
                }
                if (View_Wrong_Installation_Events_CheckBox.Checked == true)
                {
                    Safety_Wrong_Installation_GroupBox.Visible = true;
                    Safety_Wrong_Installation_GroupBox.Size = newSize;
                    Safety_Wrong_Installation_GroupBox.Location = newLoc;
                    newLoc.Y += BoxHeight + 10;
                }
            }
        }
    }
}
