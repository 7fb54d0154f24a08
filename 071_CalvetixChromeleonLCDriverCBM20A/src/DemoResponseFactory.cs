/*
 * Simulates instrument replies for a demo mode by keeping one key-value store per device number
 * and copying its values into status XML on each status build. Stores change through SetProperty
 * requests, method downloads and a per-device time program that is replayed during runs. Pump and
 * oven on/off flags per device, plus one activation flag shared by all devices, are changed by
 * control commands and run states and reported in the PumpOn, OvenOn and Activate elements.
 * InitializeDemoResponse must run for a device number before any call that reads its store,
 * because the store indexer throws KeyNotFoundException for an unregistered number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;
using static Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties.DoDirectControlData;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DeviceControl.Simulation;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    public class DemoResponseFactory : IUCDemoResponseFactory
    {
        /// <summary>
        /// These four names are the elements looked for inside a SetProperty request's Data
        /// payload, one per value type; each carries an ID child naming the store key and a Value
        /// child.
        /// </summary>
        private static readonly string PropertyInt = "PropertyInt";
        private static readonly string PropertyDouble = "PropertyDouble";
        private static readonly string PropertyString = "PropertyString";
        private static readonly string PropertyBool = "PropertyBool";

        /// <summary>
        /// Filled with the trace number, so trace 3 gives WavelengthSetting2D_Ch3.
        /// </summary>
        private static readonly string _pdaWavelengthIDFormat = "WavelengthSetting2D_Ch{0}";

        /// <summary>
        /// Used instead of the channel ID for traces 9 and above.
        /// </summary>
        private static readonly string _referenceWavelengthID = "ReferenceWavelength";

        /// <summary>
        /// Filled with the trace number, so trace 3 gives Wavelength3.
        /// </summary>
        private static readonly string _uvWavelengthIDFormat = "Wavelength{0}";

        /// <summary>
        /// Only devices whose store held a Flow key get an entry, and pump commands for any other
        /// device are ignored.
        /// </summary>
        private Dictionary<int, bool> _pumpMoterMap;

        /// <summary>
        /// Only devices whose store held a MaximumTemperatureLimit key get an entry, and oven
        /// commands for any other device are ignored.
        /// </summary>
        private Dictionary<int, bool> _ovenCtrlMap;

        /// <summary>
        /// One flag for every device, written into each Activate element; it starts true.
        /// </summary>
        private bool _activated = true;

        /// <summary>
        /// The registered dictionaries themselves are kept, not copies, and this map is also the
        /// lock object shared by status builds and download writes.
        /// </summary>
        private Dictionary<int, Dictionary<string, IUCKeyValue>> _propeties;

        /// <summary>
        /// Receives each downloaded method and is played against the device's store on each status
        /// build.
        /// </summary>
        private DemoTimeProgram _timeProgram = new DemoTimeProgram();

        public DemoResponseFactory()
        {
            _ovenCtrlMap = new Dictionary<int, bool>();
            _pumpMoterMap = new Dictionary<int, bool>();
            _propeties = new Dictionary<int, Dictionary<string, IUCKeyValue>>();
        }

        /// <summary>
        /// Registers the key-value store for a device. Add throws if the same device number is
        /// registered twice. A store with a Flow key gives the device a pump entry, and a
        /// MaximumTemperatureLimit key (the oven's method limit: the store holds the values
        /// the driver sets, not the status) gives it an oven entry, both starting as on.
        /// </summary>
        public void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0)
        {
            _propeties.Add(deviceNumber, _keyValueStore);
            if (_keyValueStore.ContainsKey("Flow") && !_pumpMoterMap.ContainsKey(deviceNumber))
                _pumpMoterMap.Add(deviceNumber, true);
            if (_keyValueStore.ContainsKey("MaximumTemperatureLimit") && !_ovenCtrlMap.ContainsKey(deviceNumber))
                _ovenCtrlMap.Add(deviceNumber, true);
        }

        /// <summary>
        /// Every reply reports OK. A SetProperty command writes into the device's store and answers
        /// with a ResourceResponse wrapping one ResultData; any other command goes to
        /// ChangeActStatus and answers with a bare ResultData.
        /// </summary>
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0)
        {
            var resultData = new ResultData()
            {
                ResourceResult = EResourceResult.OK.ToString(),
                ResultString = EResourceResult.OK.ToString()
            };

            var requestElement = XElement.Parse(requestXml);
            // A request without a Command element throws NullReferenceException here.
            if (requestElement.Element("Command").Value == "SetProperty")
            {
                // Throws KeyNotFoundException when the device number was never registered.
                var propertyValueMap = _propeties[deviceNumber];
                this.SetProperty(requestElement, propertyValueMap);

                var resourceResponse = new ResourceResponse()
                {
                    Result = new ResultData[]
                    {
                        resultData
                    }
                };
                XmlSerializer serializer = new XmlSerializer(typeof(ResourceResponse));
                StringWriter sw = new StringWriter();
                serializer.Serialize(sw, resourceResponse);
                // The serialized document, including its XML declaration, becomes the escaped text
                // of Data rather than nested elements, so readers must parse Data's value a second
                // time.
                return new XElement("ControlResponse", new XElement("Data", sw.ToString())).ToString();
            }
            else
            {
                this.ChangeActStatus(requestElement, deviceNumber);

                XmlSerializer serializer = new XmlSerializer(typeof(ResultData));
                StringWriter sw = new StringWriter();
                serializer.Serialize(sw, resultData);
                return new XElement("ControlResponse", new XElement("Data", sw.ToString())).ToString();
            }
        }

        /// <summary>
        /// The four typed elements are checked in the order Int, Double, String, Bool. If one names
        /// an ID missing from the store or holding another type, the method returns there, so later
        /// elements are skipped: a Data holding an unknown PropertyInt ID and a valid PropertyBool
        /// leaves the bool unwritten.
        /// </summary>
        private void SetProperty(XElement response, Dictionary<string, IUCKeyValue> propertyValueMap)
        {
            // Data's text is itself an XML document, so it is parsed again; malformed text throws
            // XmlException.
            var data = XElement.Parse(response.Element("Data").Value);
            if (data == null)
                return;

            if (data.Element(PropertyInt) != null)
            {
                var kvInt = this.GetIUCKeyValue(propertyValueMap, data, PropertyInt) as IUCKeyValueInt;
                if (kvInt == null)
                    return;

                // XmlConvert reads the XML schema form, so parsing does not depend on the current
                // culture.
                kvInt.Value = XmlConvert.ToInt32(data.Element(PropertyInt).Element("Value").Value);
            }
            if (data.Element(PropertyDouble) != null)
            {
                var kvDouble = this.GetIUCKeyValue(propertyValueMap, data, PropertyDouble) as IUCKeyValueDouble;
                if (kvDouble == null)
                    return;

                // A value such as 1.5 parses the same on every culture, because XmlConvert ignores
                // culture settings.
                kvDouble.Value = XmlConvert.ToDouble(data.Element(PropertyDouble).Element("Value").Value);
            }
            if (data.Element(PropertyString) != null)
            {
                var kvString = this.GetIUCKeyValue(propertyValueMap, data, PropertyString) as IUCKeyValueString;
                if (kvString == null)
                    return;

                kvString.Value = data.Element(PropertyString).Element("Value").Value;
            }
            if (data.Element(PropertyBool) != null)
            {
                var kvBool = this.GetIUCKeyValue(propertyValueMap, data, PropertyBool) as IUCKeyValueBool;
                if (kvBool == null)
                    return;

                // Accepts true, false, 1 and 0.
                kvBool.Value = XmlConvert.ToBoolean(data.Element(PropertyBool).Element("Value").Value);
            }
        }

        /// <summary>
        /// Returns null when the ID is not a key of the store; a typed element without an ID child
        /// throws NullReferenceException.
        /// </summary>
        private IUCKeyValue GetIUCKeyValue(Dictionary<string, IUCKeyValue> propertyValueMap, XElement resouceRequest, string propertyType)
        {
            var propertyID = resouceRequest.Element(propertyType).Element("ID").Value;
            if (!propertyValueMap.ContainsKey(propertyID))
                return null;

            return propertyValueMap[propertyID];
        }

        /// <summary>
        /// Command text that is not a name of EnumSysconCommand is ignored; the name check is
        /// case-sensitive.
        /// </summary>
        private void ChangeActStatus(XElement response, int deviceNumber)
        {
            if (!Enum.IsDefined(typeof(EnumSysconCommand), response.Element("Command").Value))
                return;

            var command = (EnumSysconCommand)Enum.Parse(typeof(EnumSysconCommand), response.Element("Command").Value);
            var propertyValueMap = _propeties[deviceNumber];
            switch (command)
            {
                case EnumSysconCommand.PumpOn:
                    if (!_pumpMoterMap.ContainsKey(deviceNumber))
                        return;
                    _pumpMoterMap[deviceNumber] = true;
                    // Activation comes back only when every pump and oven flag is true. With pumps
                    // {0: true, 1: false} and ovens {0: true}, PumpOn for device 0 leaves
                    // activation false until device 1's pump is also on. An empty map counts as
                    // all on.
                    if (_pumpMoterMap.All(x => x.Value) && _ovenCtrlMap.All(x => x.Value))
                        _activated = true;
                    break;

                case EnumSysconCommand.PumpOff:
                    if (!_pumpMoterMap.ContainsKey(deviceNumber))
                        return;
                    _pumpMoterMap[deviceNumber] = false;
                    // Turning off any known pump clears the shared activation flag at once.
                    _activated = false;
                    break;

                case EnumSysconCommand.OvenOn:
                    if (!_ovenCtrlMap.ContainsKey(deviceNumber))
                        return;
                    _ovenCtrlMap[deviceNumber] = true;
                    if (_pumpMoterMap.All(x => x.Value) && _ovenCtrlMap.All(x => x.Value))
                        _activated = true;
                    break;

                case EnumSysconCommand.OvenOff:
                    if (!_ovenCtrlMap.ContainsKey(deviceNumber))
                        return;
                    _ovenCtrlMap[deviceNumber] = false;
                    // Turning off any known oven clears the shared activation flag at once.
                    _activated = false;
                    break;

                // ActOn and ActOff set the shared flag and every pump and oven entry together.
                case EnumSysconCommand.ActOn:
                    _activated = true;
                    this.SetValueToBoolMap(_ovenCtrlMap, true);
                    this.SetValueToBoolMap(_pumpMoterMap, true);
                    break;

                case EnumSysconCommand.ActOff:
                    _activated = false;
                    this.SetValueToBoolMap(_ovenCtrlMap, false);
                    this.SetValueToBoolMap(_pumpMoterMap, false);
                    break;

                // ClearError and LCStop change nothing.
                case EnumSysconCommand.ClearError:
                    break;

                case EnumSysconCommand.LCStop:
                    break;
            }
        }

        /// <summary>
        /// The keys are copied to a list first, so the map can be written without changing the
        /// collection while it is being enumerated.
        /// </summary>
        private void SetValueToBoolMap(Dictionary<int, bool> boolMap, bool state)
        {
            var keyList = new List<int>();
            foreach (var item in boolMap)
            {
                keyList.Add(item.Key);
            }
            foreach (var item in keyList)
            {
                boolMap[item] = state;
            }
        }

        public string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0)
        {
            // Null or empty status XML yields an empty string without touching the time program.
            if (string.IsNullOrEmpty(statusXml))
                return "";

            var statusElement = XElement.Parse(statusXml);
            // A download writes the stores on another thread: the status is made under their lock.
            lock (_propeties)
            {
                // In a run the device's values follow the time program of its method.
                _timeProgram.Play(deviceNumber, demoRunStatus, elapsedTime, id => _propeties[deviceNumber]);
                // A parent status takes its values from the master device's store, while the time
                // program above still plays only this device's.
                var propertyValueMap = _propeties[deviceNumber];
                if (isParentStatus)
                    propertyValueMap = _propeties[masterDeviceNumber];
                this.ChangeStatusElements(statusElement, demoRunStatus, propertyValueMap, elapsedTime, deviceNumber, isParentStatus);
            }
            // XElement.ToString reformats the XML with indentation and drops any declaration the
            // input had.
            return statusElement.ToString();
        }

        private void ChangeStatusElements(XElement statusElement, DemoRunStatus demoRunStatus, Dictionary<string, IUCKeyValue> valueMap, double elapsedTime, int deviceNumber, bool isParentStatus)
        {
            // Each store key is written into the top-level child element with the same name; keys
            // without such an element are skipped, and nested elements are never matched.
            foreach (var keyName in valueMap.Keys)
            {
                if (valueMap[keyName] is IUCKeyValueBool)
                {
                    var kvBool = valueMap[keyName] as IUCKeyValueBool;
                    // The continue skips the remaining type checks for this key.
                    if (kvBool == null || statusElement.Element(keyName) == null)
                        continue;
                    statusElement.Element(keyName).Value = XmlConvert.ToString(kvBool.Value);
                }
                if (valueMap[keyName] is IUCKeyValueInt)
                {
                    var kvInt = valueMap[keyName] as IUCKeyValueInt;
                    if (kvInt == null || statusElement.Element(keyName) == null)
                        continue;
                    statusElement.Element(keyName).Value = XmlConvert.ToString(kvInt.Value);
                }
                if (valueMap[keyName] is IUCKeyValueDouble)
                {
                    var kvDouble = valueMap[keyName] as IUCKeyValueDouble;
                    if (kvDouble == null || statusElement.Element(keyName) == null)
                        continue;
                    statusElement.Element(keyName).Value = XmlConvert.ToString(kvDouble.Value);
                }
                if (valueMap[keyName] is IUCKeyValueString)
                {
                    var kvString = valueMap[keyName] as IUCKeyValueString;
                    if (kvString == null || statusElement.Element(keyName) == null)
                        continue;
                    statusElement.Element(keyName).Value = kvString.Value;
                }
            }

            // Starting an acquisition forces every pump on and marks the system ready. Ovens are
            // left as they were, so a later per-module OvenOn check can still see one off.
            if (demoRunStatus == DemoRunStatus.Running && statusElement.Element("SystemIsReadyForRun") != null)
            {
                _activated = true;
                this.SetValueToBoolMap(_pumpMoterMap, true);
                statusElement.Element("SystemIsReadyForRun").Value = XmlConvert.ToString(true);
            }

            // A time program run also forces pumps on and activation, but reports the system as
            // not ready.
            if (demoRunStatus == DemoRunStatus.PerformTimeProgram && statusElement.Element("SystemIsReadyForRun") != null) // Stop Ready = Drift実行
            {
                _activated = true;
                this.SetValueToBoolMap(_pumpMoterMap, true);
                statusElement.Element("SystemIsReadyForRun").Value = XmlConvert.ToString(false);
            }

            if (isParentStatus && statusElement.Element("PumpOn") != null)
            {
                // True only when no pump flag is false, so a system with no pump entries reports
                // PumpOn as true.
                var isPumpOn = _pumpMoterMap.Where(x => !x.Value).Count() == 0;
                statusElement.Element("PumpOn").Value = XmlConvert.ToString(isPumpOn);
            }
            if (isParentStatus && statusElement.Element("OvenOn") != null)
            {
                var isOvenOn = _ovenCtrlMap.Where(x => !x.Value).Count() == 0;
                statusElement.Element("OvenOn").Value = XmlConvert.ToString(isOvenOn);
            }

            // Only the first ModuleStatus element's PumpOn is written, and only for a device with
            // a pump entry.
            if (!isParentStatus && statusElement.Elements("ModuleStatus").Count() != 0 && _pumpMoterMap.ContainsKey(deviceNumber))
            {
                var statusElements = statusElement.Elements("ModuleStatus");
                if (statusElements.ElementAt(0).Element("PumpOn") != null)
                {
                    var pumpOn = _pumpMoterMap[deviceNumber];
                    statusElements.ElementAt(0).Element("PumpOn").Value = XmlConvert.ToString(pumpOn);
                }
            }
            // A module's oven state goes to the top-level OvenOn element, not into ModuleStatus.
            if (!isParentStatus && statusElement.Element("OvenOn") != null && _ovenCtrlMap.ContainsKey(deviceNumber))
            {
                var ovenOn = _ovenCtrlMap[deviceNumber];
                statusElement.Element("OvenOn").Value = XmlConvert.ToString(ovenOn);
            }

            // Written last, so it reflects any change the run-state branches above just made.
            if (statusElement.Element("Activate") != null)
            {
                statusElement.Element("Activate").Value = XmlConvert.ToString(_activated);
            }
        }

        public IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0)
        {
            // Every call while Preparing clears all pump flags and sets activation, whatever ID is
            // asked for; IDs other than Status3 then fall through to the store lookup below.
            if (_demoRunState == DemoRunStatus.Preparing)
            {
                this.SetValueToBoolMap(_pumpMoterMap, false);
                _activated = true;
                if (keyValueID == "Status3")
                {
                    var kvInt = keyValue as IUCKeyValueInt;
                    if (kvInt == null)
                        return keyValue;

                    kvInt.Value = 2097152; //PumpMotorOn(0x200000)
                    return kvInt;
                }
            }

            // Running and PerformTimeProgram both force Status1 to the same value; a Status1 that
            // is not an int value is returned unchanged.
            if (_demoRunState == DemoRunStatus.Running && keyValueID == "Status1")
            {
                var kvInt = keyValue as IUCKeyValueInt;
                if (kvInt == null)
                    return keyValue;
                kvInt.Value = 4; // SA状態を設定
                return kvInt;
            }

            if (_demoRunState == DemoRunStatus.PerformTimeProgram && keyValueID == "Status1") // Stop Ready = Drift実行時
            {
                var kvInt = keyValue as IUCKeyValueInt;
                if (kvInt == null)
                    return keyValue;
                kvInt.Value = 4; // SA状態を設定
                return kvInt;
            }

            // The store's own object is returned, so later writes to it are seen by the caller; an
            // unregistered device number throws KeyNotFoundException.
            if (this._propeties[deviceNumber].ContainsKey(keyValueID))
                return this._propeties[deviceNumber][keyValueID];

            return keyValue;
        }

        /// <summary>
        /// Maps each chromatogram trace number to its wavelength property, trying the PDA ID first
        /// and the UV ID second. Trace 2 tries WavelengthSetting2D_Ch2 then Wavelength2; trace 10
        /// tries ReferenceWavelength then Wavelength10. Traces found under neither ID are left out,
        /// and two settings with one trace number make Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<AbstructInstrument.ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0)
        {
            var map = new Dictionary<int, IUCKeyValue>();
            foreach (var settings in signalSettingsList)
            {
                if (settings.Type == AbstructInstrument.SignalType.Chromatogram)
                {
                    // PDAはTraceNumが1～8のときのみ波長が設定されているので、9以上は参照波長を使用
                    var pdaID = settings.TraceNum < 9 ? string.Format(_pdaWavelengthIDFormat, settings.TraceNum) : _referenceWavelengthID;

                    // Trace numbers of 0 or below also take the channel format above, since only 9
                    // and up switch to the reference ID.
                    var uvID = string.Format(_uvWavelengthIDFormat, settings.TraceNum);

                    IUCKeyValue value;
                    // The second lookup runs only when the first fails, and value then holds
                    // whatever that second call wrote.
                    if (resources.GetResourceProperty(pdaID, out value).ResourceResult == EResourceResult.OK ||
                        resources.GetResourceProperty(uvID, out value).ResourceResult == EResourceResult.OK)
                    {
                        map.Add(settings.TraceNum, value);
                    }
                }
            }
            return map;
        }

        /// <summary>
        /// The method XML is handed to the process interface first. The lookup below only runs when
        /// that interface also provides resources: the device's values then follow the method's
        /// values of the same IDs.
        /// </summary>
        public void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0)
        {
            processIF.SetMethodSettings(methodXml);
            // The time program gets the method for this device even when no resource provider
            // follows.
            _timeProgram.Download(deviceNumber, methodXml);
            var providerIF = processIF as IUCResourcesProvider;
            if (providerIF == null)
                return;

            providerIF.GetResourceInterface("method", out var methodProvider);
            var propetyValueMap = _propeties[deviceNumber];
            var demoProtyVaules = new Dictionary<string, IUCKeyValue>();
            // Only keys the store already has are looked up, so a download never adds keys. With
            // store keys Flow and Pressure and a method giving only Flow, just Flow is replaced,
            // by the method's own object.
            foreach (var keyName in propetyValueMap.Keys)
            {
                if (methodProvider.GetResourceProperty(keyName, out var value).ResourceResult == EResourceResult.OK)
                {
                    demoProtyVaules.Add(keyName, value);
                }
            }
            // Reads happen outside the lock; only the writes are locked, so a status build never
            // sees a download half applied.
            lock (_propeties)
            {
                foreach (var pair in demoProtyVaules)
                    propetyValueMap[pair.Key] = pair.Value;
            }
        }
    }
}
