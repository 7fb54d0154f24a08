/*
 * Declares a parameterless delegate type that returns a bool.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.ParamUI
{
	public delegate bool DoSetParamDelegate();
}
