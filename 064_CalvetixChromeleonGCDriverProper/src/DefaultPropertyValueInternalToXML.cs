/*
 * Produces a method XML string for a set of UC values. It writes them into the process interface's
 * method resources, reads the resulting settings back, then puts the original settings back.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class DefaultPropertyValueInternalToXML
	{
		public string GetMethodXML(IUCProcessIFMethod processIF, List<IUCValueInternal> ucValues)
		{
			var provider = processIF as IUCResourcesProvider;
			if (provider == null)
			{
				return string.Empty;
			}

			// Prefers the "method_setonly" resource and falls back to "method". With neither, or
			// when processIF is not a resources provider, the result is an empty string.
			IUCResources resources = null;
			provider.GetResourceInterface("method_setonly", out resources);
			if (resources == null)
			{
				provider.GetResourceInterface("method", out resources);
				if (resources == null)
				{
					return string.Empty;
				}
			}

			// The current settings are saved first so the finally block can restore them even if
			// writing the values throws.
			string backupMethodXML = string.Empty;
			processIF.GetMethodSettings(out backupMethodXML);

			try
			{
				var keyValues = CreateKeyValues(resources, ucValues);
				IUCResourceResult[] result;

				resources.SetResourceProperties(keyValues.ToArray(), false, out result);
				string methodXML;
				processIF.GetMethodSettings(out methodXML);

				return methodXML;
			}
			finally
			{
				processIF.SetMethodSettings(backupMethodXML);
			}
		}

		/// <summary>
		/// Skips any value whose ID has no key value in resources. Each other value is written into
		/// its key value, in input order.
		/// </summary>
		public List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IUCValueInternal> ucValues)
		{
			List<IUCKeyValue> updatedKeyValues = new List<IUCKeyValue>();
			foreach (var one in ucValues)
			{
				var currentKeyValue = one.ID.GetKeyValue(resources);
				if (currentKeyValue == null)
				{
					continue;
				}

				one.UpdateKeyValue(currentKeyValue);
				updatedKeyValues.Add(currentKeyValue);
			}

			return updatedKeyValues;
		}
	}
}
