/*
 * Contract for getting a string for a named value from its id and values.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	public interface INamedValueResourceProvider
	{
		string GetStringNamedValue(string id, string ucValue, string ucDisplayValue);
	}
}
