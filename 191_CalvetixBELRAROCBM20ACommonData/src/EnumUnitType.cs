/*
 * Signal unit: volts, AU or RIU; Unit_Volt is 0.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumUnitType
    {
        Unit_Volt,
        Unit_AU,
        Unit_RIU
    }
}
