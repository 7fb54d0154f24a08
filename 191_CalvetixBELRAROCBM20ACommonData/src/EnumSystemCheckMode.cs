/*
 * System check strictness, rising from NoCheck (0) to StrictCheck (2).
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSystemCheckMode
    {
        NoCheck,
        Check,
        StrictCheck
    }
}
