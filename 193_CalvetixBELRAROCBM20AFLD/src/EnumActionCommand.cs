/*
 * Defines an action command that is either None or Zero.
 */
namespace Calvetix.BELRARO.CBM20A.FLD
{
    enum EnumActionCommand
    {
        None,
        Zero,
    }
}
