/*
 * Collects 18-byte GPS records from a byte stream, checks the byte after them for 93, and decodes
 * the record into the single GPS_Parse_Data object it reuses. Procees_Byte_Recieved drives states
 * 0, 1 and 2. Reset clears the buffer, the decoded strings and GPS_Data_Valid together, so decoded
 * values must be read before the next record begins.
 */
using System.Collections.Generic;

namespace Data_Types
{
    class GPS_Manager
    {
      public List<byte> GPS_Real_Data_List;
      public GPS_Data GPS_Parse_Data;
      public byte Current_State;
      public bool GPS_Data_Valid;

      public GPS_Manager()
      {
        GPS_Real_Data_List = new List<byte>();
	      GPS_Parse_Data= new GPS_Data();

        Reset();
      }

      public void Reset()
      {
        GPS_Real_Data_List.Clear();
	      GPS_Parse_Data.Reset();
        Current_State = 0;
        GPS_Data_Valid = false;
      }

      /// <summary>
      /// Returns true whenever a byte is tested against 93, first for the byte after the 18th. On
      /// success Current_State stays 2, so the next byte is tested again, and anything but 93
      /// resets and is dropped.
      /// </summary>
      public bool Procees_Byte_Recieved(byte Data)
      {  
        switch(	Current_State	)
        {
          case 0:
          //Wait For GPS Message
            Reset();
            Current_State = 1;
            GPS_Real_Data_List.Add(Data);
          break;

          case 1:
            GPS_Real_Data_List.Add(Data);
            if(GPS_Real_Data_List.Count >= 18)
              Current_State = 2;
          break;

          case 2:
            if(	Data==93)
            {	
              Parse_Last_GPS_Message();
              GPS_Data_Valid = true;
            }
            else
            {
              Reset();
            }

            return(true);
        }
      
        return(false);
      }

      public void Parse_Last_GPS_Message()
      {
        if(	GPS_Real_Data_List.Count >= 18)
        {	
          GPS_Parse_Data.Speed = GPS_Real_Data_List[0].ToString();
          GPS_Parse_Data.Month = GPS_Real_Data_List[3].ToString("00");
          GPS_Parse_Data.Day = GPS_Real_Data_List[4].ToString();
          GPS_Parse_Data.Hour = GPS_Real_Data_List[5].ToString();
          GPS_Parse_Data.Minute = GPS_Real_Data_List[6].ToString("00");
          GPS_Parse_Data.Second = GPS_Real_Data_List[7].ToString("00");
          // Year and Heading take their low byte first: 0x68, 0x01 give 360.
          GPS_Parse_Data.Year = ((ushort)(GPS_Real_Data_List[2] << 8 | GPS_Real_Data_List[1])).ToString();
          GPS_Parse_Data.Heading = ((ushort)(GPS_Real_Data_List[9] << 8 | GPS_Real_Data_List[8])).ToString();
      
          // Example: bytes 32, 22, 136, 19 give 32 + ((22 >> 2) + 5000/10000) / 60 = 32.091667.
          // Bit 0x2 of 22 is set, so the result becomes -32.091667; longitude uses bytes 14 to 17
          // the same way.
          float Lat  = GPS_Real_Data_List[10];
          int Lat_Min = GPS_Real_Data_List[11];
          float Lat_Min_10000 = (float)((GPS_Real_Data_List[13] << 8 | GPS_Real_Data_List[12])) / 10000.0f;
          Lat = (float)(((Lat_Min >> 2) + Lat_Min_10000) / 60.0 + Lat);
          if( (Lat_Min & 0x2) != 0)
            Lat = -Lat;
          GPS_Parse_Data.Latitude = Lat.ToString("00.000000"); 

          float LONG  = GPS_Real_Data_List[14];
          int LONG_Min = GPS_Real_Data_List[15];
          float LONG_Min_10000 = (float)((GPS_Real_Data_List[17] << 8 | GPS_Real_Data_List[16])) / 10000.0f;
          LONG = (float)(((LONG_Min >> 2) + LONG_Min_10000) / 60.0 + LONG);
          if( (LONG_Min & 0x2) != 0)
            LONG = -LONG;		
          GPS_Parse_Data.Longitude = LONG.ToString("00.000000");
        }
      }
    }
}
