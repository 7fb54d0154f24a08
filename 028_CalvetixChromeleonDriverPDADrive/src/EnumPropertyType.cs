/*
 * Names the three value kinds a property can hold: integer, double, string.
 */
namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    public enum EnumPropertyType
    {
        PropertyInt,
        PropertyDouble,
        PropertyString
    }
}
