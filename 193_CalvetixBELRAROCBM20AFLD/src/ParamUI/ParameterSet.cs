/*
 * Declares a callback delegate that takes no arguments and returns a bool.
 */
namespace Calvetix.BELRARO.CBM20A.FLD.ParamUI
{
    public delegate bool DoSetParamDelegate();
}
