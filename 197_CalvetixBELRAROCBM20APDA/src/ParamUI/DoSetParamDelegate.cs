/*
 * Declares a public delegate type that takes no arguments and returns a bool.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.ParamUI
{
  public delegate bool DoSetParamDelegate();
}
