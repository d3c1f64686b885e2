/*
 * Holds one report's type and level bytes plus the description text and sound file path looked up
 * from them; reports type code 3.
 */
namespace Data_Types
{
    class Manuver_Report_Data : Base_Object
    {
      public byte Manuver_Type;
      public byte Manuver_Level;
      public string Manuver_Description;
      public string Manuver_Sound_File_Path;

      public override byte Object_Get_Type()
      {
        return(3);
      }

      public void Reset()
      {
        Manuver_Type = 0;
	      Manuver_Level = 0;
        Manuver_Description = "";
	      Manuver_Sound_File_Path = "";
      }

    }
}
