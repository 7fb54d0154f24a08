/*
 * Maps logical device IDs to display names and builds labels that append those names in
 * parentheses after a module name. Callers register pairs with Add, then ask for a label for one
 * ID or for a list of IDs. IDs with no registered name are skipped, and when none match, the bare
 * module name is returned.
 */
namespace Calvetix.GCDriver.GC2030UI.Method {

    using System.Linq;
    using System.Text;
    using System.Collections.Generic;

    /// <summary>
    /// 論理デバイスID－名称対応付けクラスです。
    /// </summary>
    public class LogicalDeviceIDNameTable {

        /// <summary> For Unit Test. コンストラクタ </summary>
        public LogicalDeviceIDNameTable() { }

        /// <summary> 論理デバイスIDリスト </summary>
        private Dictionary<string, string> _logicalIDNameTable = new Dictionary<string, string>();

        /// <summary> 論理デバイスIDを登録する </summary>
        /// <param name="logicalDeviceID">論理デバイスID</param>
        /// <param name="displayName">名称</param>
        public void Add(string logicalDeviceID, string displayName) {
            // Dictionary.Add throws on a duplicate or null ID, so each ID can be registered only
            // once.
            this._logicalIDNameTable.Add(logicalDeviceID, displayName);
        }

        /// <summary> デバイスの名称を作成する </summary>
        /// <param name="logicalDeviceID">論理デバイスID</param>
        /// <param name="moduleName">論理デバイスIDに対応するモジュール名</param>
        /// <returns>デバイスの名称</returns>
        public string CreateDisplayString(string logicalDeviceID, string moduleName) {

            if (!this._logicalIDNameTable.ContainsKey(logicalDeviceID)) {
                return moduleName;
            }
            // For example, module "M" with its ID mapped to "Front" gives "M (Front)".
            return string.Format("{0} ({1})", moduleName, this._logicalIDNameTable[logicalDeviceID]);
        }

        /// <summary> デバイスの名称を作成する </summary>
        /// <param name="logicalDeviceIDs">論理デバイスIDリスト</param>
        /// <param name="moduleName">論理デバイスIDに対応するモジュール名</param>
        /// <returns>デバイスの名称</returns>
        public string CreateDisplayString(List<string> logicalDeviceIDs, string moduleName) {
            var names = new List<string>();
            foreach (var id in logicalDeviceIDs) {
                // Unregistered IDs are dropped silently, while an ID listed twice contributes its
                // name twice.
                if (this._logicalIDNameTable.ContainsKey(id)) {
                    names.Add(this._logicalIDNameTable[id]);
                }
            }
            // Also covers an empty ID list, which returns the module name unchanged.
            if (names.Count() == 0) {
                return moduleName;
            }

            var str = new StringBuilder(moduleName);
            str.Append(" (");
            // The separator is written only between names, so names "A" and "B" under module "M"
            // give "M (A, B)".
            for (int i = 0; i < names.Count(); i++) {
                str.Append(names[i]);
                if (i < names.Count() - 1) {
                    str.Append(", ");
                }
            }
            str.Append(")");

            return str.ToString();
        }
    }
}
