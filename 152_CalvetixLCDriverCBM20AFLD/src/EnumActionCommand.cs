/*
 * Action command names; ZeroActionItem uses Zero's name as both IDs.
 */
namespace Calvetix.LCDriver.CBM20A.FLD
{
    internal enum EnumActionCommand
    {
        None,

        Zero,

        SetWavelength,
    }
}
