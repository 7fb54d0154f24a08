/*
 * Builds audit-trail messages for compressibility table rows by pulling three parameters out of a
 * row's parameter list and placing their values into localized format strings from
 * AuditTrailTemplate. Added and deleted rows share GetAddOrDeleted and differ only in the template
 * they pass. GetChanged reads the same three parameters from the old list and from the new list
 * and fills a six-placeholder template. Parameters are matched by a fragment of their ID, and a
 * row missing any of the three yields an empty string instead of a message.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 流量補正に関する監査テンプレート
    /// </summary>
    public class CompressibilityAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// 追加/削除された際に利用する文字列 
        /// </summary>
        /// <param name="parameterCollection">値リスト</param>
        /// <param name="format">フォーマット</param>
        /// <returns>フォーマッティングされた文字列</returns>
        private string GetAddOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            var unused = AuditTrailTemplate.ResourceManager;
            // Each lookup takes the first parameter whose ID contains the fragment, using ordinal,
            // case-sensitive matching, so an ID such as "Row_Mode" matches "_Mode" but "RowMode"
            // does not.
            var mobilePhase = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("MobilePhase"));
            var mode = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Mode"));
            var value = parameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Value"));

            // All three parameters are required; if any one is absent, nothing is formatted and
            // the caller receives an empty string.
            if (mobilePhase == null || mode == null || value == null)
            {
                return string.Empty;
            }

            // Placeholder {0} gets the mobile phase value, {1} the mode value and {2} the value
            // joined with its unit by ToValueUnitString.
            return string.Format(format, mobilePhase.Value, mode.Value, value.ToValueUnitString());
        }

        /// <summary>
        /// 流量補正が追加された場合の監査メッセージを取得する。
        /// </summary>
        /// <param name="parameterCollection">パラメーターコレクション</param>
        /// <returns>監査レポート文字列</returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            // Same extraction as a deletion; only the template differs.
            return GetAddOrDeleted(parameterCollection, AuditTrailTemplate.Method_Compressibility_Added);
        }

        /// <summary>
        /// 流量補正が削除された場合の監査メッセージを取得する。
        /// </summary>
        /// <param name="parameterCollection">パラメーターコレクション</param>
        /// <returns>監査レポート文字列</returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, AuditTrailTemplate.Method_Compressibility_Deleted);
        }

        /// <summary>
        /// 流量補正が変更された場合の監査メッセージを取得する。
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメーターコレクション</param>
        /// <param name="newParameterCollection">変更後のパラメーターコレクション</param>
        /// <returns>監査レポート文字列</returns>
        public string GetChanged(
            List<ParameterData> oldParameterCollection,
            List<ParameterData> newParameterCollection)
        {
            // The old row is searched with the same substring rules as GetAddOrDeleted, and the
            // new row is not examined at all if the old row is incomplete.
            var oldMobilePhase = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("MobilePhase"));
            var oldMode = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Mode"));
            var oldValue = oldParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Value"));

            if (oldMobilePhase == null || oldMode == null || oldValue == null)
            {
                return string.Empty;
            }

            var newMobilePhase = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("MobilePhase"));
            var newMode = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Mode"));
            var newValue = newParameterCollection.FirstOrDefault(oneParameter => oneParameter.ID.Contains("_Value"));

            // An incomplete new row also gives an empty string, even when the old row was
            // complete.
            if (newMobilePhase == null || newMode == null || newValue == null)
            {
                return string.Empty;
            }

            // Old values fill placeholders {0} to {2} and new values fill {3} to {5}, each in
            // mobile phase, mode, value-with-unit order.
            return string.Format(
                AuditTrailTemplate.Method_Compressibility_Changed,
                oldMobilePhase.Value, oldMode.Value, oldValue.ToValueUnitString(),
                newMobilePhase.Value, newMode.Value, newValue.ToValueUnitString());
        }
    }
}
