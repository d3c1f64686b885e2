// Stand-in for the sensor unit (a device we don't have): its end of the serial link, opened as
// a plain file on one side of a pseudo-terminal pair, with the configuration-mode framing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Unit_Stand_In
{
    class Unit_Link
    {
        private FileStream Read_Stream;
        private FileStream Write_Stream;
        private BlockingCollection<byte> Incoming = new BlockingCollection<byte>();
        private List<byte> Frame = new List<byte>();
        private bool In_Frame;
        private bool Escape;

        /// <summary>
        /// Echo every byte back as it arrives (serial link); false for the USB link.
        /// </summary>
        public bool Echo;
        /// <summary>
        /// Header variant and B field of the last request; replies and events follow them.
        /// </summary>
        public bool Zaltazo = true;
        public bool Binary;
        /// <summary>
        /// A request met while waiting for an ACK, left for the main loop.
        /// </summary>
        public List<byte> Held_Frame;

        public Unit_Link(string Port_Path, bool _Echo)
        {
            Echo = _Echo;
            Read_Stream = new FileStream(Port_Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            Write_Stream = new FileStream(Port_Path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread Reader = new Thread(Read_Loop);
            Reader.IsBackground = true;
            Reader.Start();
        }

        private void Read_Loop()
        {
            byte[] Buffer = new byte[4096];
            try
            {
                while (true)
                {
                    int Count = Read_Stream.Read(Buffer, 0, Buffer.Length);
                    if (Echo && Count > 0)
                    {
                        Send_Raw(Buffer, Count);
                    }
                    for (int i = 0; i < Count; i++)
                    {
                        Incoming.Add(Buffer[i]);
                    }
                    if (Count <= 0)
                    {
                        Thread.Sleep(10);
                    }
                }
            }
            catch (IOException Error)
            {
                Console.WriteLine("port read ended: " + Error.Message);
                Environment.Exit(1);
            }
        }

        public void Send_Raw(byte[] Data, int Count = -1)
        {
            // The reader thread's echo and the main loop's frames go out whole, one at a time.
            lock (Write_Stream)
            {
                Write_Stream.Write(Data, 0, Count < 0 ? Data.Length : Count);
                Write_Stream.Flush();
            }
        }

        /// <summary>
        /// Next received byte; -1 when none came within the time.
        /// </summary>
        public int Get_Byte(int Timeout_Ms)
        {
            byte Data;
            if (!Incoming.TryTake(out Data, Math.Max(Timeout_Ms, 0)))
            {
                return -1;
            }
            return Data;
        }

        /// <summary>
        /// Next '<' ... '>' frame, unescaped; null on timeout. A '<' restarts the frame and a bad
        /// escape drops it. The state is kept across calls.
        /// </summary>
        public List<byte> Next_Frame(int Timeout_Ms)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (true)
            {
                int Data = Get_Byte(Timeout_Ms - (int)Clock.ElapsedMilliseconds);
                if (Data < 0)
                {
                    return null;
                }
                if (Data == 0x3C)
                {
                    Frame.Clear();
                    In_Frame = true;
                    Escape = false;
                }
                else if (!In_Frame)
                {
                }
                else if (Escape)
                {
                    Escape = false;
                    if (Data == 0x01 || Data == 0x02 || Data == 0x10)
                    {
                        Frame.Add((byte)(Data == 0x01 ? 0x3C : Data == 0x02 ? 0x3E : 0x10));
                    }
                    else
                    {
                        In_Frame = false;
                    }
                }
                else if (Data == 0x10)
                {
                    Escape = true;
                }
                else if (Data == 0x3E)
                {
                    In_Frame = false;
                    return new List<byte>(Frame);
                }
                else
                {
                    Frame.Add((byte)Data);
                }
            }
        }

        /// <summary>
        /// Waits for the program's ACK (3C FF FF FF 3E); a request met meanwhile ends the wait
        /// and is kept in Held_Frame.
        /// </summary>
        public bool Wait_For_Ack(int Timeout_Ms)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (Clock.ElapsedMilliseconds < Timeout_Ms)
            {
                List<byte> Got = Next_Frame(Timeout_Ms - (int)Clock.ElapsedMilliseconds);
                if (Got != null && Got.Count == 3 && Got[0] == 0xFF && Got[1] == 0xFF && Got[2] == 0xFF)
                {
                    return true;
                }
                if (Got != null && Got.Count > 3)
                {
                    Held_Frame = Got;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends P framed as '<' ESC(P, CS) '>', CS = sum of P (of P[1..] when P[0] is FF).
        /// </summary>
        public void Send_Frame(byte[] P)
        {
            byte Check_Sum = 0;
            List<byte> Wire = new List<byte>();
            Wire.Add(0x3C);
            for (int i = 0; i <= P.Length; i++)
            {
                byte Data = (i < P.Length) ? P[i] : Check_Sum;
                if (i < P.Length && !(i == 0 && P[0] == 0xFF))
                {
                    Check_Sum += Data;
                }
                if (Data == 0x3C || Data == 0x3E || Data == 0x10)
                {
                    Wire.Add(0x10);
                    Wire.Add((byte)(Data == 0x3C ? 0x01 : Data == 0x3E ? 0x02 : 0x10));
                }
                else
                {
                    Wire.Add(Data);
                }
            }
            Wire.Add(0x3E);
            Send_Raw(Wire.ToArray());
        }

        /// <summary>
        /// A message of the given type: GENERIC "TYPE,BIN,LAST,NUM,payload", ZALTAZO with the two
        /// leading fields "08,0F," (as the program's comments show them). The payload is raw
        /// bytes or two uppercase hex digits a byte, after the B field of the last request.
        /// </summary>
        public void Send_Message(int Type, byte[] Payload, int Last, int Number)
        {
            string Header = (Zaltazo ? "08,0F," : "") + Type + "," + (Binary ? 1 : 0) + "," + Last + "," + Number + ",";
            List<byte> P = new List<byte>(Encoding.ASCII.GetBytes(Header));
            foreach (byte Data in Payload)
            {
                if (Binary)
                {
                    P.Add(Data);
                }
                else
                {
                    P.AddRange(Encoding.ASCII.GetBytes(Data.ToString("X2")));
                }
            }
            Send_Frame(P.ToArray());
            Console.WriteLine("  -> " + Type + " (" + Payload.Length + " bytes, last " + Last + ", no " + Number + ")");
        }

        /// <summary>
        /// Special ack 154,1 (accepted) or 154,0 (refused).
        /// </summary>
        public void Send_Special_Ack(bool Accepted)
        {
            Send_Frame(Encoding.ASCII.GetBytes((Zaltazo ? "08,0F," : "") + "154," + (Accepted ? "1" : "0")));
            Console.WriteLine("  -> 154," + (Accepted ? "1" : "0"));
        }

        public void Send_Nck()
        {
            Send_Raw(new byte[] { 0x3C, 0xFF, 0x00, 0x00, 0x3E });
            Console.WriteLine("  -> NCK");
        }
    }
}
