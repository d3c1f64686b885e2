/*
 * Holds one accelerometer sample with optional magnetometer values and reports type code 1; Reset
 * restores zeros, a cleared magnetometer flag and Sample_Time 10.
 */
namespace Data_Types
{
    class Accelerometer_Data : Base_Object
    {
      public short X = 0;
      public short Y = 0;
      public short Z = 0;
      public short mX = 0; 
      public short mY = 0;
      public short mZ = 0;
      /// <summary>
      /// Set only when mX, mY and mZ were filled.
      /// </summary>
      public bool Have_Also_Magnometer_value = false;
      public int Sample_Time = 10;
      
      public override byte Object_Get_Type()
      {
        return(1);
      }

      public void Reset()
      {
        X = 0;
        Y= 0;
        Z = 0;
        mX = 0; 
        mY = 0;
        mZ = 0;
        Have_Also_Magnometer_value = false;
        Sample_Time = 10;

      }

    }
}
