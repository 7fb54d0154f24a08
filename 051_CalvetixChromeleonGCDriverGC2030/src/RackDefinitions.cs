/*
 * Reads the rack definition XML from the executing assembly's directory, once, in the constructor.
 * It keeps the data as lookup tables: rack types per sampler unit ID, the default rack type per
 * unit, the default unit ID, and two tray descriptions (plain and auto) per rack type. Every
 * public member is a read-only query over those tables, so nothing changes after construction. A
 * missing file or malformed XML makes the constructor throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Reflection;
using System.Collections.ObjectModel;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    /// <summary>
    /// サンプラ定義を定義するクラス.
    /// </summary>
    public class RackDefinitions {

        /// <summary>
        /// サンプラ定義ファイル名.
        /// </summary>
        private const string RackDefsFile = "RackDefs.xml";

        /// <summary>.//RackDevices.</summary>
        private const string RackDefNode_RackDevices = "RackDevices";

        /// <summary>.//RackDdevice.</summary>
        private const string RackDefNode_RackDevice = "RackDevice";

        /// <summary>.//RackDevice/RackUnitID.</summary>
        private const string RackDefNode_RackDevice_UnitID = "RackUnitID";

        /// <summary>.//RackDevice/RackTypes.</summary>
        private const string RackDefNode_RackDevice_RackTypes = "RackTypes";

        /// <summary>.//RackDevice/RackTypes/RackType.</summary>
        private const string RackDefNode_RackDevice_RackType = "RackType";

        /// <summary>.//TrayDescriptions.</summary>
        private const string RackDefNode_TrayDescriptions = "TrayDescriptions";

        /// <summary>.//TrayDescriptions/TrayDescription.</summary>
        private const string RackDefNode_TrayDescription = "TrayDescription";

        /// <summary>.//TrayDescriptions/TrayDescription/Description.</summary>
        private const string RackDefNode_TrayDescription_Description = "Description";

        /// <summary>.//TrayDescriptions/TrayDescription/Description_Auto.</summary>
        private const string RackDefNode_TrayDescription_DescriptionAuto = "Description_Auto";

        /// <summary>.../@default.</summary>
        private const string RackDefAttrubyte_Default = "default";

        /// <summary>
        /// ディクショナリ情報: UnitID, ラックタイプ一覧.
        /// </summary>
        private Dictionary<string, List<string>> _racktDevices = new Dictionary<string, List<string>>();

        /// <summary>
        /// デフォルトのUnitID.
        /// </summary>
        private string _defaultRackDevice = string.Empty;

        /// <summary>
        /// 各UnitID に対応したDefault値の辞書.
        /// </summary>
        private Dictionary<string, string> _defaultRackType = new Dictionary<string, string>();

        /// <summary>
        /// Property Editor表示用のラックタイプの説明.
        /// </summary>
        private Dictionary<string, string> _trayDescriptions = new Dictionary<string, string>();

        /// <summary>
        /// Property Editor用 Autoサンプル設定機能用のラックタイプの説明.
        /// </summary>
        private Dictionary<string, string> _trayDescriptionsAuto = new Dictionary<string, string>();

        // Constructor.
        /// <summary>
        /// Initializes a new instance of the <see cref="RackDefinitions"/> class.
        /// </summary>
        public RackDefinitions() {
            // ラックタイプ情報をパースする
            ParseRackDefs(RackDefsFile);
        }

        /// <summary>
        /// Gets DefaultRackDevice.
        /// </summary>
        public string DefaultRackDevice {
            // This is the first RackDevice's UnitID, unless a device in the file carries
            // default="true".
            get { return _defaultRackDevice; }
        }

        /// <summary>
        /// Get DefaultRackType.
        /// </summary>
        /// <param name="id">サンプラユニットID.</param>
        /// <returns>デフォルトラックタイプ.</returns>
        public string GetDefaultRackType(string id) {
            string ret;
            // An unknown id leaves ret null, so callers receive null rather than an exception.
            _defaultRackType.TryGetValue(id, out ret);
            return ret;
        }

        /// <summary>
        /// ID が辞書情報に存在するかどうか.
        /// </summary>
        /// <param name="id">.</param>
        /// <returns>true:存在する.</returns>
        public bool IsContainedRackDevice(string id) {
            // Gives the same answer as ContainsKey on the rack-type table, where each unit ID
            // parsed from the file is a key.
            return _racktDevices.Keys.Contains(id);
        }

        /// <summary>
        /// Tray Description をとる.
        /// </summary>
        /// <param name="id">キー.</param>
        /// <param name="isAuto">Autoか.</param>
        /// <returns>見つかったDescription.</returns>
        public string GetTrayDescription(string id, bool isAuto) {
            string ret;
            // isAuto picks between the two description tables, and both are keyed by rack type
            // name, not by unit ID.
            if (isAuto) {
                _trayDescriptionsAuto.TryGetValue(id, out ret);
            } else {
                _trayDescriptions.TryGetValue(id, out ret);
            }

            return ret;
        }

        /// <summary>
        /// Rackタイプ取得.
        /// </summary>
        /// <param name="rackUnitID">UnitID.</param>
        /// <returns>無ければnull.</returns>
        public ReadOnlyCollection<string> GetRackTypes(string rackUnitID) {

            List<string> tmpBufRackIDs;
            _racktDevices.TryGetValue(rackUnitID, out tmpBufRackIDs);
            // Parsing throws on a unit with no RackType, so every stored list has at least one
            // entry and null is the only not-found signal.
            if (tmpBufRackIDs == null) {
                return null;
            }

            // AsReadOnly wraps the stored list without copying, so callers cannot change the table
            // through it.
            return tmpBufRackIDs.AsReadOnly();
        }

        /// <summary>
        /// RackTypeを表しているXMLをパースして, 辞書にしまう.
        /// </summary>
        /// <param name="uri">URI.</param>
        private void ParseRackDefs(string uri) {

            // Load XML-File
            XElement root = XElement.Load(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), uri));

            // Get DefaultRackDevice
            _defaultRackDevice = root.Element(RackDefNode_RackDevices).Elements(RackDefNode_RackDevice).First()
                .Element(RackDefNode_RackDevice_UnitID).Value;

            // Each RackDevice needs a RackUnitID and a RackTypes element with at least one
            // RackType. An absent element gives null and the Value access throws, and First on an
            // empty sequence throws.
            foreach (XElement oneRackDevice in root.Element(RackDefNode_RackDevices).Elements(RackDefNode_RackDevice)) {
                List<string> oneRackTypes = new List<string>();

                // The first listed rack type is the fallback default for this unit.
                string defRackType = oneRackDevice.Element(RackDefNode_RackDevice_RackTypes).
                    Elements(RackDefNode_RackDevice_RackType).First().Value;

                foreach (XElement oneRackType in oneRackDevice.Element(RackDefNode_RackDevice_RackTypes).Elements(RackDefNode_RackDevice_RackType)) {
                    oneRackTypes.Add(oneRackType.Value);
                    // Any rack type marked default="true" replaces the fallback, and if several
                    // are marked, the last one wins. For example, types A, B(default), C(default)
                    // give default C.
                    if (oneRackType.Attribute(RackDefAttrubyte_Default) != null && oneRackType.Attribute(RackDefAttrubyte_Default).Value == "true") {
                        defRackType = oneRackType.Value;
                    }
                }

                // Dictionary.Add throws on a repeated UnitID, so each unit must appear only once
                // in the file.
                _racktDevices.Add(oneRackDevice.Element(RackDefNode_RackDevice_UnitID).Value, oneRackTypes);
                _defaultRackType.Add(oneRackDevice.Element(RackDefNode_RackDevice_UnitID).Value, defRackType);

                // The same rule as for rack types applies here: the last device marked
                // default="true" overrides the first-device fallback set above.
                if (oneRackDevice.Attribute(RackDefAttrubyte_Default) != null && oneRackDevice.Attribute(RackDefAttrubyte_Default).Value == "true") {
                    _defaultRackDevice = oneRackDevice.Element(RackDefNode_RackDevice_UnitID).Value;
                }
            }

            // Each TrayDescription needs RackType, Description and Description_Auto children. Both
            // tables get the same key, and a repeated RackType makes Add throw.
            foreach (XElement oneRackDescrition in root.Element(RackDefNode_TrayDescriptions).Elements(RackDefNode_TrayDescription)) {
                _trayDescriptions.Add(oneRackDescrition.Element(RackDefNode_RackDevice_RackType).Value, oneRackDescrition.Element(RackDefNode_TrayDescription_Description).Value);
                _trayDescriptionsAuto.Add(oneRackDescrition.Element(RackDefNode_RackDevice_RackType).Value, oneRackDescrition.Element(RackDefNode_TrayDescription_DescriptionAuto).Value);
            }
        }
    }
}
