/*
 * Declares an internal action-command enum whose only member is None.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
	internal enum EnumActionCommand
	{
		None,
	}
}
