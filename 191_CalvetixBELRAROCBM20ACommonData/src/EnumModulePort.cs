/*
 * Four ports A to D; A is 0, so an unset port reads as A.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumModulePort
    {
        A,
        B,
        C,
        D
    }
}
