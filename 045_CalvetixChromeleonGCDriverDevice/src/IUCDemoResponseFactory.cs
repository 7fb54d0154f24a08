/*
 * Declares how simulated instrument behaviour is produced. It seeds a key-value store, builds
 * response XML from request XML, and builds status XML from a demo run status and elapsed time. It
 * also changes property values, maps signal settings to chromatogram settings keyed by integer,
 * and applies downloaded method XML.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IUCDemoResponseFactory
    {

        #region Methods

        /// <summary>
        /// Every method here takes an optional device number that defaults to 0.
        /// </summary>
        void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0);
        string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0);
        /// <summary>
        /// Status creation also takes a master device number, which defaults to 0, and the
        /// isParentStatus flag.
        /// </summary>
        string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0);
        IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0);
        Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0);
        void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0);
        #endregion Methods
    }
}
