/*
 * Declares a factory that reports a ModuleUniqueID and builds a list of property values from an
 * IPropertyValueFactoryUC.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
	public interface IRelatedValueFactory
	{
		ModuleUniqueID GetModuleUniqueID();
		List<IPropertyValueInternal> CreatePropertyValue(IPropertyValueFactoryUC propertyValueFactory);
	}
}
