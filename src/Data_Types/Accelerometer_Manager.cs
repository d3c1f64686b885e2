/*
 * Rebuilds accelerometer frames from a byte stream, one byte per call to Procees_Byte_Recieved. A
 * frame is a length byte of 6 or 12, then that many payload bytes, then the end byte 125. The
 * payload becomes a new Accelerometer_Data of big-endian signed 16-bit values, and the last six
 * bytes are decoded only when the length is 12. State lives in Current_State, Data_List and the
 * remaining byte count, and Reset returns all three to idle.
 */
using System;
using System.Collections.Generic;

namespace Data_Types
{
    class Accelerometer_Manager
    {
        public List<byte> Data_List;
        public byte Current_State;
        public int Total_Data_Bytes_Need_To_Recieved_In_Message;  
        
        public Accelerometer_Manager()
        {
          Data_List = new List<byte>();
          Current_State = 0;
	        Total_Data_Bytes_Need_To_Recieved_In_Message = 0;
	      }

        public void Reset()
        {
          Data_List.Clear();
          Current_State = 0;
	        Total_Data_Bytes_Need_To_Recieved_In_Message = 0;
	      }

        /// <summary>
        /// Returns false while a frame is still open. Returns true once the byte ends a frame, or
        /// when the manager is idle and the byte is not 6 or 12. Result is non-null only for a
        /// frame ending in 125 whose payload decodes.
        /// </summary>
        public bool Procees_Byte_Recieved(byte Data, ref Accelerometer_Data Result)
        {  
          Result = null;

          switch(	Current_State	)
          {
            case 0:
              Reset();
              switch(Data)
              {
                case 6:
                case 12:
                  Current_State = 1;
                  Total_Data_Bytes_Need_To_Recieved_In_Message = Data;
                  break;
                default:
                return(true);
              }
            break;

            case 1:
              if(	Total_Data_Bytes_Need_To_Recieved_In_Message	> 0)
                Total_Data_Bytes_Need_To_Recieved_In_Message--;

              Data_List.Add(Data);

              if(	Total_Data_Bytes_Need_To_Recieved_In_Message	== 0)
                Current_State = 2;
            break;

            default:

              if(	Data	== 125)	//Valid END (})
              {
                Result = Try_To_get_Accelerometer_Data_Object_From_Data_List();
              }
   
              // A wrong end byte drops the frame, and the next byte is then read as a length.
              Reset();
              return(true);
          }

          return(false);
        }

        private Accelerometer_Data Try_To_get_Accelerometer_Data_Object_From_Data_List()
        {
          if(		Data_List.Count == 	6 || Data_List.Count == 12	)
          {
            try
            {   
              Accelerometer_Data Result = new Accelerometer_Data();
              Result.Sample_Time = 25;

              // Each pair is high byte then low byte. For example, 0xFF, 0xFE gives (short)0xFF00
              // = -256, and ORing in 254 gives -2.
              Result.X = (short)(Data_List[0] << 8);
              Result.X = (short)(Data_List[1] | Result.X);

              Result.Y = (short)(Data_List[2] << 8);
              Result.Y = (short)(Data_List[3] | Result.Y);

              Result.Z = (short)(Data_List[4] << 8);           
              Result.Z = (short)(Data_List[5] | Result.Z);

              if(
                Data_List.Count == 	12
              )
              {
                Result.mX = (short)(Data_List[6] << 8);
                Result.mX = (short)(Data_List[7] | Result.mX);

                Result.mY = (short)(Data_List[8] << 8);
                Result.mY = (short)(Data_List[9] | Result.mY);

                Result.mZ = (short)(Data_List[10] << 8);
                Result.mZ = (short)(Data_List[11] | Result.mZ);

                Result.Have_Also_Magnometer_value = true;
              }
    
              return(Result);
            }
            catch(Exception)
            {
            }
          }

          return(null);
        }
    }
}
