using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Data_Types;

/// <summary>
/// The program's shared helpers: the INI reads the settings and version files use, the RX/TX
/// activity counters the LEDs follow, and the '#' record lines of the .acc files.
/// </summary>
static class Module1
{
    /// <summary>
    /// Ticks left to show the RX and TX LEDs on: Enet3_Manager sets them on each message received
    /// or sent, Process_Leds counts them down.
    /// </summary>
    public static byte l_RX_Led_Activity_Timer;
    public static byte l_TX_Led_Activity_Timer;

    #region "INI File Functions Section"
    /// <summary>
    /// Reads the file's sections as Win32 does: names and keys trimmed and matched without case,
    /// values trimmed, ';' lines left out. Each section keeps its "key=value" lines in file order.
    /// A missing file has no sections.
    /// </summary>
    private static List<KeyValuePair<string, List<string>>> Read_Ini_File(string File_Path)
    {
        List<KeyValuePair<string, List<string>>> Sections = new List<KeyValuePair<string, List<string>>>();
        List<string> Current_Section = null;

        if (!File.Exists(File_Path))
        {
            return Sections;
        }

        foreach (string Raw_Line in File.ReadAllLines(File_Path, Encoding.Default))
        {
            string Line = Raw_Line.Trim();

            if (Line.StartsWith("[") && Line.IndexOf(']') > 0)
            {
                Current_Section = new List<string>();
                Sections.Add(new KeyValuePair<string, List<string>>(Line.Substring(1, Line.IndexOf(']') - 1).Trim(), Current_Section));
            }
            else if ((Current_Section != null) && !Line.StartsWith(";") && (Line.IndexOf('=') > 0))
            {
                int Equal_Pos = Line.IndexOf('=');
                Current_Section.Add(Line.Substring(0, Equal_Pos).Trim() + "=" + Line.Substring(Equal_Pos + 1).Trim());
            }
        }

        return Sections;
    }

    /// <summary>
    /// The lines of the first section named Section_Name, or null when there is none.
    /// </summary>
    private static List<string> Get_Section_Lines(string Section_Name, string File_Path)
    {
        foreach (KeyValuePair<string, List<string>> Section in Read_Ini_File(File_Path))
        {
            if (string.Equals(Section.Key, Section_Name.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return Section.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Copies Text and a NUL after each entry into Buffer, a second NUL at the end, and returns the
    /// count without that last NUL. A list that does not fit is cut to Size - 2 characters.
    /// </summary>
    private static int Copy_Multi_String(List<string> Entries, byte[] Buffer, int Size)
    {
        StringBuilder Text = new StringBuilder();

        foreach (string Entry in Entries)
        {
            Text.Append(Entry).Append('\0');
        }

        byte[] Bytes = Encoding.Default.GetBytes(Text.ToString());
        int Count = Math.Min(Bytes.Length, Math.Max(Size - 2, 0));

        Array.Copy(Bytes, Buffer, Count);
        if (Count + 1 < Size)
        {
            Buffer[Count] = 0;
            Buffer[Count + 1] = 0;
        }

        return Count;
    }

    /// <summary>
    /// Copies the key's value, or Default when the key is missing, at most Size - 1 characters,
    /// and returns how many were copied.
    /// </summary>
    public static int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath)
    {
        string Value = (Default ?? "").Trim();
        List<string> Lines = Get_Section_Lines(Section, FilePath);

        if (Lines != null)
        {
            foreach (string Line in Lines)
            {
                if (string.Equals(Line.Substring(0, Line.IndexOf('=')), Key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    Value = Line.Substring(Line.IndexOf('=') + 1);
                    break;
                }
            }
        }

        if (Value.Length > Size - 1)
        {
            Value = Value.Substring(0, Math.Max(Size - 1, 0));
        }

        RetVal.Length = 0;
        RetVal.Append(Value);
        return Value.Length;
    }

    /// <summary>
    /// The leading decimal number of the key's value, else Default.
    /// </summary>
    public static int GetPrivateProfileInt(string Section, string Key, int Default, string FilePath)
    {
        StringBuilder Value = new StringBuilder();
        int Digits = 0;

        GetPrivateProfileString(Section, Key, "", Value, 1024, FilePath);
        string Text = Value.ToString();

        if (Text.StartsWith("-") || Text.StartsWith("+"))
        {
            Digits = 1;
        }
        while ((Digits < Text.Length) && char.IsDigit(Text[Digits]))
        {
            Digits++;
        }

        int Result;
        if (int.TryParse(Text.Substring(0, Digits), out Result))
        {
            return Result;
        }

        return Default;
    }

    /// <summary>
    /// Fills Buffer with the section's "key=value" lines, each ended by a NUL.
    /// </summary>
    public static int GetPrivateProfileSection(string Section, byte[] Buffer, int Size, string FilePath)
    {
        return Copy_Multi_String(Get_Section_Lines(Section, FilePath) ?? new List<string>(), Buffer, Size);
    }

    /// <summary>
    /// Fills Buffer with the section names, each ended by a NUL.
    /// </summary>
    public static int GetPrivateProfileSectionNames(byte[] Buffer, int Size, string FilePath)
    {
        List<string> Names = new List<string>();

        foreach (KeyValuePair<string, List<string>> Section in Read_Ini_File(FilePath))
        {
            Names.Add(Section.Key);
        }

        return Copy_Multi_String(Names, Buffer, Size);
    }
    #endregion

    #region "Accelerometer Data File Records Section"
    /// <summary>
    /// "1#Sample_Time#X#Y#Z", or "2#Sample_Time#X#Y#Z#mX#mY#mZ" when the sample holds magnetometer
    /// values: the lines On_Open_Accelerometer_Data_File_Button_Click reads back.
    /// </summary>
    public static string Get_Accelerometer_Log_Data(Accelerometer_Data Data)
    {
        if (Data.Have_Also_Magnometer_value)
        {
            return string.Join("#", "2", Data.Sample_Time, Data.X, Data.Y, Data.Z, Data.mX, Data.mY, Data.mZ);
        }

        return string.Join("#", "1", Data.Sample_Time, Data.X, Data.Y, Data.Z);
    }

    /// <summary>
    /// "3#Speed#Year#Month#Day#Hour#Minute#Second#Heading#Latitude#Longitude".
    /// </summary>
    public static string Get_GPS_Log_Data(GPS_Data Data)
    {
        return string.Join("#", "3", Data.Speed, Data.Year, Data.Month, Data.Day, Data.Hour, Data.Minute, Data.Second, Data.Heading, Data.Latitude, Data.Longitude);
    }

    /// <summary>
    /// The "4#..." line of the report, as Manuver_Report_Manager writes it.
    /// </summary>
    public static string Get_Maneuver_Report_Log_Data(Manuver_Report_Data Data)
    {
        Manuver_Report_Manager Report_Manager = new Manuver_Report_Manager();

        Report_Manager.Manuver_Data = Data;
        return Report_Manager.Get_Manuver_Data_To_Save_To_File();
    }
    #endregion
}
