// Stand-in for the sensor unit (a device we don't have): the settings it holds, as the records
// T L DATA[L] that 702 reads and 700 writes (T=1 global, 2 maneuver, 3 accident set, 4 off-road).
using System.Collections.Generic;

namespace Unit_Stand_In
{
    class Settings_Image
    {
        /// <summary>
        /// Field sizes in bytes of each record kind, indexed by T; the record length L is their sum.
        /// </summary>
        private static readonly string[] Layouts = { "", "1211111112411111112", "111211112221", "1111112222222", "111114441111" };

        public byte[] Global;
        public byte[][] Maneuvers = new byte[19][];
        public byte[][] Accidents = new byte[5][];
        public byte[] Off_Road;

        public Settings_Image()
        {
            Set_Defaults();
        }

        private static int Record_Length(int Type)
        {
            int Length = 0;
            foreach (char Size in Layouts[Type])
            {
                Length += Size - '0';
            }
            return Length;
        }

        /// <summary>
        /// Packs the values big-endian after the layout of record type T, with T and L in front.
        /// </summary>
        private static byte[] Pack(byte Type, params int[] Values)
        {
            List<byte> Record = new List<byte> { Type, (byte)Record_Length(Type) };
            for (int i = 0; i < Values.Length; i++)
            {
                for (int Shift = (Layouts[Type][i] - '1') * 8; Shift >= 0; Shift -= 8)
                {
                    Record.Add((byte)(Values[i] >> Shift));
                }
            }
            return Record.ToArray();
        }

        /// <summary>
        /// The defaults the program's code states: the Update_Params_Values fallbacks for global
        /// and off-road, the ALL_PARAMETERS_STRUCT constructor arguments for maneuvers and
        /// accident sets, and Set_Only_Manuver_Defaults / Set_Only_Accident_Defaults for the rest
        /// (levels to report, LED and buzzer index 4; accident bits active, LED, buzzer, report
        /// type). Active = 1 and RAW_REPORT = 0 are taken here, the code leaves them open.
        /// </summary>
        public void Set_Defaults()
        {
            Global = Pack(1, 0, 5000, 40, 80, 0, 2, 2, 10, 3, 1, 0x13F, 10, 5, 60, 45, 95, 115, 0, 300);
            for (int Type = 1; Type <= 18; Type++)
            {
                int[] Levels = { 0, 17, 33, 10 };
                if (Type == 2)
                {
                    Levels = new int[] { 6, 22, 33, 10 };
                }
                else if (Type == 3 || Type == 4)
                {
                    Levels = new int[] { 0, 27, 33, 10 };
                }
                else if (Type == 15)
                {
                    Levels = new int[] { 0, 22, 28, 10 };
                }
                else if (Type == 16)
                {
                    Levels = new int[] { 6, 11, 17, 20 };
                }
                Maneuvers[Type] = Pack(2, Type, 1, 4, (Type == 1) ? 3500 : 0, 0, 0, 4, 4, Levels[0], Levels[1], Levels[2], Levels[3]);
            }
            int[] Speed_Levels = { 0, 30, 60, 255, 0 };
            for (int Set = 1; Set <= 4; Set++)
            {
                Accidents[Set] = Pack(3, Set, 0x0F, (Set == 4) ? 10 : 50, (Set == 4) ? 65 : 25, (Set == 4) ? 0 : 60, Speed_Levels[Set], 10, 83, -83, 55, -55, 83, -83);
            }
            Off_Road = Pack(4, 1, 0, 1, 5, 5, 500, 2500, 5000, 10, 5, 5, 0);
        }

        /// <summary>
        /// The records a 702 selector asks for: 1 all, 2 global, 3 all maneuvers, 4 tt one
        /// maneuver, 5 all accident sets, 6 nn one set, 7 off-road. Null for a bad selector.
        /// </summary>
        public List<byte> Read(List<byte> Selector)
        {
            List<byte> Result = new List<byte>();
            int Kind = (Selector.Count > 0) ? Selector[0] : 0;
            int Which = (Selector.Count > 1) ? Selector[1] : 0;
            if (Kind == 1 || Kind == 2)
            {
                Result.AddRange(Global);
            }
            for (int Type = 1; Type <= 18; Type++)
            {
                if (Kind == 1 || Kind == 3 || (Kind == 4 && Which == Type))
                {
                    Result.AddRange(Maneuvers[Type]);
                }
            }
            for (int Set = 1; Set <= 4; Set++)
            {
                if (Kind == 1 || Kind == 5 || (Kind == 6 && Which == Set))
                {
                    Result.AddRange(Accidents[Set]);
                }
            }
            if (Kind == 1 || Kind == 7)
            {
                Result.AddRange(Off_Road);
            }
            return (Result.Count > 0) ? Result : null;
        }

        /// <summary>
        /// Stores a 700 stream of records. Nothing is stored unless every record is well formed:
        /// known type, its exact length, complete, maneuver type 1-18 or set ID 1-4.
        /// </summary>
        public bool Write(List<byte> Records)
        {
            List<byte[]> Checked = new List<byte[]>();
            int Position = 0;
            while (Position < Records.Count)
            {
                if (Position + 2 > Records.Count)
                {
                    return false;
                }
                int Type = Records[Position];
                int Length = Records[Position + 1];
                if (Type < 1 || Type > 4 || Length != Record_Length(Type) || Position + 2 + Length > Records.Count)
                {
                    return false;
                }
                byte[] Record = Records.GetRange(Position, Length + 2).ToArray();
                if ((Type == 2 && (Record[2] < 1 || Record[2] > 18)) || (Type == 3 && (Record[2] < 1 || Record[2] > 4)))
                {
                    return false;
                }
                Checked.Add(Record);
                Position += Length + 2;
            }
            foreach (byte[] Record in Checked)
            {
                if (Record[0] == 1)
                {
                    Global = Record;
                }
                else if (Record[0] == 2)
                {
                    Maneuvers[Record[2]] = Record;
                }
                else if (Record[0] == 3)
                {
                    Accidents[Record[2]] = Record;
                }
                else
                {
                    Off_Road = Record;
                }
            }
            return Checked.Count > 0;
        }
    }
}
