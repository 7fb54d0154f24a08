/*
 * Defines three action commands: None, Zero and Free.
 */
namespace Calvetix.BELRARO.CBM20A.Analog
{
    internal enum EnumActionCommand
    {
        None = 0,
        Zero = 1,
        Free = 2
    };
}
