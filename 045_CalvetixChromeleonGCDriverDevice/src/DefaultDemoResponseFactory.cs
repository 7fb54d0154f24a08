/*
 * Keeps a per-device store of demo key/value properties and uses it to answer demo requests:
 * InitializeDemoResponse registers a device number's dictionary, and every later call looks that
 * dictionary up by device number. CreateStatusXml copies stored values into matching child
 * elements of a status XML, ChangePropetyValue answers a property write with the stored value when
 * the key is known, and SetDownloadMethod refreshes stored values from a downloaded method's
 * resources. The stored dictionary is the caller's own instance, so values changed by
 * SetDownloadMethod show up in later status and property answers for that device.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    //GCでは、システムインスタンスが汎用UCディレイスコントロールから呼び出されるので、
    //デフォルトのデモ処理も登録しておく。
    //GCスペシャルで上書きする前提。
    internal class DefaultDemoResponseFactory : IUCDemoResponseFactory
    {
        #region Methods

        /// <summary>
        /// Maps a device number to its key/value store; every read uses the indexer, so a device
        /// number never passed to InitializeDemoResponse throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, Dictionary<string, IUCKeyValue>> _propeties;

        public DefaultDemoResponseFactory()
        {
            _propeties = new Dictionary<int, Dictionary<string, IUCKeyValue>>();
        }
        /// <summary>
        /// IUCDemoResponseFactory.InitializeDemoResponse
        /// </summary>
        public void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0)
        {
            // Add throws ArgumentException if the same device number is registered twice; the
            // dictionary reference is stored, not a copy.
            _propeties.Add(deviceNumber, _keyValueStore);
        }

        /// <summary>
        /// IUCDemoResponseFactory.CreateResponseXml
        /// </summary>
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0)
        {
            return "";
        }

        /// <summary>
        /// IUCDemoResponseFactory.CreateStatusXml
        /// </summary>
        public string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0)
        {
            // A null or empty status XML returns before any dictionary lookup, so an unregistered
            // device number cannot throw in that case.
            if (string.IsNullOrEmpty(statusXml))
            {
                return "";
            }
            // deviceNumber is looked up even for parent status, so it must be registered too; when
            // isParentStatus is true the master device's store replaces it.
            Dictionary<string, IUCKeyValue> valueMap = _propeties[deviceNumber];
            if (isParentStatus)
            {
                valueMap = _propeties[masterDeviceNumber];
            }

            XElement statusElement = XElement.Parse(statusXml);
            ChangeStatusElements(statusElement, demoRunStatus, valueMap);
            return statusElement.ToString();
        }

        /// <summary>
        /// 返却用XMLを解析し、プロパティ情報を更新します
        /// </summary>
        /// <param name="statusElement">QueryStatuXMLルート要素</param>
        /// <param name="demoRunStatus">デモ実行情報</param>
        private void ChangeStatusElements(XElement statusElement, DemoRunStatus demoRunStatus, Dictionary<string, IUCKeyValue> valueMap)
        {
            // Only keys that name a direct child of the root are written; the rest are skipped.
            // Example: <Status><Oven>0</Oven></Status> with a double 120.5 stored under Oven
            // becomes <Oven>120.5</Oven>.
            foreach (string keyValueID in valueMap.Keys)
            {
                if (statusElement.Element(keyValueID) == null)
                {
                    continue;
                }
                {
                    // The four type checks run in turn and each overwrites the element text, so a
                    // value implementing several of these interfaces ends with the last match, the
                    // string one; XmlConvert writes bools as true or false and numbers in
                    // invariant form.
                    IUCKeyValueBool value = valueMap[keyValueID] as IUCKeyValueBool;
                    if (value != null)
                    {
                        statusElement.Element(keyValueID).Value = XmlConvert.ToString((value).Value);
                    }
                }
                {
                    IUCKeyValueInt value = valueMap[keyValueID] as IUCKeyValueInt;
                    if (value != null)
                    {
                        statusElement.Element(keyValueID).Value = XmlConvert.ToString((value).Value);
                    }
                }
                {
                    IUCKeyValueDouble value = valueMap[keyValueID] as IUCKeyValueDouble;
                    if (value != null)
                    {
                        statusElement.Element(keyValueID).Value = XmlConvert.ToString((value).Value);
                    }
                }
                {
                    IUCKeyValueString value = valueMap[keyValueID] as IUCKeyValueString;
                    if (value != null)
                    {
                        statusElement.Element(keyValueID).Value = (value).Value;
                    }
                }
            }
        }

        /// <summary>
        /// IUCDemoResponseFactory.ChangePropetyValue
        /// </summary>
        public IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0)
        {
            // A known key returns the stored value instead of the requested one, so writes do not
            // change what the demo reports; unknown keys echo keyValue back.
            if (this._propeties[deviceNumber].ContainsKey(keyValueID))
            {
                return this._propeties[deviceNumber][keyValueID];
            }

            return keyValue;
        }

        /// <summary>
        /// IUCDemoResponseFactory.CreateChromSettingsMap
        /// </summary>
        public Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0)
        {
            return new Dictionary<int, IUCKeyValue>();
        }

        /// <summary>
        /// IUCDemoResponseFactory.SetDownloadMethod
        /// </summary>
        public void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0)
        {
            processIF.SetMethodSettings(methodXml);
            //メソッドのリソースを取得して、
            IUCResourcesProvider resourcesProvider = processIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return;
            }
            IUCResources methodResources;
            resourcesProvider.GetResourceInterface("method", out methodResources);

            Dictionary<string, IUCKeyValue> valueMap = this._propeties[deviceNumber];
            // Changes are gathered in delta and applied after the loop, because assigning into
            // valueMap while enumerating its Keys can invalidate the enumerator.
            Dictionary<string, IUCKeyValue> delta = new Dictionary<string, IUCKeyValue>();
            IUCKeyValue resourceValue;
            foreach (string keyValueID in valueMap.Keys)
            {
                // Only keys already in the store are queried; a key whose lookup is not OK keeps
                // its old value, and method properties with no stored key are ignored.
                if (methodResources.GetResourceProperty(keyValueID, out resourceValue).ResourceResult == EResourceResult.OK)
                {
                    delta.Add(keyValueID, resourceValue);
                    continue;
                }
            }
            foreach (KeyValuePair<string, IUCKeyValue> kp in delta)
            {
                valueMap[kp.Key] = kp.Value;
            }
        } 

        #endregion

    }
}
