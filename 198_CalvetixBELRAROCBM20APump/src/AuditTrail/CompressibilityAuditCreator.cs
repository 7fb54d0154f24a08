/*
 * Builds audit-trail text for added, changed and deleted compressibility entries from parameter
 * collections. Each method picks three parameters by ID substring ("MobilePhase", "_Mode",
 * "_Value"), taking the first match of each. It fills a resource format string with the first two
 * parameters' Value strings and the third parameter as a value-with-unit string. If any of the
 * three is missing the result is an empty string. Adding and deleting share one path and differ
 * only in the format resource they pass.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 圧縮率クラス用の監査証跡テキスト生成クラス
    /// </summary>
    public class CompressibilityAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// 追加・削除用の監査証跡テキスト生成メソッド
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private string GetAddOrDeleted(List<ParameterData> parameterCollection, string format)
        {
            var rm = AuditTrailTemplate.ResourceManager;

            // Because FirstOrDefault is used, when several IDs contain the same substring only the
            // earliest one in list order counts.
            var pump = parameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("MobilePhase"); });
            var mode = parameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Mode"); });
            var value = parameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Value"); });

            if (pump == null || mode == null || value == null) { return string.Empty; }
            // Format placeholders {0}, {1} and {2} receive the pump value, the mode value and the
            // value with its unit.
            return string.Format(format, pump.Value, mode.Value, value.ToValueUnitString());
        }


        /// <summary>
        /// 項目追加時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, AuditTrailTemplate.Method_Compressibility_Added);
        }

        /// <summary>
        /// 項目変更時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="oldParameterCollection"></param>
        /// <param name="newParameterCollection"></param>
        /// <returns></returns>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            var oldPump = oldParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("MobilePhase"); });
            var oldMode = oldParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Mode"); });
            var oldValue = oldParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Value"); });
            // The old collection is checked first. A missing parameter on either side returns an
            // empty string rather than partial text.
            if (oldPump == null || oldMode == null || oldValue == null) { return string.Empty; }

            var newPump = newParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("MobilePhase"); });
            var newMode = newParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Mode"); });
            var newValue = newParameterCollection.FirstOrDefault(oneParameter => { return oneParameter.ID.Contains("_Value"); });
            if (newPump == null || newMode == null || newValue == null) { return string.Empty; }

            string format = AuditTrailTemplate.Method_Compressibility_Changed;

            // Placeholders {0} to {2} take the old values and {3} to {5} take the new ones, in the
            // same pump, mode, value order.
            return string.Format(format, oldPump.Value, oldMode.Value, oldValue.ToValueUnitString(), newPump.Value, newMode.Value, newValue.ToValueUnitString());
        }

        /// <summary>
        /// 項目削除時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, AuditTrailTemplate.Method_Compressibility_Deleted);
        }
    }
}
