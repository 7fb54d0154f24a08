/*
 * Holds fixed key-values per device number for demo mode and uses them to rewrite status XML and
 * property values. InitializeDemoResponse must register a device's map before any other call for
 * that device, because every other lookup indexes the dictionary directly and throws
 * KeyNotFoundException for an unknown number. CreateStatusXml overwrites matching status child
 * elements with the stored values. ChangePropetyValue returns a stored value instead of the
 * device's own. SetDownloadMethod pushes a downloaded method into the process interface and copies
 * matching method resource values back into the stored map, so later status and property responses
 * reflect that method.
 */
namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;

    /// <summary>
    /// デフォルトのデモレスポンスを作成するクラス
    /// </summary>
    internal class DefaultDemoResponseFactory : IUCDemoResponseFactory
    {
        #region Private

        /// <summary>
        /// デモ用に固定する値を格納するディクショナリ
        /// </summary>
        private Dictionary<int, Dictionary<string, IUCKeyValue>> _propeties;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDemoResponseFactory" /> class. 
        /// Constructor
        /// </summary>
        public DefaultDemoResponseFactory()
        {
            // Keyed by device number; each value is the caller's own dictionary, stored by
            // reference, so changes made here are visible to whoever passed it in.
            this._propeties = new Dictionary<int, Dictionary<string, IUCKeyValue>>();
        }

        /// <summary>
        /// デモ用応答を作成する為の情報を初期化する
        /// </summary>
        /// <param name="_keyValueStore">キー値セットリソース</param>
        /// <param name="deviceNumber">対応しているデバイス番号</param>
        public void InitializeDemoResponse(Dictionary<string, IUCKeyValue> _keyValueStore, int deviceNumber = 0)
        {
            // Dictionary.Add throws ArgumentException if this device number was already
            // registered, so each device can be initialized only once per factory instance.
            this._propeties.Add(deviceNumber, _keyValueStore);
        }

        /// <summary>
        /// デモ用応答を作成する
        /// </summary>
        /// <param name="requestXml">RequestXML</param>
        /// <param name="responseXml">ResponseXML</param>
        /// <param name="deviceNumber">対応しているデバイス番号</param>
        /// <returns>デモ用のレスポンスXML</returns>
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0)
        {
            return string.Empty;
        }

        /// <summary>
        /// デモ用のステータスの応答を作成する
        /// </summary>
        /// <param name="statusXml">status xml</param>
        /// <param name="demoRunStatus">DemoのRun状態</param>
        /// <param name="isParentStatus">親ステータスかどうか</param>
        /// <param name="elapsedTime">経過時間</param>
        /// <param name="deviceNumber">対応しているデバイス番号</param>
        /// <param name="masterDeviceNumber">マスターのデバイス番号</param>
        /// <returns>デモ用のレスポンスXML</returns>
        public string CreateStatusXml(string statusXml, DemoRunStatus demoRunStatus, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0)
        {
            // Null or empty input returns an empty string without touching the maps or parsing.
            if (string.IsNullOrEmpty(statusXml))
            {
                return string.Empty;
            }

            // Indexed before the parent check, so deviceNumber must be registered even when the
            // master's map is the one finally used.
            Dictionary<string, IUCKeyValue> valueMap = this._propeties[deviceNumber];
            // A parent status takes its values from the master device's map, e.g. deviceNumber 2
            // with masterDeviceNumber 0 uses the map registered for 0.
            if (isParentStatus)
            {
                valueMap = this._propeties[masterDeviceNumber];
            }

            // XElement.Parse throws XmlException on malformed XML; nothing is caught here.
            XElement statusElement = XElement.Parse(statusXml);
            this.ChangeStatusElements(statusElement, demoRunStatus, valueMap);

            // XElement.ToString produces indented output, so the returned text can differ in
            // whitespace from the input even where no value changed.
            return statusElement.ToString();
        }

        /// <summary>
        /// StatusXMLのステータスを変更する
        /// </summary>
        /// <param name="statusElement">statusElement</param>
        /// <param name="demoRunStatus">Demoランステータス</param>
        /// <param name="valueMap">valueMap</param>
        private void ChangeStatusElements(XElement statusElement, DemoRunStatus demoRunStatus, Dictionary<string, IUCKeyValue> valueMap)
        {
            // Only keys that name a direct child of the status root are written; children with no
            // matching key keep their values. A key that is not a valid XML name throws when it is
            // converted to an XName.
            foreach (string id in valueMap.Keys)
            {
                if (statusElement.Element(id) != null)
                {
                    // The type checks are independent ifs, so a value implementing more than one
                    // of these interfaces is written once per match and the last match wins.
                    if (valueMap[id] is IUCKeyValueBool)
                    {
                        IUCKeyValueBool iucKeyValuebool = valueMap[id] as IUCKeyValueBool;
                        if (iucKeyValuebool == null)
                        {
                            continue;
                        }

                        // XmlConvert writes XML Schema text that does not depend on culture, e.g.
                        // true becomes "true" and 1.5 stays "1.5" even where the comma is the
                        // decimal separator.
                        statusElement.Element(id).Value = XmlConvert.ToString(iucKeyValuebool.Value);
                    }

                    if (valueMap[id] is IUCKeyValueInt)
                    {
                        IUCKeyValueInt iucKeyValueInt = valueMap[id] as IUCKeyValueInt;
                        if (iucKeyValueInt == null)
                        {
                            continue;
                        }

                        statusElement.Element(id).Value = XmlConvert.ToString(iucKeyValueInt.Value);
                    }

                    if (valueMap[id] is IUCKeyValueDouble)
                    {
                        IUCKeyValueDouble iucKeyValueDouble = valueMap[id] as IUCKeyValueDouble;
                        if (iucKeyValueDouble == null)
                        {
                            continue;
                        }

                        statusElement.Element(id).Value = XmlConvert.ToString(iucKeyValueDouble.Value);
                    }

                    if (valueMap[id] is IUCKeyValueString)
                    {
                        IUCKeyValueString iucKeyValueDouble = valueMap[id] as IUCKeyValueString;
                        if (iucKeyValueDouble != null)
                        {
                            statusElement.Element(id).Value = iucKeyValueDouble.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// デモ用の応答を作成する
        /// </summary>
        /// <param name="_demoRunState">DemoのRun</param>
        /// <param name="keyValueID">PropertyのKey</param>
        /// <param name="keyValue">Property</param>
        /// <param name="deviceNumber">対応しているデバイス番号</param>
        /// <returns>デモ用のレスポンスのプロパティ</returns>
        public IUCKeyValue ChangePropetyValue(DemoRunStatus _demoRunState, string keyValueID, IUCKeyValue keyValue, int deviceNumber = 0)
        {
            // Throws for an unregistered device number. Otherwise the stored demo value, if any,
            // replaces the one passed in, so demo values take priority over values supplied by the
            // caller.
            if (this._propeties[deviceNumber].ContainsKey(keyValueID))
            {
                return this._propeties[deviceNumber][keyValueID];
            }

            return keyValue;
        }

        /// <summary>
        /// シグナルセッティングからクロマトグラフィー設定を作成する
        /// </summary>
        /// <param name="signalSettingsList">信号設定</param>
        /// <param name="resources">リソース</param>
        /// <param name="deviceNumber">対応しているデバイス番号</param>
        /// <returns>カスタム変換済クロマトグラフィーキー値</returns>
        public Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signalSettingsList, IUCResources resources, int deviceNumber = 0)
        {
            Dictionary<int, IUCKeyValue> chromSettingMap = new Dictionary<int, IUCKeyValue>();
            return chromSettingMap;
        }

        /// <summary>
        /// メソッドを含む構成情報文字字列をメソッド文字列に設定する
        /// </summary>
        /// <param name="processIF">処理IF</param>
        /// <param name="methodXml">Method Xml</param>
        /// <param name="deviceNumber">対象デバイス番号</param>
        public void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0)
        {
            // The method is always applied to the process interface first; the copy into the demo
            // values below happens only when that interface is also a resources provider.
            processIF.SetMethodSettings(methodXml);
            IUCResourcesProvider resourcesProvider = processIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return;
            }

            IUCResources method;
            resourcesProvider.GetResourceInterface("method", out method);

            // Demoの方のPropertyに同時に値を反映させておく
            var properties = this._propeties[deviceNumber];
            // Collects only keys already in the demo map whose lookup returns ResourceResult 0;
            // keys that exist only in the method are never added.
            var methodProperties = new Dictionary<string, IUCKeyValue>();
            foreach (var key in properties.Keys)
            {
                IUCKeyValue methodKeyValue;
                var result = method.GetResourceProperty(key, out methodKeyValue);
                if (result.ResourceResult == 0)
                {
                    methodProperties.Add(key, methodKeyValue);
                }
            }

            // The writes are applied after the loop over properties.Keys has finished, so that
            // dictionary is not changed while it is being enumerated.
            foreach (KeyValuePair<string, IUCKeyValue> items in methodProperties)
            {
                properties[items.Key] = items.Value;
            }

            return;
        }
    }
}
