/*
 * Rack layout choices; None is zero, the default when unset.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public enum RackLayout
    {
        None,
        Normal,
        Changer,
        MP
    }
}
