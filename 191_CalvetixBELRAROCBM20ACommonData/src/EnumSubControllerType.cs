/*
 * Sub controller type; Unknown is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSubControllerType
    {
        Unknown,
        OptionBoxVp,
        OptionBoxVpB
    }
}
