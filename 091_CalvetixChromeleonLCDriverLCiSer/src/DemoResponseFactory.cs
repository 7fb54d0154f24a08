using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Demo answers of the LCi modules. The modules of an LCi instrument are separate demo devices
    /// that all register under device number 0, so each device number keeps a list of value stores
    /// and a value is looked up in the store that holds its ID; a status takes the values of the
    /// store that shares the most IDs with it.
    /// </summary>
    public class DemoResponseFactory : IUCDemoResponseFactory
    {
        private readonly Dictionary<int, List<Dictionary<string, IUCKeyValue>>> _stores = new Dictionary<int, List<Dictionary<string, IUCKeyValue>>>();

        public void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0)
        {
            List<Dictionary<string, IUCKeyValue>> stores;
            if (!_stores.TryGetValue(deviceNumber, out stores))
            {
                stores = new List<Dictionary<string, IUCKeyValue>>();
                _stores.Add(deviceNumber, stores);
            }
            stores.Add(_keyValueStore);
        }

        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0)
        {
            // the demo gives no command response of its own
            return string.Empty;
        }

        public string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return string.Empty;
            }
            XElement status = XElement.Parse(statusXml);
            var store = Stores(isParentStatus ? masterDeviceNumber : deviceNumber)
                .OrderByDescending(one => one.Keys.Count(id => status.Element(id) != null)).FirstOrDefault();
            if (store == null)
            {
                return status.ToString();
            }
            foreach (var pair in store)
            {
                string text = ToText(pair.Value);
                if (status.Element(pair.Key) != null && text != null)
                {
                    status.Element(pair.Key).Value = text;
                }
            }
            return status.ToString();
        }

        public IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0)
        {
            var store = Find(deviceNumber, keyValueID);
            return store == null ? keyValue : store[keyValueID];
        }

        public Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0)
        {
            // no custom chromatogram settings in the demo
            return new Dictionary<int, IUCKeyValue>();
        }

        public void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0)
        {
            processIF.SetMethodSettings(methodXml);
            IUCResourcesProvider provider = processIF as IUCResourcesProvider;
            IUCResources method = null;
            if (provider != null)
            {
                provider.GetResourceInterface("method", out method);
            }
            if (method == null)
            {
                return;
            }
            // the demo values follow the method's values of the same IDs
            foreach (var store in Stores(deviceNumber))
            {
                foreach (var id in store.Keys.ToList())
                {
                    IUCKeyValue value;
                    if (method.GetResourceProperty(id, out value).ResourceResult == EResourceResult.OK && value != null)
                    {
                        store[id] = value;
                    }
                }
            }
        }

        private IEnumerable<Dictionary<string, IUCKeyValue>> Stores(int deviceNumber)
        {
            List<Dictionary<string, IUCKeyValue>> stores;
            return _stores.TryGetValue(deviceNumber, out stores) ? stores : Enumerable.Empty<Dictionary<string, IUCKeyValue>>();
        }

        private Dictionary<string, IUCKeyValue> Find(int deviceNumber, string id)
        {
            return Stores(deviceNumber).FirstOrDefault(one => one.ContainsKey(id));
        }

        private static string ToText(IUCKeyValue value)
        {
            if (value is IUCKeyValueBool) { return XmlConvert.ToString(((IUCKeyValueBool)value).Value); }
            if (value is IUCKeyValueInt) { return XmlConvert.ToString(((IUCKeyValueInt)value).Value); }
            if (value is IUCKeyValueDouble) { return XmlConvert.ToString(((IUCKeyValueDouble)value).Value); }
            if (value is IUCKeyValueString) { return ((IUCKeyValueString)value).Value; }
            return null;
        }
    }
}
