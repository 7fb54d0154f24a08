/*
 * Holds one setting whose choices are the HS20APCPort values, and can build the comma-separated
 * range string of selectable ports. CreateChanged never mutates the instance. It returns a new
 * object through the private constructor, carrying over the ID, default, choices and flags, and
 * replacing only the value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// HS20公用APCポート（HS20APCPort）を選択する設定値。初期値はNone。
    /// </summary>
    public class ConfigAPCPortData : EnumData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="resourceProvider">ポート名の表示文字列</param>
        /// <param name="available">選択可否</param>
        /// <param name="isReadonly">ReadOnlyを表すbool値</param>
        public ConfigAPCPortData(string id, string displayName, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : base(id, displayName, typeof(HS20APCPort), resourceProvider, available, isReadonly)
        {
        }

        /// <summary>
        /// Used only by CreateChanged, so a copy keeps exactly the same choice list as the instance
        /// it came from.
        /// </summary>
        private ConfigAPCPortData(string id, string displayName, string defaultValue, List<INamedString> namedValues, bool available, bool isReadonly, string value)
            : base(id, displayName, defaultValue, namedValues, available, isReadonly, value)
        {
        }

        /// <summary>
        /// 値を変えた複製を作る。選択肢にない値や文字列でない値は現在値のまま複製する。
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueString stringValue = newValue as IValueString;
            List<INamedString> namedValues = this.GetNamedValues().ToList();
            // The match is an exact, case-sensitive string comparison against the existing
            // choices. For example, "apc1" does not match "Apc1", so the copy keeps the current
            // value.
            string value = (stringValue != null && namedValues.Exists(one => one.GetValue() == stringValue.GetValue())) ? stringValue.GetValue() : this.GetStringValue();
            return new ConfigAPCPortData(this.GetID(), this.GetDisplayName(), this.GetDefaultStringValue(), namedValues, this.IsAvailable(), this.IsReadonly(), value);
        }

        /// <summary>
        /// 選択可能なAPCポートの一覧を、HS20ConfigData.PossibleAPCRangeの書式（"None, Apc1, Apc2"）にまとめる。
        /// Noneは常に先頭に入り、他はポート番号順に重複なく並ぶ。
        /// </summary>
        /// <param name="ports">選択可能なポート</param>
        /// <returns>ポート名をカンマ区切りにした文字列</returns>
        public static string CreateUnifiedRange(List<HS20APCPort> ports)
        {
            // If ports is [Apc2, None, Apc1, Apc2], sorting by enum value and dropping duplicates
            // gives "None, Apc1, Apc2". An empty list gives just "None".
            IEnumerable<HS20APCPort> range = new[] { HS20APCPort.None }.Concat(ports.OrderBy(one => one)).Distinct();
            return string.Join(", ", range.Select(one => one.ToString()));
        }
    }
}
