/*
 * Base for record types, each returning its own fixed type code.
 */
namespace Data_Types
{
    abstract class Base_Object
    {
      public byte _Object_Type;
      abstract public byte Object_Get_Type();
    }
}
