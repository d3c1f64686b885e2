/*
 * Feeds a byte stream to Communication_Manger one byte at a time, then checks the data objects it
 * decodes and the '#' record lines Module1 builds from them. Junk bytes and the frame with a bad
 * end must yield nothing, so exactly four objects come out, in stream order. Each test feeds the
 * whole stream again after constructing a new manager, because its state is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data_Types;
using Serial_Communication;
using Xunit;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// Communication_Manger keeps its state in statics: tests that feed it share this collection.
    /// </summary>
    [Collection("Communication_Manger")]
    public class Viewer_Frames_Tests
    {
        // Junk, accelerometer, junk, a frame with a bad end, accelerometer with magnetometer, GPS,
        // junk, maneuver report.
        private const string Viewer_Stream =
            "00 7D 29 5D " +
            "7B 06 01 2C FF FE 80 00 7D " +
            "41 " +
            "7B 06 01 01 01 01 01 01 00 " +
            "7B 0C 00 01 00 02 00 03 FF FF 7F FF 12 34 7D " +
            "5B 50 E0 07 03 09 0E 05 07 0E 01 20 38 10 27 22 76 10 27 5D " +
            "3E 10 " +
            "28 02 03 29";

        private static List<Base_Object> Feed_Viewer_Stream()
        {
            // The instance is discarded; only its construction is wanted before the bytes are fed.
            new Communication_Manger();
            foreach (string Byte_Text in Viewer_Stream.Split(' '))
            {
                // Bytes arrive singly, so the manager alone finds where frames start and end.
                Communication_Manger.Process_Recieved_Byte(Convert.ToByte(Byte_Text, 16));
            }
            return Communication_Manger.Get_Incoming_Messages_List(100);
        }

        [Fact]
        public void Viewer_Frames_Give_Data_Objects()
        {
            List<Base_Object> Messages = Feed_Viewer_Stream();

            // The frame with the bad end is absent here, and the two accelerometer objects differ
            // only in carrying magnetometer values.
            Assert.Equal(new[] { typeof(Accelerometer_Data), typeof(Accelerometer_Data), typeof(GPS_Data), typeof(Manuver_Report_Data) }, Messages.Select(Message => Message.GetType()));

            Accelerometer_Data Accel = (Accelerometer_Data)Messages[0];
            Assert.Equal(new short[] { 300, -2, -32768 }, new[] { Accel.X, Accel.Y, Accel.Z });
            Assert.False(Accel.Have_Also_Magnometer_value);

            Accel = (Accelerometer_Data)Messages[1];
            // 0x1234 is 4660, the value the record line shows for it.
            Assert.Equal(new short[] { 1, 2, 3, -1, 32767, 0x1234 }, new[] { Accel.X, Accel.Y, Accel.Z, Accel.mX, Accel.mY, Accel.mZ });
            Assert.True(Accel.Have_Also_Magnometer_value);

            GPS_Data GPS = (GPS_Data)Messages[2];
            // Fields are compared as strings, so zero padding such as "03" beside "9" is part of
            // what is checked.
            Assert.Equal(new[] { "80", "2016", "03", "9", "14", "05", "07", "270", "32.250000", "-34.500000" },
                         new[] { GPS.Speed, GPS.Year, GPS.Month, GPS.Day, GPS.Hour, GPS.Minute, GPS.Second, GPS.Heading, GPS.Latitude, GPS.Longitude });

            Manuver_Report_Data Report = (Manuver_Report_Data)Messages[3];
            Assert.Equal(2, Report.Manuver_Type);
            Assert.Equal(3, Report.Manuver_Level);
            Assert.Equal("BREAKING IN HIGH LEVEL", Report.Manuver_Description);
        }

        [Fact]
        public void Data_Objects_Give_Record_Lines()
        {
            List<Base_Object> Messages = Feed_Viewer_Stream();

            // Each record line starts with its kind: 1 for accelerometer alone, 2 with
            // magnetometer, 3 for GPS and 4 for a maneuver report.
            Assert.Equal("1#25#300#-2#-32768", Module1.Get_Accelerometer_Log_Data((Accelerometer_Data)Messages[0]));
            Assert.Equal("2#25#1#2#3#-1#32767#4660", Module1.Get_Accelerometer_Log_Data((Accelerometer_Data)Messages[1]));
            Assert.Equal("3#80#2016#03#9#14#05#07#270#32.250000#-34.500000", Module1.Get_GPS_Log_Data((GPS_Data)Messages[2]));
            Assert.Equal("4#2#3#BREAKING IN HIGH LEVEL#C:\\WAVES\\BREAKING_HIGH.wav#", Module1.Get_Maneuver_Report_Log_Data((Manuver_Report_Data)Messages[3]));
        }
    }
}
