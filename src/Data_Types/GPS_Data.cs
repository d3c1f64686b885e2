/*
 * Holds one decoded GPS fix as display-ready strings and reports type code 2; Reset blanks every
 * field to an empty string rather than null.
 */
namespace Data_Types
{
    class GPS_Data : Base_Object
    {
      public string Speed;
      public string Year;
      public string Month;
      public string Day;
      public string Hour;
      public string Minute;
      public string Second;
      public string Heading;
      /// <summary>
      /// Signed decimal degrees with six decimals.
      /// </summary>
      public string Latitude;
      public string Longitude;

      public override byte Object_Get_Type()
      {
        return(2);
      }

      public void Reset()
      {
        Speed = "";
        Year = "";
        Month = "";
        Day = "";
	      Hour = "";
        Minute = "";
	      Second = "";
        Heading = "";
        Latitude = "";
        Longitude = "";
      }

    }
}
