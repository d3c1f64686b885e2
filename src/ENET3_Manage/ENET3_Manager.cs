using System;
using System.Collections.Generic;
using System.Text;
using INCOMING_MESSAGE_PARSER;
using System.IO.Ports;

namespace ENET3_Manage
{
	/// <summary>
	/// Frames outgoing commands with '&lt;' and '&gt;', escaping and a checksum. It decodes
	/// incoming bytes, either into that framing or into four-byte '{x x}' upgrade replies, and
	/// skips echoed bytes on serial links.
	/// </summary>
	class Enet3_Manager
	{
		public List<byte> Incoming_Data_Buffer;
		public byte Recieving;
		public byte ExpectingPadded;
		public Int32 Total_Bytes_Send_Cnt;
		public int Max_Time_To_Wait_For_Echoo_Timeout_Timer;
		public bool Process_Version_Upgrade_Protocol;
		public bool Is_USB_Communication;
		public Enet3_Manager()
		{
			Incoming_Data_Buffer = new List<byte>();
			Recieving = 0;
			ExpectingPadded = 0;
			Total_Bytes_Send_Cnt = 0;
			Max_Time_To_Wait_For_Echoo_Timeout_Timer = 0;
			Process_Version_Upgrade_Protocol = false;
			Is_USB_Communication = true;
		}

		/// <summary>
		/// Called once per timer tick. Once the count set on send runs out with no reply, the echo
		/// skip is dropped so later bytes are treated as data.
		/// </summary>
		public void Time_Intterupt()
		{
			/* Need to wait for echoo */
			if (Max_Time_To_Wait_For_Echoo_Timeout_Timer > 0)
			{
				if ((--Max_Time_To_Wait_For_Echoo_Timeout_Timer) == 0)
				{
					Total_Bytes_Send_Cnt = 0;// Serial port is not sending echoo stop trying to wait for it
				}
			}
		}

		/***************************************************************************/
		/***************************************************************************/
		/* Function name: bool Read_Data_From_Comm                                 */
		/* Parameters: Parameter 1 - Comport                                       */
		/* Action: try to get the message from the comport if available            */
		/* Save incoming message in the incoming message buffer.                   */
		/* The comuport is stop reciveing when end message is found or when the    */
		/* comport buffer is empty.                                                */
		/* Returns TRUE if message ok, FALSE if any other sitution                 */
		/***************************************************************************/
		/***************************************************************************/
		public bool Read_Data_From_Comm(SerialPort Port_Connection)
		{
			try
			{
				byte Byte_From_Comm;
				if ((Port_Connection != null) && (Port_Connection.BytesToRead > 0))
				{
					do
					{
						if (Port_Connection.BytesToRead == 0)
						{
							return false; // BUFFER IS ITURNED OUT TO BE EMPTY!
						}
						// On a serial link the unit echoes every sent byte, so the first
						// Total_Bytes_Send_Cnt bytes read after a send are dropped.
						if ((Total_Bytes_Send_Cnt > 0) && (Is_USB_Communication == false) /*dont need to wait for echo in USB communication*/)
						{
							Port_Connection.ReadByte();/* IGNORE BYTE TO CLEAR ECHOO */
							Total_Bytes_Send_Cnt--;
						}
						else /* Other Massages from External SW*/
						{
							byte Result = 0;
							// Any real data byte stops the echo timeout.
							Max_Time_To_Wait_For_Echoo_Timeout_Timer = 0;

							Byte_From_Comm = (byte)Port_Connection.ReadByte();
							if (Process_Version_Upgrade_Protocol == true)
							{
								Result = Process_Recieved_Byte_Version_Upgrade(Byte_From_Comm);
								// Returns as soon as one frame is complete, so bytes after it stay
								// in the port for the next call. Incoming_Data_Buffer holds the
								// frame until the next '<' or Do_Init.
								if (Result == 2) // Full Message Recieved need to stop
								{
									Module1.l_RX_Led_Activity_Timer = 5;
									return true;
								}
								else if (Result == 3)
								{
									Do_Init();
								}
							}
							else
							{
								Result = Process_Recieved_Byte(Byte_From_Comm);
								if (Result == 2) /* Full Message Recieved need to stop */
								{
									Module1.l_RX_Led_Activity_Timer = 5;
									return true;
								}
								else if (Result == 3)
								{
									Do_Init();
								}
							}
						}
					} while (true);
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/***************************************************************************/
		/***************************************************************************/
		/* Function name: UCHAR Process_Recieved_Byte                              */
		/* Parameters: Parameter 1 - Byte recieved                                 */
		/* Action: Process reciebed byte                                           */
		/* Returns 1 if just recieved byte, 2 end                                  */
		/* of message, 3 if failure                                                */
		/***************************************************************************/
		/***************************************************************************/
		private byte Process_Recieved_Byte(byte RcvdByte)
		{
			// A '<' always starts a new frame, even in the middle of one, and discards partial
			// data. A raw '<' inside the payload is never valid because the sender escapes it.
			if (RcvdByte == '<') // start of comunication !!!
			{
				Do_Init();
				Recieving = 1;
				return 1;
			}

			if ((Recieving == 1) && (RcvdByte == '>')) // finish character
			{
				byte CheckSum;
                CheckSum = 0;

				/* ADD IF ICOM DATA TO BUFFER RECIEVING WAS RIGHT */
				if (Incoming_Data_Buffer.Count >= 2)
				{
					// A buffer starting with 0xFF is an ACK or NCK frame, and its first byte is
					// left out of the sum. The sum is a byte sum of all bytes before the last one,
					// wrapping modulo 256.
					if (Incoming_Data_Buffer[0] == 255) /* ACK - only spevial Ack allowed*/
					{
						for (int i = 1; i < (Incoming_Data_Buffer.Count - 1); i++)
						{
							CheckSum += Incoming_Data_Buffer[i];
						}
					}
					else
					{
						for (int i = 0; i < (Incoming_Data_Buffer.Count - 1); i++)
						{
							CheckSum += Incoming_Data_Buffer[i];
						}
					}
					if (CheckSum == Incoming_Data_Buffer[Incoming_Data_Buffer.Count - 1])
					{
						// The checksum byte is removed, so on success the buffer holds only the
						// payload.
						Incoming_Data_Buffer.RemoveAt(Incoming_Data_Buffer.Count - 1);
						return 2; // valid message 
					}
					else
					{
						return 3; // invalid checksum
					}
				}
				// A frame with fewer than two bytes cannot hold a checksum and is rejected.
				return 3;
			}
			else if (Recieving == 1) //middle of messagr
			{
				// The escape byte 0x10 is followed by 0x01 for '<', 0x02 for '>' or 0x10 for
				// itself. Any other byte is a framing error.
				if (ExpectingPadded == 1) /* Last byte was Data link excapse */
				{
					switch (RcvdByte)
					{
						case 0x01:   /*data link excepe 0x3c*/
							Incoming_Data_Buffer.Add((byte)'<');
							break;
						case 0x02:   /*data link excepe 0x3e*/
							Incoming_Data_Buffer.Add((byte)'>');
							break;
						case 0x10:   /*data link excepe 0x10*/
							Incoming_Data_Buffer.Add((byte)0x10);
							break;
						default: /*Error unexpected data*/
							return 3;
					}
					ExpectingPadded = 0;
					return 1;
				}
				else if (RcvdByte == 0x10)/* found data link excepe */
				{
					ExpectingPadded = 1;
					return 1;
				}

				/* Recieving data - save byte */
				else  /* REGULAR DATA !!! */
				{
					Incoming_Data_Buffer.Add(RcvdByte);
					return 1;
				}
			}
			// Bytes that arrive outside a frame are reported as failure, and the caller then
			// resets the state.
			return 3; // not started with < 
		}

		/***************************************************************************/
		/***************************************************************************/
		/* Function name: bool Send_Command_To_Comm                                */
		/* Parameters: Parameter 1 - Comport                                       */
		/*             Parameter 2 - Data to send                                  */
		/* Action: Send data to comPort                                            */
		/* Returns True in case of success                                         */
		/***************************************************************************/
		/***************************************************************************/
		public bool Send_Command_To_Comm(SerialPort Port_Connection, string Data, bool Zaltazo_Protocol)
		{
			List<byte> Byte_Data_List = null;
			try
			{
				Byte_Data_List = new List<byte>();
				byte Check_Sum = 0;
				// Sent frame: '<', 0, two protocol header bytes, '#', the data characters, the
				// checksum, '>'. Everything between the delimiters is escaped, and the delimiters
				// themselves are not.
				Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)'<', false, false);
				/*insert 0 length bytes for the last byte*/
				Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, 0, true, true);/*The Check-Sum byte is added at the end */

				if (Zaltazo_Protocol == true)
				{
					Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)',', true, true);
					Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)0xF2, true, true);
				}
				else
				{
					Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)'0', true, true);
					Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)3, true, true);
				}

				Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)'#', true, true);

				for (int i = 0; i < Data.Length; i++)
				{
					// Convert.ToByte throws for characters above 255, so the method returns false
					// and nothing is written.
					Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, Convert.ToByte(Data[i]), true, true);
				}

				// The checksum covers every byte after '<' up to the data. It is taken before
				// escaping and is not added to itself, but the byte itself is escaped if it equals
				// '<', '>' or 0x10.
				Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, unchecked((byte)Check_Sum), true, false);
				Insert_Byte_Into_Array(ref Byte_Data_List, ref Check_Sum, (byte)'>', false, false);


				byte[] Data_To_Send_Array = Byte_Data_List.ToArray();
				Port_Connection.Write(Data_To_Send_Array, 0, Data_To_Send_Array.Length);
				Module1.l_TX_Led_Activity_Timer = 5;
				// On a serial link every transmitted byte is expected back as an echo, escape
				// bytes included, so the whole array length is counted.
				Max_Time_To_Wait_For_Echoo_Timeout_Timer = 1000;

				if (Is_USB_Communication == false)// USB does not generate eco
				{
					Total_Bytes_Send_Cnt = Data_To_Send_Array.Length;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The checksum is updated with the unescaped byte. Escaping only changes what goes on the
		/// wire.
		/// </summary>
		private void Insert_Byte_Into_Array(ref List<byte> Data_List, ref byte Check_Sum, byte Data_Byte, bool Pad_If_Need_To, bool Add_To_CheckSum)
		{
			if (Add_To_CheckSum == true)
			{
				Check_Sum += Data_Byte;
			}
			if (Pad_If_Need_To == false)
			{
				Data_List.Add(Data_Byte);
			}
			else
			{
				if (Data_Byte == '<')
				{
					Data_List.Add(0x10);
					Data_List.Add(0x01);
				}
				else if (Data_Byte == '>')
				{
					Data_List.Add(0x10);
					Data_List.Add(0x02);
				}
				else if (Data_Byte == 0x10)
				{
					Data_List.Add(0x10);
					Data_List.Add(0x10);
				}
				else
				{
					Data_List.Add(Data_Byte);
				}
			}
		}

		public void Do_Init()
		{
			Incoming_Data_Buffer.Clear();
			Recieving = 0;
			ExpectingPadded = 0;
			Max_Time_To_Wait_For_Echoo_Timeout_Timer = 0;
		}

		public void Start_Version_Upgrade()
		{
			Do_Init();
			Process_Version_Upgrade_Protocol = true;
		}

		public void Stop_Version_Upgrade()
		{
			Do_Init();
			Process_Version_Upgrade_Protocol = false;
		}

		/***************************************************************************/
		/***************************************************************************/
		/* Function name: UCHAR Process_Recieved_Byte_Version_Upgrade              */
		/* Parameters: Parameter 1 - Byte recieved                                 */
		/* Action: Process reciebed byte                                           */
		/* Returns 1 if just recieved byte, 2 end of message                       */
		/***************************************************************************/
		/***************************************************************************/
		private byte Process_Recieved_Byte_Version_Upgrade(byte RcvdByte)
		{
			// Keeps a sliding window of the last four bytes. A reply is complete when it looks
			// like '{', two bytes, '}'.
			Incoming_Data_Buffer.Add((byte)RcvdByte);
			if (Incoming_Data_Buffer.Count > 4)
			{
				Incoming_Data_Buffer.RemoveAt(0);
			}
			if (Incoming_Data_Buffer.Count < 4)
			{
				return 1;
			}

			// This check ignores the two middle bytes, so any value is accepted there.
			if ((Incoming_Data_Buffer[0] == '{') && (Incoming_Data_Buffer[3] == '}'))
			{
				return 2; // valid message 
			}
			return 1; // still didnt get the full message
		}

		public bool Send_Version_Upgrade_Array(byte[] Data_Array, SerialPort Port_Connection)
		{
			try
			{
				Port_Connection.Write(Data_Array, 0, Data_Array.Length);
				Module1.l_TX_Led_Activity_Timer = 5;
				Max_Time_To_Wait_For_Echoo_Timeout_Timer = 1000;

				if (Is_USB_Communication == false)// USB does not generate eco
				{
					Total_Bytes_Send_Cnt = Data_Array.Length;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool Send_ACK_Or_NCK(SerialPort Port_Connection, bool ACK)
		{
			// These five bytes are written raw, with no escaping or checksum. Both arrays are the
			// same length, so the echo count is right for ACK and NCK alike.
			byte[] ACK_Data_Array = {(byte)'<', 0xFF,0xFF,0xFF, (byte)'>' };
			byte[] NCK_Data_Array = {(byte)'<', 0x00,0x00,0x00, (byte)'>' };
			if (ACK == true)
			{
				ACK_Data_Array = new byte[] {(byte)'<', 0xFF,0xFF,0xFF, (byte)'>' };/* Send ACK */
			}
			else
			{
				NCK_Data_Array = new byte[] {(byte)'<', 0x00,0x00,0x00, (byte)'>'};/* Send NCK */
			}
			try
			{
				Port_Connection.Write(ACK == true ? ACK_Data_Array : NCK_Data_Array, 0, (ACK == true ? ACK_Data_Array.Length : NCK_Data_Array.Length));
				Module1.l_TX_Led_Activity_Timer = 5;
				Max_Time_To_Wait_For_Echoo_Timeout_Timer = 1000;
				if (Is_USB_Communication == false)// USB does not generate eco
				{
					Total_Bytes_Send_Cnt = ACK_Data_Array.Length;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Matches a frame whose two payload bytes are 0xFF 0xFF once the checksum is removed. With
		/// the first 0xFF left out of the sum, the received checksum byte must be 0xFF.
		/// </summary>
		public bool Is_Ack_Recieved()
		{
			if ((Incoming_Data_Buffer.Count == 2) && (Incoming_Data_Buffer[0] == 0xFF) && (Incoming_Data_Buffer[1] == 0xFF))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches the 0xFF 0x00 payload. With the first byte left out, the sum of the middle byte
		/// is 0x00, which the checksum byte must match.
		/// </summary>
		public bool Is_Nck_Recieved()
		{
			if ((Incoming_Data_Buffer.Count == 2) && (Incoming_Data_Buffer[0] == 0xFF) && (Incoming_Data_Buffer[1] == 0x00))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Type 154 followed by a status field: "1" counts as accepted here, and "0" as refused in
		/// Is_Special_Nck_Recieved.
		/// </summary>
		public bool Is_Special_Ack_Recieved(bool Zaltazo_Protocol)
		{
			String Data_Str = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
			String[] Temp_Array;

			Temp_Array = Data_Str.Trim().Split(new char[] { ',' });
			if (Zaltazo_Protocol == true)
			{
				if (Temp_Array.Length >= 4)// 08,0F,154,[0/1],...
				{
					if (Temp_Array[2] == "154" && Temp_Array[3] == "1")
					{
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
			else // Managment protocol with app or with USB
			{
				Message_Parser_Class Message_Parser = new Message_Parser_Class();
				if ((Message_Parser.Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) == 154) && (Temp_Array.Length >= 2))
				{
					if (Temp_Array[1] == "1")
					{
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

		public bool Is_Special_Nck_Recieved(bool Zaltazo_Protocol)
		{
			String Data_Str = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
			String[] Temp_Array;

			Temp_Array = Data_Str.Trim().Split(new char[] { ',' });
			if (Zaltazo_Protocol == true)
			{
				if (Temp_Array.Length >= 4)// 08,0F,154,[0/1],...
				{
					if (Temp_Array[2] == "154" && Temp_Array[3] == "0")
					{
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
			else // Managment protocol with app or with USB
			{
				Message_Parser_Class Message_Parser = new Message_Parser_Class();
				if ((Message_Parser.Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) == 154) && (Temp_Array.Length >= 2))
				{
					if (Temp_Array[1] == "0")
					{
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

		public void Set_Communication_Type(bool _Is_USB_Communication)
		{
			Is_USB_Communication = _Is_USB_Communication;
		}
	}
}
