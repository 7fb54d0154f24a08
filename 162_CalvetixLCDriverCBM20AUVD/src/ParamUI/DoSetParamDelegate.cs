/*
 * Declares a parameterless callback type that returns a bool.
 */
namespace Calvetix.LCDriver.CBM20A.UVD.ParamUI
{
    public delegate bool DoSetParamDelegate();
}
