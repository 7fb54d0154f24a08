using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	/// <summary>
	/// A property value with an id, an optional time step, and copy-on-change creators.
	/// </summary>
	public interface IPropertyValueInternal
	{
		PropertyValueId ID { get; }

		IPropertyValueInternal CreateIDChanged(PropertyValueId id);
		double Time { get; }
		bool IsTimeStep { get; }

		/// <summary>
		/// Returns false when the stored value cannot be read as the requested type.
		/// </summary>
		bool TryGetValue<valueType>(out valueType value);
		
		IUCValueInternal CreateIDChanged(UCValueId id);
		IPropertyValueInternal CreateValueChanged<valueType>(valueType value);
	}

	public interface IPropertyValueInternalGetter<T> : IPropertyValueInternal
	{
		T Value { get; }
	}

	/// <summary>
	/// Marks a value the user filled in (not a default); DDKtoUCConverters reports unused values only when not filled.
	/// </summary>
	public interface IPropertyValueInternalFilled : IPropertyValueInternal
	{
	}

}
