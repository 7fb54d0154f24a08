/*
 * Rinse liquid R0, R1 or R2, with ordinals 0 to 2.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumRinsePortLiquid
    {
        R_Zero,
        R_One,
        R_Two
    }
}
