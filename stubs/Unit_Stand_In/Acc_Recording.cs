// Stand-in for the sensor unit (a device we don't have): a recording read from the program's
// '#' .acc format, turned back into the bytes the unit sends for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Unit_Stand_In
{
    class Acc_Second
    {
        public byte[] Gps = new byte[18];
        /// <summary>
        /// X, Y, Z, mX, mY, mZ of each sample (mX..mZ 0 for a "1#" line).
        /// </summary>
        public List<short[]> Samples = new List<short[]>();
    }

    class Acc_Recording
    {
        public List<Acc_Second> Seconds = new List<Acc_Second>();
        /// <summary>
        /// Type and level of the recording's "4#" maneuver line, if it has one.
        /// </summary>
        public byte Maneuver_Type;
        public byte Maneuver_Level;

        /// <summary>
        /// A "3#" line opens each second; the sample lines that follow belong to it (at most 255
        /// seconds). Lines that do not parse are skipped, as the program's reader does.
        /// </summary>
        public Acc_Recording(string File_Name)
        {
            foreach (string Line in File.ReadAllLines(File_Name))
            {
                string[] Values = Line.Trim().Split('#');
                if (Values[0] == "3" && Values.Length >= 11 && Seconds.Count < 255)
                {
                    Acc_Second Second = new Acc_Second();
                    Second.Gps = Gps_Bytes(Values, 1);
                    Seconds.Add(Second);
                }
                else if ((Values[0] == "1" && Values.Length >= 5) || (Values[0] == "2" && Values.Length >= 8))
                {
                    if (Seconds.Count == 0)
                    {
                        Seconds.Add(new Acc_Second());
                    }
                    short[] Sample = new short[6];
                    for (int i = 0; i < ((Values[0] == "2") ? 6 : 3); i++)
                    {
                        Sample[i] = (short)To_Int(Values[i + 2]);
                    }
                    Seconds[Seconds.Count - 1].Samples.Add(Sample);
                }
                else if (Values[0] == "4" && Values.Length >= 3)
                {
                    Maneuver_Type = (byte)To_Int(Values[1]);
                    Maneuver_Level = (byte)To_Int(Values[2]);
                }
            }
        }

        public static int To_Int(string Text)
        {
            int Value;
            return int.TryParse(Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out Value) ? Value : 0;
        }

        /// <summary>
        /// The unit's 18 GPS bytes from ten text fields at Start: speed, year, month, day, hour,
        /// minute, second, heading, latitude, longitude. Year and heading are little-endian.
        /// </summary>
        public static byte[] Gps_Bytes(string[] Fields, int Start)
        {
            List<byte> Result = new List<byte>();
            int[] Numbers = new int[8];
            for (int i = 0; i < 8; i++)
            {
                Numbers[i] = To_Int(Fields[Start + i]);
            }
            Result.Add((byte)Numbers[0]);
            Result.Add((byte)Numbers[1]);
            Result.Add((byte)(Numbers[1] >> 8));
            for (int i = 2; i < 7; i++)
            {
                Result.Add((byte)Numbers[i]);
            }
            Result.Add((byte)Numbers[7]);
            Result.Add((byte)(Numbers[7] >> 8));
            Result.AddRange(Coordinate_Bytes(Fields[Start + 8]));
            Result.AddRange(Coordinate_Bytes(Fields[Start + 9]));
            return Result.ToArray();
        }

        /// <summary>
        /// Degrees as the program writes them ("0.000000", '.' or ',') back to the unit's four
        /// bytes: degrees; whole minutes &lt;&lt; 2, bit 1 for S/W; ten-thousandths of a minute
        /// little-endian. The program reads millionths = minutes x 10000 x 10 / 6 (rounded down),
        /// so the smallest count of ten-thousandths that gives the same millionths is taken.
        /// </summary>
        public static byte[] Coordinate_Bytes(string Text)
        {
            decimal Value;
            if (!decimal.TryParse(Text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out Value))
            {
                Value = 0;
            }
            bool Negative = Value < 0;
            Value = Math.Abs(Value);
            int Degrees = (int)Math.Floor(Value);
            int Millionths = (int)Math.Round((Value - Degrees) * 1000000m);
            int Minutes = (Millionths * 6 + 9) / 10;
            return new byte[] { (byte)Degrees, (byte)(((Minutes / 10000) << 2) | (Negative ? 2 : 0)), (byte)(Minutes % 10000), (byte)((Minutes % 10000) >> 8) };
        }

        /// <summary>
        /// One second as the unit sends it (713, long maneuver): maneuver type and level, second
        /// number 1..N, N, the 18 GPS bytes, then up to 100 samples of X, Y, Z (and mX, mY, mZ for
        /// the message types that carry the magnetometer), Int16 big-endian.
        /// </summary>
        public byte[] Second_Payload(int Index, byte Maneuver_Type, byte Maneuver_Level, bool Magnetometer)
        {
            List<byte> Result = new List<byte> { Maneuver_Type, Maneuver_Level, (byte)(Index + 1), (byte)Seconds.Count };
            Result.AddRange(Seconds[Index].Gps);
            for (int j = 0; j < Seconds[Index].Samples.Count && j < 100; j++)
            {
                for (int Axis = 0; Axis < (Magnetometer ? 6 : 3); Axis++)
                {
                    Result.Add((byte)(Seconds[Index].Samples[j][Axis] >> 8));
                    Result.Add((byte)Seconds[Index].Samples[j][Axis]);
                }
            }
            return Result.ToArray();
        }
    }
}
