/*
 * Runs the live viewer against a pty. Communication_Manger opens the program end and Process reads
 * it on its own thread. The test drains parsed messages until four arrive or 5 s pass, then stops
 * the manager and ends the thread. The messages are written through Module1's log formatters and
 * split on '#' to check the record fields. A second test checks that a missing port makes the
 * start fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Data_Types;
using Serial_Communication;
using Xunit;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// The live viewer as Start_Or_Stop_Viewer_Application joins it: the port opened by
    /// Start_Communication_Manger, read by Process on its own thread, drained by
    /// Get_Incoming_Messages_List, logged with Module1's lines and stopped as the program stops it.
    /// </summary>
    [Collection("Communication_Manger")]
    public class Live_Viewer_Tests
    {
        // Accelerometer with magnetometer, accelerometer, GPS, maneuver report.
        private static readonly byte[] Live_Stream =
        {
            0x7B, 0x0C, 0x01, 0x2C, 0xFF, 0xFE, 0x03, 0xE8, 0x00, 0x07, 0xFF, 0x9C, 0x00, 0x00, 0x7D,
            0x7B, 0x06, 0xFF, 0xFF, 0x00, 0x02, 0x00, 0x03, 0x7D,
            0x5B, 0x50, 0xE0, 0x07, 0x03, 0x09, 0x0E, 0x05, 0x07, 0x0E, 0x01, 0x20, 0x38, 0x10, 0x27, 0x22, 0x76, 0x10, 0x27, 0x5D,
            0x28, 0x01, 0x02, 0x29
        };

        [Fact]
        public void Live_Stream_Is_Logged_As_Acc_Records()
        {
            string Log_File = Path.GetTempFileName();
            List<Base_Object> Messages = new List<Base_Object>();

            using (Pty_Pair Pair = new Pty_Pair())
            {
                // The manager's members are called statically, but an instance is still
                // constructed first in both tests.
                new Communication_Manger();
                Assert.True(Communication_Manger.Start_Communication_Manger(Pair.Program_End));
                Thread Viewer_Thread = new Thread(new ThreadStart(Communication_Manger.Process));
                Viewer_Thread.Start();
                try
                {
                    Pair.Write_To_Unit_End(Live_Stream);
                    DateTime Deadline = DateTime.Now.AddSeconds(5);
                    // Messages may arrive spread over several drains, so they are gathered until
                    // all four are in or the deadline passes.
                    while ((Messages.Count < 4) && (DateTime.Now < Deadline))
                    {
                        Messages.AddRange(Communication_Manger.Get_Incoming_Messages_List(100));
                        Thread.Sleep(10);
                    }
                }
                finally
                {
                    Communication_Manger.Stop_Communication_Manger();
                    // Abort ends Process if it has not returned after the stop, and the Join
                    // assertion fails the test if the thread is still alive after 2 s.
                    Viewer_Thread.Abort();
                    Assert.True(Viewer_Thread.Join(2000));
                }
            }

            Assert.Equal(4, Messages.Count);
            // Written as Save_Accelerometer_Values_To_File writes the log.
            using (StreamWriter Log = new StreamWriter(Log_File))
            {
                // The casts rely on the messages arriving in the order they appear in the stream.
                Log.WriteLine(Module1.Get_Accelerometer_Log_Data((Accelerometer_Data)Messages[0]));
                Log.WriteLine(Module1.Get_Accelerometer_Log_Data((Accelerometer_Data)Messages[1]));
                Log.WriteLine(Module1.Get_GPS_Log_Data((GPS_Data)Messages[2]));
                Log.WriteLine(Module1.Get_Maneuver_Report_Log_Data((Manuver_Report_Data)Messages[3]));
            }
            // Each line is trimmed and split on '#', giving the fields the accident viewer reads
            // back.
            string[][] Records = File.ReadAllLines(Log_File).Select(Line => Line.Trim().Split('#')).ToArray();
            File.Delete(Log_File);

            // The fields On_Open_Accelerometer_Data_File_Button_Click takes from each record.
            Assert.Equal(new[] { "2", "25", "300", "-2", "1000", "7", "-100", "0" }, Records[0]);
            Assert.Equal(new[] { "1", "25", "-1", "2", "3" }, Records[1]);
            Assert.Equal(new[] { "3", "80", "2016", "03", "9", "14", "05", "07", "270", "32.250000", "-34.500000" }, Records[2]);
            Assert.Equal(new[] { "4", "1", "2", "ACCELERATION IN MEDIUM LEVEL" }, Records[3].Take(4));
        }

        [Fact]
        public void Port_That_Cannot_Open_Fails_To_Start()
        {
            new Communication_Manger();

            // A fresh random path under /tmp names no device, so opening fails and the start
            // returns false.
            Assert.False(Communication_Manger.Start_Communication_Manger("/tmp/pty_" + Guid.NewGuid().ToString("N")));
        }
    }
}
