/*
 * Three method-overlap states; None is the enum's default value.
 */
namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public enum EMethodOverlap
	{
		None,
		Enabled,
		Disabled,
	}
}
