/*
 * These members build simulated instrument responses and status XML, seed a key-value store, map
 * signal settings to chromatogram settings and take over a downloaded method. Most members take a
 * device number, and it is 0 when the caller leaves it out.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
	public interface IUCDemoResponseFactory
	{
		void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0);
		string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0);
		/// <summary>
		/// The XML that comes back depends on the demo run status and the elapsed time, and the
		/// parent flag and master device number decide whose status is written.
		/// </summary>
		string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0);
		/// <summary>
		/// The new value comes from the demo run state together with the property ID and its
		/// current value.
		/// </summary>
		IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0);
		Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0);
		void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0);

	}

}
