/*
 * Turns a resource key value into a UC value carrying the given ID.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IKeyValueToUCValueConverter
	{
		IUCValueInternal Convert(IUCKeyValue keyValue, UCValueId id);
	}
}
