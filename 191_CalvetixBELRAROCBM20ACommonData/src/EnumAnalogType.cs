/*
 * Analog board type; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumAnalogType
    {
        Unknown,
        AD1,
        AD2
    }
}
