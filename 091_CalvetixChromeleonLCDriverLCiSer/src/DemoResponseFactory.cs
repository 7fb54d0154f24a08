using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DeviceControl.Simulation;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Demo answers of the LCi modules. The modules of an LCi instrument are separate demo devices
    /// that all register under device number 0, so each device number keeps a list of value stores
    /// and a value is looked up in the store that holds its ID; a status takes the values of the
    /// store that shares the most IDs with it. In a run the stores take the values of the downloaded
    /// methods' time programs (the pump's flow program) at their times.
    /// </summary>
    public class DemoResponseFactory : IUCDemoResponseFactory
    {
        private readonly Dictionary<int, List<Dictionary<string, IUCKeyValue>>> _stores = new Dictionary<int, List<Dictionary<string, IUCKeyValue>>>();
        private readonly DemoTimeProgram _timeProgram = new DemoTimeProgram();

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
            XElement request = XElement.Parse(requestXml);
            if ((string)request.Element("Command") != EnumCommonActionCommand.SetProperty.ToString())
            {
                // the demo gives no other command response of its own
                return string.Empty;
            }
            // a set request (direct control): the demo keeps each value it sets, as the modules
            // have no controller link in demo, and answers each value's result
            var data = ResourceRequest.Serializer.Deserialize(new StringReader((string)request.Element("Data"))) as ResourceRequest;
            var response = new ResourceResponse() { ResourceID = data.ResourceID, Result = data.PropertyValue.Select(one => Set(deviceNumber, one)).ToArray() };
            var writer = new StringWriter();
            ResourceResponse.Serializer.Serialize(writer, response);
            return new XElement("ControlResponse", new XElement("Command", request.Element("Command").Value), new XElement("Data", writer.ToString())).ToString();
        }

        /// <summary>
        /// Keeps the value in the store that holds its ID when it has the stored value's type.
        /// </summary>
        private ResultData Set(int deviceNumber, PropertyBase property)
        {
            var store = property == null ? null : Find(deviceNumber, property.ID);
            IUCKeyValue value = null;
            if (store != null && store[property.ID] is IUCKeyValueBool && property is PropertyBool) { value = new UCKeyValueBool(property.ID, ((PropertyBool)property).Value).GetInterface(); }
            if (store != null && store[property.ID] is IUCKeyValueInt && property is PropertyInt) { value = new UCKeyValueInt(property.ID, ((PropertyInt)property).Value).GetInterface(); }
            if (store != null && store[property.ID] is IUCKeyValueDouble && property is PropertyDouble) { value = new UCKeyValueDouble(property.ID, ((PropertyDouble)property).Value).GetInterface(); }
            if (store != null && store[property.ID] is IUCKeyValueString && property is PropertyString) { value = new UCKeyValueString(property.ID, ((PropertyString)property).Value).GetInterface(); }
            EResourceResult result = store == null ? EResourceResult.UnknownID : value == null ? EResourceResult.InvalidType : EResourceResult.OK;
            if (value != null)
            {
                lock (_stores)
                {
                    store[property.ID] = value;
                }
            }
            return new ResultData() { ResourceResult = result.ToString(), ResultString = result.ToString() };
        }

        public string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return string.Empty;
            }
            XElement status = XElement.Parse(statusXml);
            // the stores are written by sets and downloads on other threads
            lock (_stores)
            {
                _timeProgram.Play(deviceNumber, demoRunStatus, elapsedTime, id => Find(deviceNumber, id));
                var store = Stores(isParentStatus ? masterDeviceNumber : deviceNumber)
                    .OrderByDescending(one => one.Keys.Count(id => status.Element(id) != null)).FirstOrDefault();
                foreach (var pair in store ?? new Dictionary<string, IUCKeyValue>())
                {
                    string text = ToText(pair.Value);
                    // a name the module's status gives as a number (the LC2030 UV lamp) keeps the module's number
                    if (status.Element(pair.Key) != null && text != null
                        && !(pair.Value is IUCKeyValueString && int.TryParse(status.Element(pair.Key).Value, out int number)))
                    {
                        status.Element(pair.Key).Value = text;
                    }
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
            _timeProgram.Download(deviceNumber, methodXml);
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
            lock (_stores)
            {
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
