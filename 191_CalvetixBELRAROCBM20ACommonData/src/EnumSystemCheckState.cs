/*
 * State of a system check run; Idle is 0, the default.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumSystemCheckState
    {
        Idle,
        Running,
        Stopping,
        Error
    }
}
