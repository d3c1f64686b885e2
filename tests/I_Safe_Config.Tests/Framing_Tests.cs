/*
 * Checks the serial framing in both directions over a socat pty pair, with the test playing the
 * unit. Outgoing commands are compared byte for byte with the expected wire frame. Incoming frames
 * are written to the unit end and must be whole in the port before Read_Data_From_Comm runs. Reply
 * messages are matched and parsed from plain byte lists, with no port involved.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using ENET3_Manage;
using INCOMING_MESSAGE_PARSER;
using Xunit;

namespace I_Safe_Config.Tests
{
    public class Framing_Tests
    {
        private static byte[] Hex(string Text)
        {
            Text = Text.Replace(" ", "");
            // Spaces are removed and each pair of hex digits gives one byte; an odd trailing digit
            // is dropped by the integer division.
            return Enumerable.Range(0, Text.Length / 2).Select(Index => Convert.ToByte(Text.Substring(Index * 2, 2), 16)).ToArray();
        }

        private static SerialPort Open_Program_Port(Pty_Pair Pair)
        {
            SerialPort Port = new SerialPort(Pair.Program_End, 57600);
            Port.Open();
            return Port;
        }

        /// <summary>
        /// Waits until the port holds Count bytes, so one Read_Data_From_Comm call sees a whole frame.
        /// </summary>
        private static void Wait_For_Bytes(SerialPort Port, int Count)
        {
            // Polls every 5 ms for up to 5 s. The final assertion also fails if more than Count
            // bytes arrived.
            DateTime Deadline = DateTime.Now.AddSeconds(5);
            while ((Port.BytesToRead < Count) && (DateTime.Now < Deadline))
            {
                Thread.Sleep(5);
            }
            Assert.Equal(Count, Port.BytesToRead);
        }

        // "A<>" 0x10 "2": each of '<', '>', 0x10 escaped; the ZALTAZO checksum 3E is escaped too.
        [Theory]
        [InlineData(true, "3C 00 2C F2 23 41 10 01 10 02 10 10 32 10 02 3E")]
        [InlineData(false, "3C 00 30 03 23 41 10 01 10 02 10 10 32 53 3E")]
        public void Command_Is_Framed_Escaped_And_Summed(bool Zaltazo_Protocol, string Expected_Wire)
        {
            using (Pty_Pair Pair = new Pty_Pair())
            using (SerialPort Port = Open_Program_Port(Pair))
            {
                Assert.True(new Enet3_Manager().Send_Command_To_Comm(Port, "A<>\u00102", Zaltazo_Protocol));

                // Asking for one byte more than the frame, with a 300 ms limit, makes any extra
                // byte the program writes show up and fail the comparison.
                Assert.Equal(Hex(Expected_Wire), Pair.Read_From_Unit_End(Hex(Expected_Wire).Length + 1, 300));
            }
        }

        /// <summary>
        /// Cases: a good frame whose escapes 10 01 and 10 10 give 3C and 10, with 8D being 41 + 3C
        /// + 10; the same frame with its checksum changed; a 10 05 escape in place of 10 01; and
        /// the FF FF reply that Is_Ack_Recieved reports.
        /// </summary>
        [Theory]
        [InlineData("3C 41 10 01 10 10 8D 3E", true, "41 3C 10")]
        [InlineData("3C 41 10 01 10 10 8E 3E", false, "")]
        [InlineData("3C 41 10 05 10 10 8D 3E", false, "")]
        [InlineData("3C FF FF FF 3E", true, "FF FF")]
        public void Reply_Frame_Is_Checked(string Wire, bool Accepted, string Payload)
        {
            using (Pty_Pair Pair = new Pty_Pair())
            using (SerialPort Port = Open_Program_Port(Pair))
            {
                Enet3_Manager Manager = new Enet3_Manager();

                Pair.Write_To_Unit_End(Hex(Wire));
                // Without this wait the read could see only part of the frame and fail for timing
                // rather than for framing.
                Wait_For_Bytes(Port, Hex(Wire).Length);

                Assert.Equal(Accepted, Manager.Read_Data_From_Comm(Port));
                if (Accepted)
                {
                    Assert.Equal(Hex(Payload), Manager.Incoming_Data_Buffer.ToArray());
                    Assert.Equal(Payload == "FF FF", Manager.Is_Ack_Recieved());
                }
            }
        }

        [Fact]
        public void Serial_Link_Echo_Is_Skipped()
        {
            using (Pty_Pair Pair = new Pty_Pair())
            using (SerialPort Port = Open_Program_Port(Pair))
            {
                Enet3_Manager Manager = new Enet3_Manager();
                // With USB off, the manager must drop the echo of its own command that arrives
                // ahead of the reply.
                Manager.Is_USB_Communication = false;

                Assert.True(Manager.Send_Command_To_Comm(Port, "A", false));
                // The echo is itself a good frame; it must be dropped, not taken as the reply.
                byte[] Echo = Pair.Read_From_Unit_End(8, 1000);
                // The reply carries payload 42 43, and its checksum 85 is 42 + 43.
                Pair.Write_To_Unit_End(Echo.Concat(Hex("3C 42 43 85 3E")).ToArray());
                Wait_For_Bytes(Port, Echo.Length + 5);

                Assert.True(Manager.Read_Data_From_Comm(Port));
                Assert.Equal(Hex("42 43"), Manager.Incoming_Data_Buffer.ToArray());
            }
        }

        /// <summary>
        /// Cases: a Zaltazo reply whose hex text is read without regard to case; a plain reply
        /// whose tail after the fields is taken as raw bytes, comma included; an odd-length hex
        /// text that matches but does not parse; and a type other than the one asked for. In each
        /// case the message number is the third field after the type.
        /// </summary>
        [Theory]
        [InlineData(true, "8,15,711,0,1,3,0A1b", 711, true, 3, true, "0A 1B")]
        [InlineData(false, "713,1,0,2,\u0000,\u00FF", 713, true, 2, true, "00 2C FF")]
        [InlineData(false, "711,0,1,3,0A1", 711, true, 3, false, "")]
        [InlineData(true, "8,15,711,0,1,3,0A1B", 712, false, 0, false, "")]
        public void Reply_Message_Is_Matched_And_Parsed(bool Zaltazo_Protocol, string Message, int Message_Type, bool Matches, int Message_Number, bool Parsed, string Payload)
        {
            List<byte> Buffer = Message.Select(Character => (byte)Character).ToList();
            Message_Parser_Class Parser = new Message_Parser_Class();

            Assert.Equal(Matches, Parser.Check_If_Message_Is_Match(Message_Type, Buffer, Zaltazo_Protocol));
            if (Matches)
            {
                Assert.Equal(Parsed, Parser.Try_To_Parse_Message(Buffer, Zaltazo_Protocol));
                Assert.Equal(Message_Number, Parser.Message_Number);
            }
            if (Parsed)
            {
                Assert.Equal(Hex(Payload), Parser.Binary_Result_List.ToArray());
            }
        }
    }
}
