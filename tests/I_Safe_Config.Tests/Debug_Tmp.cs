using System;
using Serial_Communication;
using Xunit;
namespace I_Safe_Config.Tests
{
    [Collection("Communication_Manger")]
    public class Debug_Tmp
    {
        [Fact]
        public void Dbg()
        {
            new Communication_Manger();
            string s = "00 7D 29 5D 7B 06 01 2C FF FE 80 00 7D 41 7B 06 01 01 01 01 01 01 00 7B 0C 00 01 00 02 00 03 FF FF 7F FF 12 34 7D 5B 50 E0 07 03 09 0E 05 07 0E 01 20 38 10 27 22 76 10 27 5D";
            foreach (string b in s.Split(' '))
            {
                Communication_Manger.Process_Recieved_Byte(Convert.ToByte(b, 16));
                Console.WriteLine(b + " st=" + Communication_Manger.GPS.Current_State + " n=" + Communication_Manger.GPS.GPS_Real_Data_List.Count + " v=" + Communication_Manger.GPS.GPS_Data_Valid + " a=" + Communication_Manger.ACCELEROMETER.Current_State + " m=" + Communication_Manger.IN_MESSAGES_LIST.Count);
            }
            Console.WriteLine("msgs " + Communication_Manger.IN_MESSAGES_LIST.Count);
        }
    }
}
