/*
 * Rinse setting; Off is 0, and Off_FastLC is a separate off value, 3.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumRinseType
    {
        Off,
        ExternalOnly,
        InternalExternal,
        Off_FastLC
    }
}
