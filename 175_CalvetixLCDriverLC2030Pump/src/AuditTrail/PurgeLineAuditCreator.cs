/*
 * Builds audit-trail text for a purge/prime flow-path order entry by wrapping
 * DefaultAuditTextCreator. Each public method picks a title resource from the ordinal ("1st" to
 * "4th") found in the first parameter's ID. It then reduces the parameters to the purge line and
 * an integer purge time, renamed with display names from AuditTrailTemplate. The reduced list goes
 * to a DefaultAuditTextCreator under category "Method", with parameter names always shown. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.LC2030.Pump.AuditTrail
{
    /// <summary>
    /// パージ順序の監査証跡生成クラス
    /// </summary>
    internal class PurgeLineAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// リソースIDからタイトルのIDを返します。
        /// </summary>
        /// <param name="rcID">リソースID</param>
        /// <returns>リソースタイトルID</returns>
        private string GetTitelResourceID(string rcID)
        {
            // Checks run in the order 1st, 2nd, 3rd, 4th and the first match wins; an ID
            // containing none of them yields an empty string.
            if (rcID.Contains("1st"))
            {
                return "Rename_Title_PurgeOrder1st";
            }
            if (rcID.Contains("2nd"))
            {
                return "Rename_Title_PurgeOrder2nd";
            }
            if (rcID.Contains("3rd"))
            {
                return "Rename_Title_PurgeOrder3rd";
            }
            if (rcID.Contains("4th"))
            {
                return "Rename_Title_PurgeOrder4th";
            }

            return string.Empty;
        }

        /// <summary>
        /// 有効なデータをリネームして作成します。
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            List<ParameterData> renamedParameterCollection = new List<ParameterData>();
            // Only the first entry whose ID contains "PurgeTime" and the first containing
            // "PurgeLine" are used; every other entry is left out of the audit text.
            ParameterData pdPurgeTime = parameterCollection.FirstOrDefault(
                delegate(ParameterData oneData) { return oneData.ID.Contains("PurgeTime"); });
            ParameterData pdPurgeLine = parameterCollection.FirstOrDefault(
                delegate(ParameterData oneData) { return oneData.ID.Contains("PurgeLine"); });

            // Both values are required; if either is missing the result is an empty list rather
            // than a partial one.
            if (pdPurgeTime == null || pdPurgeLine == null)
            {
                return renamedParameterCollection;
            }

            ParameterData renamedPurgeLine = pdPurgeLine.CreateRenamed(AuditTrailTemplate.Rename_PurgeLine);
            renamedParameterCollection.Add(renamedPurgeLine);

            int tmpPurgeTime;
            // The purge time is kept only when its value parses as an int, e.g. "5" is added but
            // "abc" is omitted. The purge line is added regardless, so the list holds the line
            // first and then at most one time entry.
            if (int.TryParse(pdPurgeTime.Value, out tmpPurgeTime))
            {
                ParameterData renamedPurgeTime = pdPurgeTime.CreateRenamed(AuditTrailTemplate.Rename_PurgeTime);
                renamedParameterCollection.Add(renamedPurgeTime);
            }

            return renamedParameterCollection;
        }

        /// <summary>
        /// 追加削除を生成します。
        /// </summary>
        /// <param name="parameterCollection">ParamterDataのリスト</param>
        /// <param name="isAdded">trueは追加、falseは削除</param>
        /// <returns>生成文字列</returns>
        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // The title is taken from the first parameter's ID only; an empty list returns an
            // empty string before any creator is built.
            ParameterData pd = parameterCollection.FirstOrDefault();
            if (pd == null)
            {
                return string.Empty;
            }

            string titleRcID = GetTitelResourceID(pd.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(titleRcID);
            DefaultAuditTextCreator textCreator = new DefaultAuditTextCreator("Method", title);
            // Set before GetAdded or GetDeleted is called, so the generated text includes the
            // renamed parameter names.
            textCreator.SetAlwaysShowParameterName();

            List<ParameterData> renamedParameterCollection = CreateRenamedParameters(parameterCollection);

            if (isAdded)
            {
                return textCreator.GetAdded(renamedParameterCollection);
            }
            return textCreator.GetDeleted(renamedParameterCollection);
        }
        #region IAuditTextCreator メンバ

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, false);
        }

        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // The title is taken from the new list only, so an empty new list returns an empty
            // string even when the old list has entries.
            ParameterData pd = newParameterCollection.FirstOrDefault();
            if (pd == null)
            {
                return string.Empty;
            }

            string titleRcID = GetTitelResourceID(pd.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(titleRcID);
            DefaultAuditTextCreator textCreator = new DefaultAuditTextCreator("Method", title);
            textCreator.SetAlwaysShowParameterName();

            string result = string.Empty;

            // Old and new lists are reduced and renamed the same way, so both sides carry the same
            // display names when passed to GetChanged.
            List<ParameterData> oldRenamedParameterCollection =
                CreateRenamedParameters(oldParameterCollection);

            List<ParameterData> newRenamedParameterCollection =
                CreateRenamedParameters(newParameterCollection);

            result = textCreator.GetChanged(oldRenamedParameterCollection, newRenamedParameterCollection);

            return result;
        }

        #endregion
    }
}
