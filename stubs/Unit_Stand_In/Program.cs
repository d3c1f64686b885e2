// Stand-in for the sensor unit (a device we don't have), for running the program without it.
//
// Command line:
//   mono Unit_Stand_In.exe PORT [--no-echo] [--acc FILE] [--upgrade-out FILE]
//   mono Unit_Stand_In.exe PORT --viewer FILE [--loop]
// PORT          the stand-in's end of a socat pseudo-terminal pair, e.g. /tmp/unit_port
// --no-echo     USB link (the program's USB box ticked): received bytes are not echoed
// --acc FILE    accident recording in the program's .acc format, sent for 705 (Load accident data)
// --upgrade-out where the blocks received in a firmware upgrade go (default
//               /tmp/unit_upgrade_received.txt), one "id=HEX" line each, id in decimal
// --viewer FILE viewer mode: plays the .acc recording as the unit's live output; --loop repeats it
// The link type (ZALTAZO 2C F2 / GENERIC 30 03) and binary or text mode are taken from each
// request and used for its reply and for later events. Events are asked for on standard input,
// one a line, fields in decimal:
//   715 TYPE LEVEL MSEC X Y Z                     maneuver (MSEC UInt16, strongest X Y Z Int16)
//   716 TYPE LEVEL MSEC X Y Z COUNT [SPEED YEAR MONTH DAY HOUR MINUTE SECOND HEADING LAT LONG]...
//   717 TYPE LEVEL [FILE]    long maneuver with magnetometer, seconds from FILE or --acc
//   718 TYPE LEVEL [FILE]    long maneuver (2014), no magnetometer
//   719 TYPE X Y Z IMPACT IGNITION                accident (strongest X Y Z Int16)
//   720 STATUS AGGRESSIVE DANGEROUS ALL           drive status (three UInt16 totals)
//   721 EVENTS MINUTES                            system too activated
//   722 A B C D E F                               wrong installation angle (six Int16)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Unit_Stand_In
{
    class Program
    {
        static Unit_Link Link;
        static Settings_Image Settings = new Settings_Image();
        static Acc_Recording Accident;
        static string Acc_File;
        static string Upgrade_Out = "/tmp/unit_upgrade_received.txt";
        static byte[] Version = { 1, 5, 2, 0 };
        static short[] Angles = { 12, -7, 3 };
        static ConcurrentQueue<string> Event_Lines = new ConcurrentQueue<string>();

        /// <summary>
        /// Field sizes in bytes of the fixed part of each event type.
        /// </summary>
        static Dictionary<int, string> Event_Layouts = new Dictionary<int, string> { { 715, "112222" }, { 716, "1122221" }, { 719, "122211" }, { 720, "1222" }, { 721, "11" }, { 722, "222222" } };

        static int Main(string[] Args)
        {
            string Viewer_File = null;
            bool Loop = false;
            bool Echo = true;
            for (int i = 1; i < Args.Length; i++)
            {
                if (Args[i] == "--no-echo") Echo = false;
                else if (Args[i] == "--loop") Loop = true;
                else if (Args[i] == "--acc" && i + 1 < Args.Length) Acc_File = Args[++i];
                else if (Args[i] == "--viewer" && i + 1 < Args.Length) Viewer_File = Args[++i];
                else if (Args[i] == "--upgrade-out" && i + 1 < Args.Length) Upgrade_Out = Args[++i];
            }
            if (Args.Length < 1)
            {
                Console.WriteLine("usage: Unit_Stand_In.exe PORT [--no-echo] [--acc FILE] [--upgrade-out FILE] | PORT --viewer FILE [--loop]");
                return 2;
            }
            Link = new Unit_Link(Args[0], Echo);
            if (Viewer_File != null)
            {
                Play_Viewer(Viewer_File, Loop);
                return 0;
            }
            if (Acc_File != null)
            {
                Accident = new Acc_Recording(Acc_File);
            }
            Thread Input = new Thread(() => { string Line; while ((Line = Console.ReadLine()) != null) Event_Lines.Enqueue(Line); });
            Input.IsBackground = true;
            Input.Start();
            Console.WriteLine("unit stand-in on " + Args[0] + (Echo ? " (serial, echo)" : " (USB, no echo)"));
            while (true)
            {
                List<byte> Frame = Link.Held_Frame ?? Link.Next_Frame(50);
                Link.Held_Frame = null;
                string Line;
                try
                {
                    if (Frame != null)
                    {
                        Handle_Frame(Frame);
                    }
                    while (Event_Lines.TryDequeue(out Line))
                    {
                        Send_Event(Line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                }
                catch (Exception Error)
                {
                    Console.WriteLine("dropped a bad request or event line: " + Error.Message);
                }
            }
        }

        /// <summary>
        /// A request is 00 H1 H2 '#' "35,CODE,B,1,1," payload CS. The program's ACK and NCK, and
        /// frames with a bad checksum or header, are dropped.
        /// </summary>
        static void Handle_Frame(List<byte> Frame)
        {
            byte Check_Sum = 0;
            for (int i = 0; i < Frame.Count - 1; i++)
            {
                Check_Sum += Frame[i];
            }
            if (Frame.Count < 5 || Frame[0] != 0 || Frame[3] != '#' || Check_Sum != Frame[Frame.Count - 1])
            {
                return;
            }
            if (Frame[1] == 0x2C && Frame[2] == 0xF2)
            {
                Link.Zaltazo = true;
            }
            else if (Frame[1] == 0x30 && Frame[2] == 0x03)
            {
                Link.Zaltazo = false;
            }
            else
            {
                return;
            }
            List<string> Fields = new List<string>();
            int Start = 4;
            for (int i = 4; i < Frame.Count - 1 && Fields.Count < 5; i++)
            {
                if (Frame[i] == ',')
                {
                    Fields.Add(Encoding.ASCII.GetString(Frame.GetRange(Start, i - Start).ToArray()));
                    Start = i + 1;
                }
            }
            if (Fields.Count < 5)
            {
                return;
            }
            Link.Binary = Fields[2] == "1";
            List<byte> Payload = Frame.GetRange(Start, Frame.Count - 1 - Start);
            if (!Link.Binary)
            {
                List<byte> Decoded = new List<byte>();
                for (int i = 0; i + 1 < Payload.Count; i += 2)
                {
                    Decoded.Add(Convert.ToByte(Encoding.ASCII.GetString(Payload.GetRange(i, 2).ToArray()), 16));
                }
                Payload = Decoded;
            }
            Console.WriteLine("<- " + Fields[1] + (Link.Zaltazo ? " ZALTAZO" : " GENERIC") + (Link.Binary ? " binary" : " text") + " payload " + BitConverter.ToString(Payload.ToArray()));
            Handle_Request(Fields[1], Payload);
        }

        static void Handle_Request(string Code, List<byte> Payload)
        {
            switch (Code)
            {
                case "703":
                    Link.Send_Message(711, Version, 1, 1);
                    break;
                case "704":
                    Link.Send_Message(712, new byte[] { (byte)(Angles[0] >> 8), (byte)Angles[0], (byte)(Angles[1] >> 8), (byte)Angles[1], (byte)(Angles[2] >> 8), (byte)Angles[2] }, 1, 1);
                    break;
                case "702":
                    List<byte> Records = Settings.Read(Payload);
                    if (Records != null)
                    {
                        Link.Send_Message(710, Records.ToArray(), 1, 1);
                    }
                    else
                    {
                        Link.Send_Special_Ack(false);
                    }
                    break;
                case "700":
                    Link.Send_Special_Ack(Settings.Write(Payload));
                    break;
                case "701":
                    Settings.Set_Defaults();
                    Link.Send_Special_Ack(true);
                    break;
                case "706":
                    Accident = null;
                    Link.Send_Special_Ack(true);
                    break;
                case "707":
                    Angles = new short[3];
                    Link.Send_Special_Ack(true);
                    break;
                case "709":
                    Link.Send_Special_Ack(true);
                    break;
                case "705":
                    if (Accident == null || Accident.Seconds.Count == 0)
                    {
                        Link.Send_Nck();
                    }
                    else
                    {
                        Send_Seconds(713, Accident, Accident.Maneuver_Type, Accident.Maneuver_Level, false);
                    }
                    break;
                case "708":
                    Upgrade();
                    break;
                default:
                    Link.Send_Special_Ack(false);
                    break;
            }
        }

        /// <summary>
        /// One message a second of the recording, LAST = 1 on the final one. Each waits for the
        /// program's ACK first (on a serial link the program skips as many bytes as its ACK had,
        /// so nothing may follow before the ACK's echo); one with no ACK is sent again. A request
        /// from the program ends the sending.
        /// </summary>
        static void Send_Seconds(int Type, Acc_Recording Recording, byte Maneuver_Type, byte Maneuver_Level, bool Magnetometer)
        {
            for (int i = 0; i < Recording.Seconds.Count; i++)
            {
                int Last = (i == Recording.Seconds.Count - 1) ? 1 : 0;
                for (int Try = 0; Try < 3; Try++)
                {
                    Link.Send_Message(Type, Recording.Second_Payload(i, Maneuver_Type, Maneuver_Level, Magnetometer), Last, i + 1);
                    if (Link.Wait_For_Ack(2000))
                    {
                        break;
                    }
                    if (Link.Held_Frame != null)
                    {
                        return;
                    }
                }
            }
        }

        static void Put(List<byte> Data, int Value, int Size)
        {
            for (int Shift = (Size - 1) * 8; Shift >= 0; Shift -= 8)
            {
                Data.Add((byte)(Value >> Shift));
            }
        }

        /// <summary>
        /// Sends the event a standard input line names (see the top of this file).
        /// </summary>
        static void Send_Event(string[] Tokens)
        {
            if (Tokens.Length == 0)
            {
                return;
            }
            int Type = int.Parse(Tokens[0]);
            if (Type == 717 || Type == 718)
            {
                string File_Name = (Tokens.Length > 3) ? Tokens[3] : Acc_File;
                if (File_Name == null)
                {
                    Console.WriteLine("no recording for " + Type);
                    return;
                }
                Send_Seconds(Type, new Acc_Recording(File_Name), (byte)int.Parse(Tokens[1]), (byte)int.Parse(Tokens[2]), Type == 717);
                return;
            }
            string Layout = Event_Layouts[Type];
            List<byte> Payload = new List<byte>();
            for (int i = 0; i < Layout.Length; i++)
            {
                Put(Payload, int.Parse(Tokens[i + 1]), Layout[i] - '0');
            }
            for (int i = Layout.Length + 1; Type == 716 && i + 10 <= Tokens.Length; i += 10)
            {
                Payload.AddRange(Acc_Recording.Gps_Bytes(Tokens, i));
            }
            Link.Send_Message(Type, Payload.ToArray(), 1, 1);
            Link.Wait_For_Ack(2000);
        }

        /// <summary>
        /// Reads one upgrade block, raw "7B idhi idlo LEN DATA CS 7D" (LEN = data count mod 256,
        /// CS = sum of id, LEN and data); null for a bad or missing one.
        /// </summary>
        static byte[] Read_Block(int Block_Id)
        {
            List<byte> Body = new List<byte>();
            int Data;
            while ((Data = Link.Get_Byte(2000)) >= 0 && Body.Count < 1000)
            {
                if (Body.Count == 0 && Data != 0x7B)
                {
                    continue;
                }
                Body.Add((byte)Data);
                int Count = Body.Count - 6;
                if (Data == 0x7D && Count >= 0 && Count % 256 == Body[3])
                {
                    byte Check_Sum = 0;
                    for (int i = 1; i < Body.Count - 2; i++)
                    {
                        Check_Sum += Body[i];
                    }
                    if (Check_Sum == Body[Body.Count - 2] && ((Body[1] << 8) | Body[2]) == Block_Id)
                    {
                        return Body.GetRange(4, Count).ToArray();
                    }
                }
            }
            return null;
        }

        static byte[] Ask_For_Block(int Block_Id)
        {
            for (int Try = 0; Try < 5; Try++)
            {
                Link.Send_Raw(new byte[] { 0x7B, (byte)(Block_Id >> 8), (byte)Block_Id, 0x7D });
                byte[] Data = Read_Block(Block_Id);
                if (Data != null)
                {
                    return Data;
                }
                Console.WriteLine("  block " + Block_Id + " bad or missing, asking again");
            }
            return null;
        }

        /// <summary>
        /// 708: asks for the information block (FFFD), whose data is Blocks (two bytes, the block
        /// count N), CRC (four) and hardware ID (two); then for blocks N-1 down to 0, the order in
        /// which the program's progress (Maximal_Value - id) rises; then sends 7B FF FF 7D.
        /// </summary>
        static void Upgrade()
        {
            byte[] Information = Ask_For_Block(0xFFFD);
            if (Information == null || Information.Length < 2)
            {
                Console.WriteLine("  upgrade: no information block");
                return;
            }
            int Blocks = (Information[0] << 8) | Information[1];
            Console.WriteLine("  upgrade: information " + BitConverter.ToString(Information).Replace("-", "") + ", " + Blocks + " blocks");
            List<string> Lines = new List<string>();
            for (int Block_Id = Blocks - 1; Block_Id >= 0; Block_Id--)
            {
                byte[] Data = Ask_For_Block(Block_Id);
                if (Data == null)
                {
                    Console.WriteLine("  upgrade: gave up at block " + Block_Id);
                    return;
                }
                Lines.Add(Block_Id + "=" + BitConverter.ToString(Data).Replace("-", ""));
            }
            Link.Send_Raw(new byte[] { 0x7B, 0xFF, 0xFF, 0x7D });
            File.WriteAllLines(Upgrade_Out, Lines);
            Console.WriteLine("  upgrade: done, " + Lines.Count + " blocks in " + Upgrade_Out);
        }

        /// <summary>
        /// Viewer mode: each sample line as 7B 06 X Y Z 7D (7B 0C X Y Z mX mY mZ 7D for "2#"),
        /// Int16 big-endian, paced by its Sample_Time in ms; each "3#" line as 5B, the 18 GPS
        /// bytes, 5D; each "4#" line as 28 type level 29. No checksum, no escaping.
        /// </summary>
        static void Play_Viewer(string File_Name, bool Loop)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            long Due = 0;
            do
            {
                foreach (string Line in File.ReadAllLines(File_Name))
                {
                    string[] Values = Line.Trim().Split('#');
                    List<byte> Data = new List<byte>();
                    if ((Values[0] == "1" && Values.Length >= 5) || (Values[0] == "2" && Values.Length >= 8))
                    {
                        int Axes = (Values[0] == "2") ? 6 : 3;
                        Data.Add(0x7B);
                        Data.Add((byte)(Axes * 2));
                        for (int i = 0; i < Axes; i++)
                        {
                            Put(Data, Acc_Recording.To_Int(Values[i + 2]), 2);
                        }
                        Data.Add(0x7D);
                        Due += Acc_Recording.To_Int(Values[1]);
                    }
                    else if (Values[0] == "3" && Values.Length >= 11)
                    {
                        Data.Add(0x5B);
                        Data.AddRange(Acc_Recording.Gps_Bytes(Values, 1));
                        Data.Add(0x5D);
                    }
                    else if (Values[0] == "4" && Values.Length >= 3)
                    {
                        Data.AddRange(new byte[] { 0x28, (byte)Acc_Recording.To_Int(Values[1]), (byte)Acc_Recording.To_Int(Values[2]), 0x29 });
                    }
                    if (Due > Clock.ElapsedMilliseconds)
                    {
                        Thread.Sleep((int)(Due - Clock.ElapsedMilliseconds));
                    }
                    Link.Send_Raw(Data.ToArray());
                }
            }
            while (Loop);
        }
    }
}
