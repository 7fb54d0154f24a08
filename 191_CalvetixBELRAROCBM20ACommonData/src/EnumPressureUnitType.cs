/*
 * Pressure unit choice; Unit_kgf is 0, so an unset value reads as kgf.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumPressureUnitType
    {
        Unit_kgf,
        Unit_psi,
        Unit_MPa,
        Unit_bar
    }
}
