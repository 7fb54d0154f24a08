/*
 * Loads RackDefs.xml once, on construction, and answers lookups by rack unit ID: the rack types
 * each device lists, its default rack type, and tray descriptions in manual and auto variants. The
 * default device is the first RackDevice unless a device is marked default="true", in which case
 * the last marked one wins. Lookups for unknown IDs return null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public class RackDefinitions
	{
		private Dictionary<string, List<string>> _racktDevices = new Dictionary<string, List<string>>();
		private string _defaultRackDevice = string.Empty;
		private Dictionary<string, string> _defaultRackType = new Dictionary<string, string>();
		private Dictionary<string, string> _trayDescriptions = new Dictionary<string, string>();
		private Dictionary<string, string> _trayDescriptionsAuto = new Dictionary<string, string>();

		public RackDefinitions()
		{
			// The file is resolved beside the executing assembly, not the working directory; a
			// missing file or required element throws out of the constructor.
			ParseRackDefs( @"RackDefs.xml" );
		}


		public string DefaultRackDevice
		{
			get { return _defaultRackDevice; }
		}

		public string GetDefaultRackType( string id )
		{
			string rackType;
			_defaultRackType.TryGetValue( id, out rackType );
			return rackType;
		}

		public bool IsContainedRackDevice( string id )
		{
			return _racktDevices.Keys.Contains( id );
		}

		public string GetTrayDescription( string id, bool isAuto )
		{
			string description;
			if ( isAuto )
			{
				_trayDescriptionsAuto.TryGetValue( id, out description );
			}
			else
			{
				_trayDescriptions.TryGetValue( id, out description );
			}
			return description;
		}

		public ReadOnlyCollection<string> GetRackTypes(string rackUnitID)
		{
			List<string> rackTypes = new List<string>();
			// On a miss TryGetValue overwrites the new list with null, so unknown IDs return null,
			// not an empty collection.
			_racktDevices.TryGetValue( rackUnitID, out rackTypes );
			if ( rackTypes == null)
			{
				return null;
			}
			return rackTypes.AsReadOnly();
		}

		private void ParseRackDefs(string uri)
		{
			XElement xml =
				XElement.Load( Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), uri ) );

			// First() throws if RackDevices has no RackDevice child.
			_defaultRackDevice = xml.Element( "RackDevices" ).Elements( "RackDevice" ).First().Element( "RackUnitID" ).Value;

			foreach(XElement device in xml.Element("RackDevices").Elements("RackDevice"))
			{
				List<string> racktypes = new List<string>();
				// The first RackType is the default unless a later one carries default="true"; the
				// last such one wins.
				string rackType = device.Element("RackTypes").Elements("RackType").First().Value;
				foreach (XElement racktype in device.Element("RackTypes").Elements("RackType"))
				{
					racktypes.Add(racktype.Value);
					if ( racktype.Attribute("default") != null && racktype.Attribute("default").Value == "true" )
					{
						rackType = racktype.Value;
					}
				}
				// A duplicate RackUnitID makes Dictionary.Add throw, which aborts construction.
				_racktDevices.Add(device.Element("RackUnitID").Value, racktypes);
				_defaultRackType.Add( device.Element("RackUnitID").Value, rackType );
				if ( device.Attribute("default") != null 
					&& device.Attribute("default").Value == "true" )
				{
					_defaultRackDevice = device.Element("RackUnitID").Value;

				}
			}

			foreach ( XElement element in xml.Element( "TrayDescriptions" ).Elements( "TrayDescription" ) )
			{
				_trayDescriptions.Add( element.Element( "RackType" ).Value, element.Element( "Description" ).Value );
				// Each TrayDescription needs both Description and Description_Auto, and RackType
				// keys must be unique.
				_trayDescriptionsAuto.Add( element.Element( "RackType" ).Value, element.Element( "Description_Auto" ).Value );
			}
		}
	}
}
