/*
 * Parses ASCII comma-separated messages held in a byte buffer. It reads the numeric type from the
 * digits before the first comma, checks a message against an expected type and records its binary,
 * last and number flags, then converts the payload that follows a fixed count of commas into
 * bytes. Check_If_Message_Is_Match must run before Try_To_Parse_Message, because the latter reads
 * the Is_Binary_Message value set by the former to choose between copying raw bytes and packing
 * hex-digit pairs. When Zaltazo_Protocol is true the header has two more leading fields, so the
 * type sits at field 2 and the payload starts after six commas instead of four.
 */
using System;
using System.Collections.Generic;
using INCOMING_MESSAGE_PARSER;

namespace INCOMING_MESSAGE_PARSER
{
   class Message_Parser_Class
   {
	   /// <summary>
	   /// Set from field 1 or field 3 by Check_If_Message_Is_Match; only the value 1 makes
	   /// Try_To_Parse_Message copy payload bytes unchanged, and any other value makes it decode
	   /// hex pairs.
	   /// </summary>
	   public byte Is_Binary_Message;
	   public byte Is_Last_Message;
	   public byte Message_Number;
      public UInt16 Configuration_ID;
      public Int32 Current_Message_Type;
	   public List<byte> Binary_Result_List;

      public Message_Parser_Class()
      {
         Is_Binary_Message = 0;
         Is_Last_Message = 0;
         Message_Number = 0;
         Configuration_ID = 0;
         Current_Message_Type = 0;
         Binary_Result_List = new List<byte>();
      }
      public bool Check_If_Message_Is_Match(Int32 Message_Type, List<byte> Incoming_Data_Buffer, bool Zaltazo_Protocol)
      {
         String[] Temp_Array;
         try
         {
            // Each byte is decoded as one ASCII character, then the text is trimmed and split on
            // every comma; for example "154,0,1,2,AB" gives five fields.
            String Data_Str = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
            Temp_Array = Data_Str.Trim().Split(new char[] { ',' });

            if (Zaltazo_Protocol == true)
            {
               // The protocol flagged by Zaltazo_Protocol carries two leading fields, so the type
               // sits at index 2 and the flags at 3 to 5, and at least seven fields are needed.
               if (Temp_Array.Length >= 7)
               {
                  // Convert.ToUInt16 and Convert.ToByte throw on text that is not a number or is
                  // out of range, and the catch below turns that into false.
                  if (Convert.ToUInt16(Temp_Array[2]) == Message_Type)
                  {
                     Is_Binary_Message = Convert.ToByte(Temp_Array[3]);
                     Is_Last_Message = Convert.ToByte(Temp_Array[4]);
                     Message_Number = Convert.ToByte(Temp_Array[5]);
                     Current_Message_Type = Message_Type;
                     return true;
                  }
                  else
                  {
                     return false;
                  }
               }
               else
               {
                  return false;
               }
            }
            else
            {
               // The management layout needs at least five fields: the type, the three flags and
               // at least one payload field.
               if (Temp_Array.Length >= 5)
               {
                  // The type comes from Get_Message_Type_From_Data_Buffer, which skips non-digit
                  // bytes before the first comma, rather than from Temp_Array[0] directly.
                  if (Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) == Message_Type)
                  {
                     Is_Binary_Message = Convert.ToByte(Temp_Array[1]);
                     Is_Last_Message = Convert.ToByte(Temp_Array[2]);
                     Message_Number = Convert.ToByte(Temp_Array[3]);
                     Current_Message_Type = Message_Type;
                     return true;
                  }
                  else
                  {
                     return false;
                  }
               }
               else
               {
                  return false;
               }
            }
         }
         catch (Exception)
         {
            return false;
         }
      }

      public bool Try_To_Parse_Message(List<byte> Incoming_Data_Buffer, bool Zaltazo_Protocol)
      {
         Int32 Start_Position = 0;

         Start_Position = Get_Start_Of_Data_Position(Incoming_Data_Buffer, Zaltazo_Protocol);

         // Start_Position equals Count when the buffer ends right at the last needed comma, so an
         // empty payload returns false.
         if ((Start_Position != -1) && (Start_Position < Incoming_Data_Buffer.Count))
         {
            Binary_Result_List.Clear();
            // The index is advanced inside the body, by one byte in binary mode and by two in hex
            // mode.
            for (Int32 i = Start_Position; i < Incoming_Data_Buffer.Count; )
            {
               try // try to get the message, and set the pointer
               {
                  if ( Is_Binary_Message == 1 ) // if binary message
                  {
                     Binary_Result_List.Add(Incoming_Data_Buffer[i++]);
                  }
                  else
                  {
                     //convert the data from A,B to AB (0x41,0x42 to 0xAB)
                     byte Temp_Byte = (byte)(HexToNibble(Incoming_Data_Buffer[i++]) << 4);
                     // A hex payload of odd length makes this second read go past the end of the
                     // buffer, and the exception returns false with Binary_Result_List only partly
                     // filled.
                     Temp_Byte |= HexToNibble(Incoming_Data_Buffer[i++]);
                     Binary_Result_List.Add(Temp_Byte);
                  }
               }
               catch (Exception)
               {
                  return false;
               }
            }

            return true;
         }
         return false;
      }

      private Int32 Get_Start_Of_Data_Position(List<byte> Incoming_Data_Buffer, bool Zaltazo_Protocol)
      {
         Int32 Curr_Comma_cnt = 0;
         Int32 Expected_Comma_cnt;

         if (Zaltazo_Protocol == false) // managment protocol
         {
            Expected_Comma_cnt = (Int32)4;
         }
         else
         {
            Expected_Comma_cnt = (Int32)6;
         }

         for (Int32 i  = 0; i < Incoming_Data_Buffer.Count; i++)
         {
            if (Incoming_Data_Buffer[i] == (byte)0x2C) /*comma character) */
            {
               Curr_Comma_cnt++;
               if (Curr_Comma_cnt >= Expected_Comma_cnt)
               {
                  // Returns the index just after the Nth comma; in "154,0,1,2,AB" with N = 4, the
                  // fourth comma is at index 9, so the payload starts at 10.
                  return i + 1;
               }
            }
         }
         // Returned when the buffer holds fewer commas than the layout needs.
         return (-1);
      }

      /***************************************************************************/
      /***************************************************************************/
      /* Function name: Int32 Get_Message_Type_From_Data_Buffer                  */
      /* Parameters: Parameter 1 - Incoming data buffer                          */
      /* Action: Collect the digits before the first comma as the message type   */
      /* Returns the message type, -1 if not found or invalid                    */
      /***************************************************************************/
      /***************************************************************************/
      public Int32 Get_Message_Type_From_Data_Buffer(List<byte> Incoming_Data_Buffer)
      {
         String Return_String = "";
         bool Comma_Was_Seen = false;
         for (Int32 i = 0; ((i < Incoming_Data_Buffer.Count) && (Comma_Was_Seen == false)); i++)
         {
            if (Incoming_Data_Buffer[i] == 0x2C) /*comma*/
            {
               Comma_Was_Seen = true;
               try
               {
                  // Returns at the first comma; no digits before it make Convert.ToUInt16("")
                  // throw, as does a value over 65535, and either case gives -1.
                  return Convert.ToUInt16(Return_String);
               }
               catch (Exception)
               {
                  return -1;
               }
            }
            else if ((Incoming_Data_Buffer[i] >= 0x30) && (Incoming_Data_Buffer[i] <= 0x39) /*number*/)
            {
               // Bytes that are not digits are skipped, so " 15x4," still yields 154.
               Return_String += Convert.ToChar(Incoming_Data_Buffer[i]);
            }
         }
         return -1;
      }

      /***************************************************************************/
      /***************************************************************************/
      /* Function name: byte HexToNibble                                         */
      /* Parameters: Parameter 1 - Nibble to convert                             */
      /* Action: Convert Hex nibble to a binary nibble                           */
      /* Returns converted nibble                                                */
      /***************************************************************************/
      /***************************************************************************/
      private byte HexToNibble(byte Nibble)
      {
         /*0-9 ASCII TO SIMPLE NUMBER*/
         if (((Nibble >= (byte)0x30) && (Nibble <= (byte)0x39))) /*number*/
         {
            // ASCII '0' to '9' are 0x30 to 0x39, so the low nibble equals the digit.
            return (byte)(Nibble & 0x0F);
         }

         /*A-F ASCII TO SIMPLE NUMBER*/
         else if (((Nibble >= (byte)0x61) && (Nibble <= (byte)0x66)) || ((Nibble >= (byte)0x41) && (Nibble <= (byte)0x46)))
         {
            // Subtracting 7 lines the letters up with the digits: 'A' 0x41 becomes 0x3A and 'a'
            // 0x61 becomes 0x5A, and both keep a low nibble of 0xA.
            return (byte)((byte)(Nibble - 7) & (byte)0x0F);
         }

         /*OTHERS - ERROR*/
         else
         {
            return 0xff;
         }
      }
      
      /// <summary>
      /// The inverse of HexToNibble, giving uppercase only: 0x0B becomes 0x3B, which is above 0x39,
      /// so adding 7 gives 0x42, 'B'.
      /// </summary>
      private byte NibbleToHex(byte Nibble)
      {
         /*0-9 EXPECTED RESULT IS ASCII*/
         Nibble = (byte)(Nibble & (byte)0x0F);
         Nibble = (byte)(Nibble | (byte)0x30);

         if (Nibble > (byte)0x39) /*9*/
         {
            Nibble = (byte)(Nibble + 0x07);
         }
         return Nibble;
      }
   }

}
