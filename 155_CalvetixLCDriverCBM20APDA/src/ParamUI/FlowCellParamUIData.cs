/*
 * Declares a parameterless delegate that returns a bool.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.ParamUI
{
    public delegate bool DoSetParamDelegate();
}
