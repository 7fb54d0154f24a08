/*
 * Defines a parameterless callback type whose invocation returns a bool.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.ParamUI
{
    public delegate bool DoSetParamDelegate();
}
