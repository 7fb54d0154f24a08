/*
 * UV detector model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumUvdType
    {
        Unknown,
        SPD20A,
        SPD20AV
    }
}
