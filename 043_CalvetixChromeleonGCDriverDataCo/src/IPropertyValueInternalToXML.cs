/*
 * Declares one operation that renders device settings, a process method interface and a list of
 * property values into a method XML string.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
	public interface IPropertyValueInternalToXML
	{
		string GetMethodXML(
			IDeviceSettings deviceSettings,
			IUCProcessIFMethod processIF,
			List<IPropertyValueInternal> propertyValues,
			DriverLogger logger);
	}
}
