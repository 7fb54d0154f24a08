/*
 * Defines two config holders used by the driver domain. DefaultMethodData is a method whose config
 * is identified by the given config's ID and whose members sit in a separate root struct.
 * DefaultCombinedConfigData keeps several configs keyed by ID and writes them into one
 * CombinedConfig XML whose children hold each config's XML as text. It builds new instances from
 * such XML or from an ID-to-XML table, keeping the old config for any key that is missing or fails
 * to convert.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain {
    public class DefaultMethodData : MethodDataBase<DefaultMethodData> {

        public IConfigData ConfigData { get; private set; }
        public StructData _rootData { get; private set; }

        /// <summary>
        /// configData becomes the ConfigData member, found by its id as this method's config.
        /// </summary>
        public DefaultMethodData(string id, string displayName, bool isAvailable, bool isReadonly, IConfigData configData, params IIDData[] members) : base(id, displayName, isAvailable, isReadonly, configData.GetID()) {
            // The base call has already read configData.GetID(), so a null configData throws
            // before this line. The members go into a separate struct whose ID has "_root"
            // appended (for example, "M1" gives "M1_root"), not into the base struct built from
            // the same ID.
            _rootData = new StructData(id + "_root", displayName, isAvailable, isReadonly, members);
            ConfigData = configData;
        }
    }

    public class DefaultCombinedConfigData : ICombinedConfigData {

        private readonly string XML_ID = "CombinedConfig";
        /// <summary>
        /// Each key is used as a child element's name in the combined XML, so keys must be valid
        /// XML names.
        /// </summary>
        private Dictionary<string, IConfigData> _configTable = new Dictionary<string, IConfigData>();

        public DefaultCombinedConfigData() {
        }

        public DefaultCombinedConfigData(Dictionary<string, IConfigData> configTable) {
            // A null table keeps the empty one created by the field initializer. A non-null table
            // is stored as given rather than copied, so later changes by the caller show up here.
            if (configTable == null) {
                return;
            }
            _configTable = configTable;
        }

        /// <summary>
        /// 複数のConfigXMLをidをKeyにしてDictionaryにしたものをわたすと
        /// それをCombine情報として返すXMLを作ります。
        /// </summary>
        private string CreateXML(Dictionary<string, string> idConfigXMLTable) {
            List<XElement> comboineXMLlist = new List<XElement>();
            foreach (KeyValuePair<string, string> pair in idConfigXMLTable) {
                // XElement escapes string content, so each config's XML is stored as text inside
                // an element named after its ID, not as nested elements.
                var element = new XElement(pair.Key, pair.Value);
                comboineXMLlist.Add(element);
            }

            XElement combineConfigElement = new XElement(XML_ID, comboineXMLlist.ToArray());
            var result = new XDocument(new XDeclaration("1.0", "utf-8", "true"), combineConfigElement);
            return result.ToString();
        }



        public string GetXml() {
            var idConfigXMLTable = new Dictionary<string, string>();
            foreach (KeyValuePair<string, IConfigData> pair in _configTable) {
                var configXML = pair.Value.GetXmlValue();
                idConfigXMLTable.Add(pair.Key, configXML);
            }
            return CreateXML(idConfigXMLTable);
        }

        public string GetDefaultXml() {
            var idConfigXMLTable = new Dictionary<string, string>();
            foreach (KeyValuePair<string, IConfigData> pair in _configTable) {
                var configXML = pair.Value.GetDefaultXmlValue();
                idConfigXMLTable.Add(pair.Key, configXML);
            }
            return CreateXML(idConfigXMLTable);
        }

        public ICombinedConfigData CreateChanged(string combinedConfigXML) {
            var table = new Dictionary<string, IConfigData>();
            var combinedElement = XElement.Parse(combinedConfigXML, LoadOptions.PreserveWhitespace);
            // Only IDs already in this table are considered, and each is matched to the first
            // child element of that name. Children of the parsed XML with other names are ignored.
            foreach (KeyValuePair<string, IConfigData> pair in _configTable) {
                var elem = combinedElement.Element(pair.Key);
                if (elem == null) {
                    table.Add(pair.Key, pair.Value);
                    continue;
                }
                // The child holds the config XML as text (see CreateXML), so its text is the config.
                var newData = pair.Value.CreateChangedByXML(elem.Value);
                var data = newData as IConfigData;
                if (data == null) {
                    table.Add(pair.Key, pair.Value);
                    continue;
                }
                table.Add(pair.Key, data);
            }
            // Returns a new instance and leaves this object's table unmodified.
            return new DefaultCombinedConfigData(table);
        }

        public ICombinedConfigData CreateChangedByAutoConfigXML(string autoConfigXML) {
            // Auto-config XML is treated as the same CombinedConfig shape and goes through the
            // same per-ID merge.
            return this.CreateChanged(autoConfigXML);
        }

        public List<IUCCombinedConfigModuleInfo> GetCombinedConfigModuleInfoList() {
            var result = new List<IUCCombinedConfigModuleInfo>();
            foreach (KeyValuePair<string, IConfigData> pair in _configTable) {
                var configXML = pair.Value.GetXmlValue();
                result.Add(new UCCombinedConfigModuleInfo(pair.Key, configXML));
            }
            return result;
        }

        public ICombinedConfigData CreateChanged(Dictionary<string, string> idXMLTable) {
            var table = new Dictionary<string, IConfigData>();

            foreach (KeyValuePair<string, IConfigData> pair in _configTable) {
                string xml = string.Empty;
                // IDs without an entry keep their current config. A null idXMLTable throws
                // NullReferenceException.
                if (!idXMLTable.TryGetValue(pair.Key, out xml)) {
                    table.Add(pair.Key, pair.Value);
                    continue;
                }
                var newData = pair.Value.CreateChangedByXML(xml);
                var data = newData as IConfigData;
                if (data == null) {
                    table.Add(pair.Key, pair.Value);
                    continue;
                }
                table.Add(pair.Key, data);
            }
            return new DefaultCombinedConfigData(table);
        }

        public string GetConfigXML(string id) {
            IConfigData config;
            if (!_configTable.TryGetValue(id, out config)) {
                return string.Empty;
            }

            return config.GetXmlValue();
        }

        /// <summary>
        /// データの整合性の検証を行います。
        /// メッセージは検証に失敗した場合にセットされます。
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool Validate(out string message) {
            // Stops at the first config whose validation fails, in the dictionary's enumeration
            // order, and returns only that message.
            foreach (var pair in _configTable) {
                var result = pair.Value.Validate();
                if (!result.GetResult()) {
                    message = result.GetMessage();
                    return false;
                }
            }
            message = string.Empty;
            return true;
        }

        public IUCConfigOptions CreateConfigOptions() {
            // The options are named after the first key in enumeration order; for example, a table
            // holding only "ConfigA" gives "ConfigA". An empty table falls back to
            // "CombinedConfig".
            string CombinedConfigName = (_configTable == null || _configTable.Count() == 0) ? XML_ID : _configTable.First().Key;
            return new UCConfigOptions(CombinedConfigName);
        }

        public IUCConnectionInfo CreateConnectionInfo() {
            return new UCConnectionInfo();
        }
    }
}
