/*
 * PDA model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumPDAType
    {
        Unknown,
        SPDM30A,
        SPDM20A
    }
}
