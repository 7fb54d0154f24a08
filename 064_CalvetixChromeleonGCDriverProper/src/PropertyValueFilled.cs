/*
 * A PropertyValue tagged as filled; both constructors pass their arguments to the base unchanged,
 * with or without a time.
 */
namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class PropertyValueFilled<T> : PropertyValue<T>, IPropertyValueInternalFilled
	{
		public PropertyValueFilled(PropertyValueId id, T value)
			: base(id, value)
		{
		}

		public PropertyValueFilled(PropertyValueId id, double timeInMinuts, T value)
			:base(id, timeInMinuts, value)
		{
		}
	}
}
