/*
 * Wraps a status struct whose member with the given config ID holds the current config, and
 * forwards nearly every data, metadata and XML call to that struct. The config-specific work
 * happens in three places. UpdateConfig parses config XML through the default config value and
 * swaps the result into the root value. UpdateForStatusUI replaces the whole root value from
 * status XML, and GetDefault combines the root defaults with the current config.
 * CreateChangedByXML and Create return new wrappers that keep the same config ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain {
    public class DefaultStatusData : IStatusData {

        private IIDDataStruct _rootData;
        /// <summary>
        /// ID of the root member that holds the config. When no member has this ID, the config
        /// paths return null or do nothing.
        /// </summary>
        private string _configID = string.Empty;

        public DefaultStatusData(string id, string displayName, bool available, bool isReadonly, string configDataID, params IIDData[] members) {
            _configID = configDataID;
            _rootData = new StructData(id, displayName, available, isReadonly, members);
        }

        public DefaultStatusData(IIDDataStruct rootData, string configDataID) {
            _configID = configDataID;
            _rootData = rootData;
        }

        /// <summary>
        /// Takes the first root member with the config ID that is itself a struct and returns its
        /// current value as a struct value. Returns null when either step fails.
        /// </summary>
        private IValueStruct GetCurrentConfigValue() {
            var target = _rootData.FirstOrDefault(one => one.GetID() == _configID) as IIDDataStruct;
            if (target == null) {
                return null;
            }
            return target.GetValue() as IValueStruct;
        }

        private IValueStruct GetDefaultConfigValue() {
            var target = _rootData.FirstOrDefault(one => one.GetID() == _configID) as IIDDataStruct;
            if (target == null) {
                return null;
            }
            return target.GetDefault() as IValueStruct;
        }

        /// <summary>
        /// 与えられたXMLがこのクラスを作れるかを返します。
        /// 今はXMLのエレメント名を見ているだけ。
        /// </summary>
        /// <param name="statusXML"></param>
        public bool IsAcceptable(string statusXML) {

            // Parses without options, so malformed XML throws rather than returning false. Only
            // the root element's local name is compared; for example, an ID of "Status" accepts a
            // Status element with any content.
            var element = XElement.Parse(statusXML);

            return this.GetID() == element.Name.LocalName;
        }

        public IConfigData GetConfig() {
            // Returns null when no member has the config ID or when that member is not an
            // IConfigData.
            return _rootData.FirstOrDefault(one => one.GetID() == _configID) as IConfigData;
        }

        /// <summary>
        /// IConfigDataを移行します。
        /// </summary>
        public void UpdateConfig(string configXML) {

            // The default config value acts as the parser for the incoming XML. If it cannot
            // create values from elements, the call does nothing.
            var resolver = GetDefaultConfigValue() as IValueXelementCreator;
            if (resolver == null) {
                return;
            }

            var element = XElement.Parse(configXML, LoadOptions.PreserveWhitespace);
            IValueAbstruct x;
            // A failed conversion leaves the stored status unchanged.
            if (!resolver.TryCreateChanged(element, out x))
            {
                return;
            }

            // The converted config value replaces the config member within the root struct.
            var rootValue = _rootData.GetValue() as IValueStruct;
            if (rootValue == null) {
                return;
            }
            _rootData.Update(rootValue.CreateChanged(x));
        }

        /// <summary>
        /// メソッドにより上書きされたConfigを含むステータスで更新する
        /// </summary>
        /// <param name="statusXML"></param>
        public void UpdateForStatusUI(string statusXML) {

            // Unlike UpdateConfig, the XML here describes the whole status and is parsed through
            // the current root value rather than a default. The parsed value then replaces the
            // root value in a single Update.
            var resolver = _rootData.GetValue() as IValueXelementCreator;
            if (resolver == null) {
                return;
            }

            var element = XElement.Parse(statusXML, LoadOptions.PreserveWhitespace);
            IValueAbstruct x;
            if (!resolver.TryCreateChanged(element, out x))
            {
                return;
            }

            _rootData.Update(x);
        }


        /// <summary>
        /// 制御可能かどうか。
        /// 制御不可能な場合の例は「IMS」「MSオートチューン中」など
        /// </summary>
        /// <returns></returns>
        public bool IsOperatable() {
            // Always returns true, so every status built by this class counts as operatable.
            return true;
        }

        #region IIDDataの実装
        public IValueAbstruct GetValue() {
            return _rootData.GetValue();
        }

        public EUpdateResult Update(IValueAbstruct value) {
            return _rootData.Update(value);
        }

        public IIDData CreateChanged(IValueAbstruct value) {
            // Goes through Create, so the result is a new DefaultStatusData with the same config
            // ID. It is null when the root's changed data is not a struct.
            return this.Create(value);
        }

        public string GetID() {
            return _rootData.GetID();
        }

        public string GetDisplayName() {

            return _rootData.GetDisplayName();
        }

        public IValueAbstruct GetDefault() {
            // Without a config member, or with a non-struct root default, this falls back to the
            // root default.
            var target = _rootData.FirstOrDefault(one => one.GetID() == _configID) as IIDDataStruct;
            if (target == null) {
                return _rootData.GetDefault();
            }
            // The config member's current value, not its default, is merged into the root
            // defaults. For example, after UpdateConfig the returned default already carries the
            // updated config.
            var value = target.GetValue();

            var rootValue = _rootData.GetDefault() as IValueStruct;
            if (rootValue == null) {
                return _rootData.GetDefault();
            }
            // The declared root defaults, with the current config value in place of the default one.
            return rootValue.CreateChanged(value);
        }

        public bool IsAvailable() {
            return _rootData.IsAvailable();
        }

        public bool IsReadonly() {
            return _rootData.IsReadonly();
        }

        public IValidationResult Validate(IValueAbstruct value) {
            return _rootData.Validate(value);
        }

        public IValidationResult Validate() {
            return _rootData.Validate(_rootData.GetValue());
        }

        public string GetRangeInformation() {
            return string.Empty;
        }

        public IEnumerator<IIDData> GetEnumerator() {
            return _rootData.GetEnumerator();
        }

        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName() {
            return _rootData.GetDataListWithPropertyName();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return _rootData.GetEnumerator();
        }
        #endregion

        #region IIDMetaDataStructの実装
        public List<IIDMetaData> GetAllMemberMetaData() {
            return _rootData.GetAllMemberMetaData();
        }
        #endregion

        #region IDataXMLCompatibleの実装
        public void UpdateByXML(string xmlValue) {
            _rootData.UpdateByXML(xmlValue);
        }

        public string GetXmlValue() {
            return _rootData.GetXmlValue();
        }

        public IIDDataStruct CreateChangedByXML(string xmlValue) {

            var structData = _rootData.CreateChangedByXML(xmlValue);
            // Rewraps the struct returned by the root so the result keeps this object's config ID.
            return new DefaultStatusData(structData, _configID);
        }

        public string GetDefaultXmlValue() {
            return _rootData.GetDefaultXmlValue();
        }

        /// <summary>
        /// Virtual, so a subclass can return its own status type. Returns null when the root does
        /// not produce a struct from the value.
        /// </summary>
        public virtual IStatusData Create(IValueAbstruct value) {
            IIDDataStruct structData = _rootData.CreateChanged(value) as IIDDataStruct;
            if (structData == null) {
                return null;
            }
            return new DefaultStatusData(structData, _configID);
        }
        #endregion
    }
}
