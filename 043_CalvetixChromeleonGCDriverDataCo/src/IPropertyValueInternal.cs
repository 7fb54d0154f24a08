/*
 * Declares a property value with an ID, a time and a generic value, where each change is returned
 * as an IPropertyValueInternal.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
	public interface IPropertyValueInternal
	{
		string ID { get; }
		IPropertyValueInternal CreateIDChanged(string id);
		double Time { get; }
		bool TryGetTime(out double timeInMinuts);
		bool TryGetValue<valueType>(out valueType value);
		IPropertyValueInternal CreateValueChanged<valueType>(valueType value);
	}
}
