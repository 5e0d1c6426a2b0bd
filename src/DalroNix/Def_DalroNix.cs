/*
 * Enumerations for the width of floating-point numbers and for the kind of a parsed JSON value,
 * from object to null.
 */
namespace DalroNix
{
    public enum FloatSize
    {
        Double = 0,
        Single = 1,
    }

    public enum JObjectKind
    {
        Object = 0,
        Array = 1,
        String = 2,
        Number = 3,
        Boolean = 4,
        Null = 5,
    }
}
