/*
 * Turns three-byte maneuver reports from a byte stream into a description string and a sound file
 * path. Procees_Byte_Recieved takes the type byte, then the level byte, then requires 41 as
 * terminator. At that point Update_Manuver_Description_And_Sound fills the text and path from
 * nested switches on type and level, and Manuver_Data_Valid is set. All results go into the one
 * Manuver_Data object that Reset clears, so they must be read before the next report's first byte
 * arrives. Get_Manuver_Data_To_Save_To_File turns the current fields into a '#'-separated line.
 */
namespace Data_Types
{
    class Manuver_Report_Manager
    {
      /// <summary>
      /// Reused for every report; anyone holding this reference sees it cleared and refilled as
      /// bytes arrive.
      /// </summary>
      public Manuver_Report_Data Manuver_Data;
      /// <summary>
      /// Only 0, 2 and 3 are used: awaiting type, awaiting level, awaiting terminator.
      /// </summary>
      public byte Current_State;
      /// <summary>
      /// True after a terminator of 41 until the next Reset.
      /// </summary>
      public bool Manuver_Data_Valid;

      /// <summary>
      /// Starts in state 0 with a fresh report whose text and path stay null until a Reset or a
      /// lookup assigns them. Null concatenates as empty, so the save line would still read
      /// '4#0#0###'.
      /// </summary>
      public Manuver_Report_Manager()
      {
        Manuver_Data = new Manuver_Report_Data();
        Current_State = 0;
        Manuver_Data_Valid = false;
      }

      /// <summary>
      /// Besides the state, clears the stored report's bytes and blanks its text and path.
      /// </summary>
      public void Reset()
      {
        Manuver_Data.Reset();
        Current_State = 0;
        Manuver_Data_Valid = false;
      }

      /// <summary>
      /// Returns true only for a byte checked as the terminator, accepted or not, and false while
      /// type and level are still being taken.
      /// </summary>
      public bool Procees_Byte_Recieved(byte Data)
      {  
        switch(	Current_State	)
        {
          case 0:
          //Wait For Manuver Message
            Reset();
            // There is no start marker. Whatever byte arrives in state 0 is taken as the type,
            // after the Reset above has wiped the previous report.
            Current_State = 2;
            Manuver_Data.Manuver_Type = Data;
          break;

          // Any level byte is accepted here; a level without a match later gets empty text, except
          // under type 54.
          case 2:
            Current_State = 3;
            Manuver_Data.Manuver_Level = Data;
          break;

          // Only this state looks at the byte's value; the type and level states accept anything.
          case 3:
            // Example: 2, 3, 41 yields 'BREAKING IN HIGH LEVEL' with BREAKING_HIGH.wav and
            // Manuver_Data_Valid true. 2, 3, 40 resets and discards both bytes.
            if(	Data==41)
            {	
              // The lookup runs before the flag is set, so once Manuver_Data_Valid is true the
              // text and path are already filled.
              Update_Manuver_Description_And_Sound();
              Manuver_Data_Valid = true;
            }
            else
            {
              // Reset also clears the stored type and level, so a failed report leaves nothing
              // behind.
              Reset();
            }

            // State remains 3 after success, so the next byte is tested as a terminator again.
            // Another 41 repeats the lookup; any other byte resets to state 0 and is itself
            // discarded.
            return(true);
        }
      
        // Reached after storing the type or level byte.
        return(false);
      }

      /// <summary>
      /// Builds '4#type#level#description#path#' from the current fields whether or not
      /// Manuver_Data_Valid is set; after Reset it yields '4#0#0###'.
      /// </summary>
      public string Get_Manuver_Data_To_Save_To_File()
      {
        string Result_String = "";

        // The leading field is the constant 4 on every line, and each field, the last included, is
        // followed by '#'.
        Result_String += "4" + "#";

        // Type and level print as plain decimal numbers, so type 54 level 9 gives '54#9#'.
        Result_String += Manuver_Data.Manuver_Type.ToString() + "#";
        Result_String += Manuver_Data.Manuver_Level.ToString() + "#";
        Result_String += Manuver_Data.Manuver_Description + "#";
        Result_String += Manuver_Data.Manuver_Sound_File_Path + "#";
      
        return(Result_String);
      }
  
      /// <summary>
      /// Maps Manuver_Type, then Manuver_Level, to a description and a sound path. Every branch
      /// writes both, so values from a previous report never survive.
      /// </summary>
      private void Update_Manuver_Description_And_Sound()
      {
        // Result is the same object as Manuver_Data, so assignments through either name change the
        // one stored report.
        Manuver_Report_Data Result = Manuver_Data;

        // Types 1 to 16, 18 and 20 know levels 1 to 3 only, and types 17, 19 and 55 ignore the
        // level. Types 21 to 53 and unknown types get empty text and path. Type 54 has nine levels
        // plus a non-empty fallback.
        switch (	Result.Manuver_Type	)
        {
          // Example: level 2 gives 'ACCELERATION IN MEDIUM LEVEL' with ACCELERATE_MEDIUM.wav;
          // level 0 or 4 falls to the default and blanks both.
          case 1: //MANUVRE_TYPE_ACCELERATION
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "ACCELERATION IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCELERATE_LOW.wav";
              break;

              case 2:
                Result.Manuver_Description = "ACCELERATION IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCELERATE_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "ACCELERATION IN HIGH LEVEL";
	              Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCELERATE_HIGH.wav";
	  					break;

	            // Unmatched levels leave both fields empty, the same rule used by every
	            // level-switched type except 54.
	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Same three-level pattern, with BREAKING text and BREAKING_LOW, _MEDIUM or _HIGH
	        // files.
	        case 2: //MANUVRE_TYPE_BREAKING
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "BREAKING IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BREAKING_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "BREAKING IN MEDIUM LEVEL";
            	  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BREAKING_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "BREAKING IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BREAKING_HIGH.wav";
					    break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Each turn type keeps its direction in both the text and the file name, and the level
	        // picks the LOW, MEDIUM or HIGH suffix.
	        case 3: //MANUVRE_TYPE_LEFT_TURN
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "LEFT TURN IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_LOW.wav";
							break;
 
              case 2:
                Result.Manuver_Description = "LEFT TURN IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "LEFT TURN IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_HIGH.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Mirror of type 3, with RIGHT in the text and file names.
	        case 4: //MANUVRE_TYPE_RIGHT_TURN
            switch ( Result.Manuver_Level )
            {
              case 1 :
                Result.Manuver_Description = "RIGHT TURN IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_LOW.wav";
							break;

              case 2 :
                Result.Manuver_Description = "RIGHT TURN IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_MEDIUM.wav";
						  break;

              case 3 :
                Result.Manuver_Description = "RIGHT TURN IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_HIGH.wav";
							break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
	        break;


	        // Wide turns add the WIDE prefix to both text and file name and otherwise match plain
	        // turns.
	        case 5: //MANUVRE_TYPE_WIDE_LEFT_TURN
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "WIDE LEFT TURN IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "WIDE LEFT TURN IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_MEDIUM.wav";
						  break;

              case 3:
                Result.Manuver_Description = "WIDE LEFT TURN IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_HIGH.wav";
							break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

          // Mirror of type 5 for the right side.
          case 6: //MANUVRE_TYPE_WIDE_RIGHT_TURN
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "WIDE RIGHT TURN IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "WIDE RIGHT TURN IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "WIDE RIGHT TURN IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_HIGH.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

          // For combined types 7 to 14 the level changes only the turn part of the file name. The
          // braking or accelerating part stays _LOW for all three levels, while the text says LOW,
          // MEDIUM or HIGH.
          case 7: //MANUVRE_TYPE_LEFT_TURN_AND_BREAK
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "LEFT TURN AND BREAKING IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_LOW_BREAKING_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "LEFT TURN AND BREAKING IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_MEDIUM_BREAKING_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "LEFT TURN AND BREAKING IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_HIGH_BREAKING_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Same as type 7, with ACCELERATE in place of BREAKING.
	        case 8: //MANUVRE_TYPE_LEFT_TURN_AND_ACCELERATE
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "LEFT TURN AND ACCELERATE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_LOW_ACCELERATE_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "LEFT TURN AND ACCELERATE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_MEDIUM_ACCELERATE_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "LEFT TURN AND ACCELERATE IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\LEFT_TURN_HIGH_ACCELERATE_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Wide variant of type 7.
	        case 9: //MANUVRE_TYPE_WIDE_LEFT_TURN_AND_BREAK
            switch ( Result.Manuver_Level )
            {
               case 1:
                Result.Manuver_Description = "WIDE LEFT TURN AND BREAKING IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_LOW_BREAKING_LOW.wav";
							break;

               case 2:
                Result.Manuver_Description = "WIDE LEFT TURN AND BREAKING IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_MEDIUM_BREAKING_LOW.wav";
							break;

               case 3:
                Result.Manuver_Description = "WIDE LEFT TURN AND BREAKING IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_HIGH_BREAKING_LOW.wav";
						  break;

	             default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Wide variant of type 8.
	        case 10: //MANUVRE_TYPE_WIDE_LEFT_TURN_AND_ACCELERATE
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "WIDE LEFT TURN AND ACCELERATE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_LOW_ACCELERATE_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "WIDE LEFT TURN AND ACCELERATE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_MEDIUM_ACCELERATE_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "WIDE LEFT TURN AND ACCELERATE IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_LEFT_TURN_HIGH_ACCELERATE_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

          // Right-hand counterpart of type 7.
          case 11: //MANUVRE_TYPE_RIGHT_TURN_AND_BREAK
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "RIGHT TURN AND BREAKING IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_LOW_BREAKING_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "RIGHT TURN AND BREAKING IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_MEDIUM_BREAKING_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "RIGHT TURN AND BREAKING IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_HIGH_BREAKING_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Right-hand counterpart of type 8.
	        case 12: //MANUVRE_TYPE_RIGHT_TURN_AND_ACCELERATE
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "RIGHT TURN AND ACCELERATE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_LOW_ACCELERATE_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "RIGHT TURN AND ACCELERATE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_MEDIUM_ACCELERATE_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "RIGHT TURN AND ACCELERATE IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\RIGHT_TURN_HIGH_ACCELERATE_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Wide variant of type 11.
	        case 13: //MANUVRE_TYPE_WIDE_RIGHT_TURN_AND_BREAK
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "WIDE RIGHT TURN AND BREAKING IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_LOW_BREAKING_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "WIDE RIGHT TURN AND BREAKING IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_MEDIUM_BREAKING_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "WIDE RIGHT TURN AND BREAKING IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_HIGH_BREAKING_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // Wide variant of type 12.
	        case 14: //MANUVRE_TYPE_WIDE_RIGHT_TURN_AND_ACCELERATE
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "WIDE RIGHT TURN AND ACCELERATE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_LOW_ACCELERATE_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "WIDE RIGHT TURN AND ACCELERATE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_MEDIUM_ACCELERATE_LOW.wav";
							break;

              case 3:
                Result.Manuver_Description = "WIDE RIGHT TURN AND ACCELERATE IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\WIDE_RIGHT_TURN_HIGH_ACCELERATE_LOW.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // CIRCLE text with CIRCLE_LOW, _MEDIUM or _HIGH files for levels 1 to 3.
	        case 15: //MANUVRE_TYPE_CIRCLE
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "CIRCLE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\CIRCLE_LOW.wav";
							break;

              case 2:
 	              Result.Manuver_Description = "CIRCLE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\CIRCLE_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "CIRCLE IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\CIRCLE_HIGH.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
	        break;

	        // The text says LANE CHANGE, but the files use the PASSAGE_BETWEEN_PATHES names;
	        // levels 1 to 3 pick LOW, MEDIUM or HIGH.
	        case 16: //MANUVRE_TYPE_LANE_CAHNGE_MANUVER
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "LANE CHANGE IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\PASSAGE_BETWEEN_PATHES_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "LANE CHANGE IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\PASSAGE_BETWEEN_PATHES_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "LANE CHANGE IN HIGH LEVEL";
	              Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\PASSAGE_BETWEEN_PATHES_HIGH.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
	        break;

	        // The level is not consulted: every level, including 0, gives BYPASSING and
	        // BYPASSING.wav.
	        case 17: //MANUVRE_TYPE_BYPASSING
              Result.Manuver_Description = "BYPASSING";
              Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BYPASSING.wav";
	        break;

	        // BUMPS text with BUMP_ files for levels 1 to 3.
	        case 18: //MANUVRE_TYPE_BUMPS
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "BUMPS IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BUMP_LOW.wav";
							break;

              case 2:
                Result.Manuver_Description = "BUMPS IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BUMP_MEDIUM.wav";
							break;

              case 3:
                Result.Manuver_Description = "BUMPS IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\BUMP_HIGH.wav";
						  break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
          break;

	        // The level is ignored here as well, so every report of this type is described as
	        // entering off road.
	        case 19: //MANUVRE_TYPE_OFF_ROAD_ENTER_EXIT
              Result.Manuver_Description = "THE CAR ENTER INTO OFF ROAD";
              Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\OFF_ROAD_ENTER.wav";
	        break;

	        // Levels 1 to 3 differ only in text, and all three play the same OFF_ROAD_EXIT.wav.
	        case 20: //MANUVRE_TYPE_OFF_ROAD_EXIT_EXIT
            switch ( Result.Manuver_Level )
            {
              case 1:
                Result.Manuver_Description = "FINISH OFF ROAD IN LOW LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\OFF_ROAD_EXIT.wav";
							break;

              case 2:
                Result.Manuver_Description = "FINISH OFF ROAD IN MEDIUM LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\OFF_ROAD_EXIT.wav";
							break;

              case 3:
                Result.Manuver_Description = "FINISH OFF ROAD IN HIGH LEVEL";
                Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\OFF_ROAD_EXIT.wav";
					    break;

	            default:
                Result.Manuver_Description = "";
	              Manuver_Data.Manuver_Sound_File_Path = "";
							break;
            }
	        break;

	        // These 33 types are accepted but produce an empty description and path, the same
	        // outcome as an unknown type.
	        case 21: //MANUVRE_TYPE_SINGLE_WHEEL
	        case 22: //MANUVRE_TYPE_UTRAINING
	        case 23: //MANUVRE_TYPE_DEMO_MODE
	        case 24: //MANUVRE_TYPE_BUTTON_SETTING
	        case 25: //MANUVRE_TYPE_ENTER_PAPRARAZZI_MODE
	        case 26: //MANUVRE_TYPE_EXIT_PAPRARAZZI_MODE
	        case 27: //MANUVRE_TYPE_BUTTON_SETTING_P_MODE
	        case 28: //MANUVRE_TYPE_BUTTON_SETTING_NP_MODE
	        case 29: //MANUVRE_TYPE_EM_BLINKER
	        case 30: //MANUVRE_TYPE_RIGHT_BLINKER
	        case 31: //MANUVRE_TYPE_LEFT_BLINKER
	        case 32: //MANUVRE_TYPE_NIGHT_DETECT_INDICATION
	        case 33: //MANUVRE_TYPE_DAY_DETECT_INDICATION
	        case 34: //MANUVRE_TYPE_I_SAFE_MISUSE
	        case 35: //MANUVRE_TYPE_GAS
	        case 36: //MANUVRE_TYPE_FULL_GAS
	        case 37: //MANUVRE_TYPE_NUTRAL
	        case 38: //MANUVRE_TYPE_KM_53
	        case 39: //MANUVRE_TYPE_KM_58
	        case 40: //MANUVRE_TYPE_M_52
	        case 41: //MANUVRE_TYPE_M_55
	        case 42: //MANUVRE_TYPE_LOW_BAT
	        case 43: //MANUVRE_TYPE_220_SMS_REQUEST
	        case 44: //MANUVRE_TYPE_220_TO_598
	        case 45: //MANUVRE_TYPE_440_OTHER
	        case 46: //MANUVRE_TYPE_220_528
	        case 47: //MANUVRE_TYPE_580_STATUS
	        case 48: //MANUVRE_TYPE_580_SMS_REQUEST
	        case 49: //MANUVRE_TYPE_580_TO_598
	        case 50: //MANUVRE_TYPE_580_528
	        case 51: //MANUVRE_TYPE_HORN
	        case 52: //MANUVRE_TYPE_BEERQ_USAGE
	        case 53: //MANUVRE_TYPE_BEERQ_VERSION
            // Writing through Result here is the same as the Manuver_Data writes used elsewhere.
            Result.Manuver_Description = "";
            Result.Manuver_Sound_File_Path = "";

	        break;
  
	        // Levels 1 to 9 describe where the event is. The sound file groups them: 1 to 3 share
	        // ACCIDENT_FRONT.wav and 4 to 6 share ACCIDENT_BACK.wav.
	        case 54: //MANUVRE_TYPE_ACCIDENT
              switch ( Result.Manuver_Level )
              {
                // Level 1 is the front; 2 and 3 add left or right to the text only.
                case 1: 
                  Result.Manuver_Description = "ACCIDENT IN CAR FRONT";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_FRONT.wav";
                break;

                case 2:
                  Result.Manuver_Description = "ACCIDENT IN CAR FRONT LEFT";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_FRONT.wav";
                break;

                case 3:
                  Result.Manuver_Description = "ACCIDENT IN CAR FRONT RIGHT";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_FRONT.wav";
                break;

                case 4:
                  Result.Manuver_Description = "ACCIDENT IN CAR BACK";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_BACK.wav";
                break;

                case 5:
                  Result.Manuver_Description = "ACCIDENT IN CAR BACK LEFT";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_BACK.wav";
                break;

                case 6:
                  Result.Manuver_Description = "ACCIDENT IN CAR BACK RIGHT";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_BACK.wav";
                break;

                // Levels 7 and 8 each get their own side file.
                case 7:
                  Result.Manuver_Description = "ACCIDENT IN CAR LEFT SIDE";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_LEFT.wav";
                break;

                case 8:
                  Result.Manuver_Description = "ACCIDENT IN CAR RIGHT SIDE";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_RIGHT.wav";
			      	break;

                case 9: //Occures only in secondary mode for rolling car. thus level 9 for acciident
                  Result.Manuver_Description = "CAR IS FLIP";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ROLLING_CAR.wav";
			      	break;

	              // Unlike other types, an unmatched level here, such as 0 or 10, still gives the
	              // accident trigger text and file, the same result as type 55.
	              default:
                  Result.Manuver_Description = "ACCIDENT TRIGER OCCURES CAR DONT STOP";
                  Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_TRIGER.wav";
							break;
              }
	        break;
  
	        // Fixed text and file regardless of level.
	        case 55: //MANUVRE_TYPE_ACCIDENT_TRIGGER
            Result.Manuver_Description = "ACCIDENT TRIGER OCCURES CAR DONT STOP";
            Manuver_Data.Manuver_Sound_File_Path = "C:\\WAVES\\ACCIDENT_TRIGER.wav";
					break;


	        // Types 0 and 56 to 255 end here with both fields emptied, yet the caller still sets
	        // Manuver_Data_Valid.
	        default:
            Result.Manuver_Description = "";
	          Manuver_Data.Manuver_Sound_File_Path = "";
		      break;
	      }
      }

    }
}
