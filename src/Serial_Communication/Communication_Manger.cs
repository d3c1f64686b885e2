/*
 * Reads bytes from a serial port on a polling loop and turns them into decoded message objects
 * queued for a consumer. The constructor must run first, since it creates the port, timer, list
 * and the three message decoders that the static methods use. Process loops on its caller's
 * thread. While Start_Communication_Manger has set Status to 1, it drains the port and feeds each
 * byte to Process_Recieved_Byte, a state machine that picks the accelerometer, manoeuvre or GPS
 * decoder by the frame's opening character and adds each finished valid message to
 * IN_MESSAGES_LIST. Get_Incoming_Messages_List takes messages from the front of that list, and
 * both sides hold Lock_Flag around it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data_Types;

namespace Serial_Communication
{
    //Singelton Class To Manage the IO with the system over serial port
    class Communication_Manger
    {
        //--------------------------------------
        //Static Members
        static System.IO.Ports.SerialPort Serial_Port;
        /// <summary>
        /// Its handler only counts TimeOut_Timer down to zero, which spaces Process's read passes
        /// by at least one timer tick.
        /// </summary>
        static System.Timers.Timer Main_Timer;
        
        //--------------------------------------
        //INNER Members
        static bool Is_Active;
        
        /// <summary>
        /// Nonzero means Process waits before its next read pass; Process writes it and the timer
        /// handler decrements it on another thread.
        /// </summary>
        static ushort TimeOut_Timer;
        static byte Status;//0 - not init, 1-rec , 2- trans&rec
        static List<byte> In_Buffer;
        /// <summary>
        /// Returns to 0 whenever a decoder reports its frame finished, whether the frame was valid
        /// or not.
        /// </summary>
        static byte Recieve_Data_Status; //0 - idle, 1- load accel message, 2-load manuver message, 3-load Gps message

        /// <summary>
        /// Spin flag guarding IN_MESSAGES_LIST between the reading thread and the UI reader; 0 is
        /// free, any other value is held. Taken with Interlocked.CompareExchange, so only one side
        /// can take it at a time.
        /// </summary>
        public static int Lock_Flag;

        //--------------------------------------
        //interface members
        public static List<Base_Object> IN_MESSAGES_LIST;
        /// <summary>
        /// Each decoder is Reset when its opening character arrives and again after it reports a
        /// frame finished.
        /// </summary>
        public static Accelerometer_Manager ACCELEROMETER;
        public static Manuver_Report_Manager MANUVER_REPORT;
        public static GPS_Manager GPS;

        //Interface Status
        public static int Communication_Errors_Count;
        
        //--------------------------------------
        //Constractor
        public Communication_Manger()
        {
            //--------------------------------------
            //inner members
            In_Buffer = new List<byte>();

            //--------------------------------------
            // NEW interface members
            IN_MESSAGES_LIST = new List<Base_Object>();
            ACCELEROMETER = new Accelerometer_Manager();
            MANUVER_REPORT = new Manuver_Report_Manager();
            GPS = new GPS_Manager();

            //create
            Serial_Port = new System.IO.Ports.SerialPort();
            // 57600 baud with 500 ms read and write timeouts; the port name is set only in
            // Start_Communication_Manger.
            Serial_Port.BaudRate = 57600;
            Serial_Port.WriteTimeout = 500;
            Serial_Port.ReadTimeout = 500;

            // The timer starts disabled, so nothing counts TimeOut_Timer down until Start enables
            // it; setting it to 0 below keeps Process from waiting.
            Main_Timer = new System.Timers.Timer(1); //self service in millisec.
            Main_Timer.Elapsed += new System.Timers.ElapsedEventHandler(On_Time_Event);
            Main_Timer.Enabled = false; //by default is off

            TimeOut_Timer = 0;
            Status = 0;
            // Is_Active is only ever set to true in this class, so Process keeps looping for as
            // long as its thread runs.
            Is_Active = true;
            Communication_Errors_Count = 0;
        }

        //--------------------------------------
        //Statics
        private static void On_Time_Event(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (TimeOut_Timer != 0)
            {
                TimeOut_Timer--;
            }
        }

        //-------------------------------------
        //Interface
        public static bool Start_Communication_Manger(string Comm_Name)
        {
            // Reopens the port under the given name, clears decoding state and counters, then
            // enables reading and the timer. An exception, e.g. from opening a missing or busy
            // port, returns false before Status is set to 1.
            try
            {
                // The port is closed first because PortName cannot be changed while the port is
                // open.
                if (Serial_Port.IsOpen == true)
                {
                    //already open????
                    Serial_Port.Close();
                }

                Serial_Port.PortName = Comm_Name;
                Serial_Port.Open();

                Reset_Communication();

                TimeOut_Timer = 0;
                Communication_Errors_Count = 0;

                Status = 1; //working

                Main_Timer.Enabled = true;
                Main_Timer.Start();
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        //-------------------------------------
        //Interface
        public static void Stop_Communication_Manger()
        {
            try
            {
                // Status is cleared before the port closes so that the read loop in Process stops
                // draining. Lock_Flag is set to 0 so that a later Get_Incoming_Messages_List call
                // does not spin on a flag left taken.
                Status = 0;
                Main_Timer.Enabled = false;
                TimeOut_Timer = 0;
                Lock_Flag = 0;
                Communication_Errors_Count = 0;

                Main_Timer.Stop();
                Serial_Port.Close();
                Reset_Communication();
            }
            catch (Exception e)
            {

            }
        }

        //-------------------------------------
        //interface
        public static void Reset_Communication()
        {
            In_Buffer.Clear();               
            // A frame cut off by a stop is not continued by the next session's bytes.
            Recieve_Data_Status = 0;
        }

        /// <summary>
        /// Never returns. Each pass runs only when Status is 1 and TimeOut_Timer is 0; otherwise
        /// the loop sleeps 1 ms and checks again.
        /// </summary>
        public static void Process()
        {
            if (Is_Active == true)
            {
                do
                {
                    if (Status == 1)
                    {
                        if (TimeOut_Timer == 0)
                        {
                            // Stop_Communication_Manger can close the port on another thread at any point
                            // of this pass; a read that then throws ends the pass, not the thread.
                            try
                            {
                                if (Serial_Port.IsOpen == true)
                                {
                                    if (Serial_Port.BytesToRead != 0)
                                    {
                                        // Status is also part of the while condition, so a stop
                                        // ends the drain after the current byte.
                                        if ((Status == 1) && (Serial_Port.IsOpen == true))
                                        {
                                            while (Serial_Port.BytesToRead != 0 && (Status == 1))
                                            {
                                                Process_Recieved_Byte((byte)Serial_Port.ReadByte());
                                                if (Serial_Port.IsOpen == false)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Makes the next pass wait until the timer handler has counted this
                            // back to 0.
                            TimeOut_Timer = 1;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    
                } while (Is_Active == true);
            }            
        }

        /// <summary>
        /// Bytes outside a frame are discarded until a '{', '(' or '[' arrives. That opening byte
        /// is not passed to the decoder, but every later byte is, until the decoder returns true.
        /// Any exception is swallowed and leaves Recieve_Data_Status unchanged, so the same decoder
        /// keeps receiving bytes.
        /// </summary>
        public static void Process_Recieved_Byte(byte RcvdByte)
        {
            try
            {
                if (Recieve_Data_Status == 0)
                {
                    //not loading messages, wait for start of messages.
                    if (RcvdByte == 123) // '{'
                    {
                        //accelerometer message
                        ACCELEROMETER.Reset();
                        Recieve_Data_Status = 1;
                    }
                    else if (RcvdByte == 40)//'('
                    {
                        //manuver report message
                        MANUVER_REPORT.Reset();
                        Recieve_Data_Status = 2;
                    }
                    else if (RcvdByte == 91)//'['
                    {
                        //GPS message
                        GPS.Reset();
                        Recieve_Data_Status = 3;
                    }
                }
                else if (Recieve_Data_Status == 1)
                {
                    //processing message
                    Accelerometer_Data New_Accelerometer_Data = null;
   
                    // The accelerometer decoder hands back its message through the ref parameter.
                    // A finished frame with a null result is the only case in this document that
                    // increments Communication_Errors_Count.
                    if (ACCELEROMETER.Procees_Byte_Recieved(RcvdByte, ref New_Accelerometer_Data) == true) //if done
                    {
                        if (New_Accelerometer_Data != null)
                        {
                            //message valid, can be proceesed.
                            while (System.Threading.Interlocked.CompareExchange(ref Lock_Flag, 1, 0) != 0) //check
                            {
                                System.Threading.Thread.Sleep(0);
                            }

                            // CompareExchange has already set the flag to 1, and it is cleared
                            // right after the Add, so the reader is held off for only one
                            // insertion.
                            Lock_Flag = 1;

                            IN_MESSAGES_LIST.Add(New_Accelerometer_Data); //send it to communication manger, save 
                            Lock_Flag = 0;
                        }
                        else
                        {
                            //error :( 
                            Communication_Errors_Count++;
                        }
                                               
                        //end process
                        ACCELEROMETER.Reset();
                        Recieve_Data_Status = 0;
                        
                    }
                }
                else if (Recieve_Data_Status == 3)
                {
                    //recieving GPS messages
                    if (GPS.Procees_Byte_Recieved(RcvdByte) == true)
                    {
                        // GPS frames that finish invalid are dropped without counting an error.
                        // Valid ones are parsed and copied field by field into a new GPS_Data,
                        // because the decoder is Reset and reused for the next frame.
                        if (GPS.GPS_Data_Valid == true)
                        {
                            GPS.Parse_Last_GPS_Message();
                                             
                            GPS_Data GPS_Data = new GPS_Data();
                            GPS_Data.Speed = GPS.GPS_Parse_Data.Speed;
                            GPS_Data.Year = GPS.GPS_Parse_Data.Year;
                            GPS_Data.Month = GPS.GPS_Parse_Data.Month;
                            GPS_Data.Day = GPS.GPS_Parse_Data.Day;
                            GPS_Data.Hour = GPS.GPS_Parse_Data.Hour;
                            GPS_Data.Minute = GPS.GPS_Parse_Data.Minute;
                            GPS_Data.Second = GPS.GPS_Parse_Data.Second;
                            GPS_Data.Heading = GPS.GPS_Parse_Data.Heading;
                            GPS_Data.Latitude = GPS.GPS_Parse_Data.Latitude;
                            GPS_Data.Longitude = GPS.GPS_Parse_Data.Longitude;

                            while (System.Threading.Interlocked.CompareExchange(ref Lock_Flag, 1, 0) != 0) //check
                            {
                                System.Threading.Thread.Sleep(0);
                            }

                            Lock_Flag = 1;

                            //send it down
                            IN_MESSAGES_LIST.Add(GPS_Data);
                            Lock_Flag = 0;
                        }
                        //end process
                        GPS.Reset();
                        Recieve_Data_Status = 0;
                    }
                }
                else if (Recieve_Data_Status == 2)
                {
                    //processing manuver message
                    if (MANUVER_REPORT.Procees_Byte_Recieved(RcvdByte) == true)
                    {
                        // The fields are copied into a new Manuver_Report_Data because
                        // MANUVER_REPORT is Reset and reused for the next frame.
                        if (MANUVER_REPORT.Manuver_Data_Valid == true) //if done
                        {
                            //message valid, can be proceesed.
                            Manuver_Report_Data Manuver_Report_Data = new Manuver_Report_Data();
                            Manuver_Report_Data.Manuver_Type = MANUVER_REPORT.Manuver_Data.Manuver_Type;
                            Manuver_Report_Data.Manuver_Level = MANUVER_REPORT.Manuver_Data.Manuver_Level;
                            Manuver_Report_Data.Manuver_Description = MANUVER_REPORT.Manuver_Data.Manuver_Description;
                            Manuver_Report_Data.Manuver_Sound_File_Path = MANUVER_REPORT.Manuver_Data.Manuver_Sound_File_Path;

                            while (System.Threading.Interlocked.CompareExchange(ref Lock_Flag, 1, 0) != 0) //check
                            {
                                System.Threading.Thread.Sleep(0);
                            }

                            Lock_Flag = 1;
                            //send it down
                            IN_MESSAGES_LIST.Add(Manuver_Report_Data);
                            Lock_Flag = 0;
                        }

                        //end process
                        MANUVER_REPORT.Reset();
                        Recieve_Data_Status = 0;

                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Do_Lock and Do_Unlock set the flag directly without CompareExchange, so they do not wait
        /// for a current holder.
        /// </summary>
        public static void Do_Lock()
        {
            Lock_Flag = 1;
        }
        
        public static void Do_Unlock()
        {
            Lock_Flag = 0;
        }

        //-------------------------------------
        //Interface
        public static List<Base_Object> Get_Incoming_Messages_List(int Max_Messages_To_Get)
        {
            // The first CompareExchange takes the flag when it is free; otherwise the loop spins,
            // yielding, until the reading thread releases it.
            if (System.Threading.Interlocked.CompareExchange(ref Lock_Flag, 1, 0) != 0) //syncronization
            {
                while (System.Threading.Interlocked.CompareExchange(ref Lock_Flag, 1, 0) != 0) //check
                {
                    System.Threading.Thread.Sleep(0);
                }
            }

            Lock_Flag = 1;

            //better not use linq with lists....(worked slowly)
            List<Base_Object> Out_List = new List<Base_Object>();

            int ListCount = 0;
            // Moves up to Max_Messages_To_Get of the oldest messages, in arrival order. Zero or a
            // negative value returns an empty list. For example, with 5 queued and a maximum of 3,
            // the first three are returned and two stay queued.
            if (0 < Max_Messages_To_Get)
            {
                while (IN_MESSAGES_LIST.Count > 0)
                {
                    Out_List.Add(IN_MESSAGES_LIST[0]); //return first, remove first.
                    // RemoveAt(0) shifts every remaining item down, so each removal costs time
                    // proportional to what is still queued.
                    IN_MESSAGES_LIST.RemoveAt(0);
                    ListCount++;

                    if (ListCount >= Max_Messages_To_Get)
                    {
                        break;
                    }
                }
            }            
            
            Lock_Flag = 0;

            return Out_List;
        }
    }
}
