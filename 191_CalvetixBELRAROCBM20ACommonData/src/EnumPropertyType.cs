/*
 * Tags a property value as int, double, string or bool; PropertyInt is 0.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumPropertyType
    {
        PropertyInt,
        PropertyDouble,
        PropertyString,
        PropertyBool
    }
}
