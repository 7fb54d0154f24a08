/*
 * Builds the HS20 system-check object and picks the pressure unit passed to it. It creates a
 * configuration interface for the module ID, loads the CBM configuration into it, and reads the
 * "PressureUnit" string from its "config" resource. If any step gives nothing, the local kPa unit
 * is used instead. This covers a missing configuration interface, resource provider or resource, a
 * value that is not a string, and a read that does not report OK. Every path builds the check with
 * a new audit-logging action for the device.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
	public class HS20SystemCheckFactory : ICMSystemCheckFactory
	{
		public ICMSystemCheck Create(IDDK ddk, ICMDevice cmDevice, ISystemCheckControl control, string instrumentName, string connectionInfo, string packageKey, IDeviceSettings configuration)
		{
			UCCreator creator = new UCCreator(packageKey);

			IUCConfigIFBase iuc = creator.CreateConfigIForCombinedConfigIF(configuration.ModuleID) as IUCConfigIFBase;

			if (iuc == null)
			{
				return new HS20SystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()), Properties.Resources.UnitkPa);
			}


			// Settings are loaded into the interface before the resource lookups below, which
			// query the same object.
			iuc.SetConfigSettings(configuration.CBMConfiguration);
			//// get Resources
			var resources = iuc as IUCResourcesProvider;
			if (resources == null) return new HS20SystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()), Properties.Resources.UnitkPa);

			// get resource
			IUCResources res;
			resources.GetResourceInterface("config", out res);
			if (res == null) return new HS20SystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()), Properties.Resources.UnitkPa);


			IUCKeyValue val;
			IUCResourceResult ret = res.GetResourceProperty("PressureUnit", out val);


			IUCKeyValueString retval = val as IUCKeyValueString;
			// Both the type of the value and the result code are checked, so a string value is
			// still discarded if the read did not report OK.
			if (retval == null || ret.ResourceResult != EResourceResult.OK) return new HS20SystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()), Properties.Resources.UnitkPa);

			return new HS20SystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()), retval.Value);
		}		
	}
}
