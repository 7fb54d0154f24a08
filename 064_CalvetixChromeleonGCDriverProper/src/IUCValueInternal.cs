/*
 * Contracts for UC-side values: each carries a UCValueId and writes its value into a key value.
 * The sub-interfaces add typed reads and copy-with-change factories.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IUCValueInternal
	{
		UCValueId ID { get; }
		
		// keyValueからこの中のvalueを使用して更新する
		void UpdateKeyValue(IUCKeyValue keyValue);
	}

	public interface IUCValueInternalChangeable : IUCValueInternal
	{
		IPropertyValueInternal CreateIDChanged(PropertyValueId id);
		IUCValueInternalChangeable CreateValueChanged<valueType>(valueType value);
	}

	public interface IUCValueInternalGet<T>: IUCValueInternal
	{
		T Value { get; }
	}

}
