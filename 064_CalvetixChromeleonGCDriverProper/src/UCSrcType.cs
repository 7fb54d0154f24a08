/*
 * Source kind; FullIDMap.IsReadOnly treats Config as read-only and Method as editable.
 */
namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public enum UCSrcType
	{
		None,
		Config,
		Method,
	}
}
