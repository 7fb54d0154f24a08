/*
 * Oven model; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumOvenType
    {
        Unknown,
        CTO30A,
        CTO30AS,
        CTO20A,  //CTO-20A
        CTO20AC  //CTO-20AC
    }
}
