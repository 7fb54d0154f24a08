/*
 * Supplies the tray description and the tray status property for the HS20. The description always
 * comes from the rack definitions for tray type "HS20" with the automatic flag false. The property
 * factory method passes this factory into the TrayStatusProperty it creates, along with the
 * settings and property list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;


namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
	class HS20TrayDescriptionFactory : ITrayDescriptionFactory
	{
		public string CreateDescription(IDeviceSettings deviceSettings, System.Collections.Generic.List<ICMProperty> properties)
		{
			StringBuilder description = new StringBuilder();
			string trayType = "HS20";

            description.Append(GetSingleTrayDescription(trayType, false));

			return description.ToString();
		}

		private string GetSingleTrayDescription(string trayType, bool auto)
		{
			// A new RackDefinitions is built on every call; nothing is cached between
			// descriptions.
			RackDefinitions racks = new RackDefinitions();
			return racks.GetTrayDescription(trayType, auto);
		}

		public ICMProperty GetTrayDescriptionProperty(PropertyType type, string ddkKey, Dionex.Chromeleon.Symbols.IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, System.Collections.Generic.List<ICMProperty> properties)
		{
			return new TrayStatusProperty(type, ddkKey, property, ucKey, updator, deviceSettings, properties, this);
		}
	}
}
