/*
 * Pump model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumPumpType
    {
        Unknown,
        LC30AD,
        LC20AD,
        LC20AT
    }
}
