/*
 * Holds data blocks grouped into named sections and, for a section, maps a block ID to a
 * percentage within its Minimal_Value to Maximal_Value range.
 */
using System;
using System.Collections.Generic;
using INCOMING_MESSAGE_PARSER;

namespace IniFile
{
	class Block_Data_Object
	{
		public UInt16 Block_ID;
		public String Block_Data;
		public byte[] Block_Data_Array;

		public Block_Data_Object(UInt16 _Block_ID, String _Block_Data, byte[] _Block_Data_Array)
		{
			Block_ID = _Block_ID;
			Block_Data = _Block_Data;
			Block_Data_Array = _Block_Data_Array;
		}
	}

	class Section_Data_Object
	{
		public String Section_Name;
		public int Minimal_Value;
		public int Maximal_Value;
		public List<Block_Data_Object> Data_Blocks_List;

		public Section_Data_Object(String _Section_Name)
		{
			Section_Name = _Section_Name;
            Minimal_Value = Maximal_Value = 0;
            Data_Blocks_List = new List<Block_Data_Object>();
		}

		public float Calculate_Progress_Percentage(int BlockID)
		{
			if(BlockID < Minimal_Value)
			{
				BlockID = Minimal_Value;
			}
			if(BlockID > Maximal_Value)
			{
				BlockID = Maximal_Value;
			}
			// After clamping, this gives the share of the range still left, so the minimum gives
			// 100 and the maximum gives 0; with a range of 0 to 200, an ID of 50 gives 75. Equal
			// bounds make it 0/0 in double, which is NaN.
			return (float)(((Maximal_Value - BlockID) * 100d) / (Maximal_Value - Minimal_Value));
		}
	}

    
}
