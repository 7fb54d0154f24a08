/*
 * Syscon model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSysconType
    {
        Unknown,
        CBM20A,
        CBM20Alite
    }
}
