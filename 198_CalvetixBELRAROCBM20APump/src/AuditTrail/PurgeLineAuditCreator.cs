/*
 * Produces audit text for autopurge steps by renaming the purge line and purge time parameters and
 * passing them to a DefaultAuditTextCreator set up for "Method". The page title comes from the ID
 * of the first parameter, which selects one of four purge-order title resources. For changes, the
 * new collection supplies that ID. Each call builds a fresh DefaultAuditTextCreator and calls
 * SetAlwaysShowParameterName on it before generating any text.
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
    /// ラインパージ用の監査証跡テキスト生成クラス
    /// </summary>
    public class PurgeLineAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// ページタイトルを取得するためのResourceIDを取得する。
        /// </summary>
        /// <param name="rcID"></param>
        /// <returns></returns>
        private string GetTitelResourceID(string rcID)
        {
            // Substrings are checked in the order 1st, 2nd, 3rd, 4th, and the first hit wins. An
            // ID containing none of them yields an empty resource ID.
            if (rcID.Contains("1st")) { return "Rename_Title_PurgeOrder1st"; }
            if (rcID.Contains("2nd")) { return "Rename_Title_PurgeOrder2nd"; }
            if (rcID.Contains("3rd")) { return "Rename_Title_PurgeOrder3rd"; }
            if (rcID.Contains("4th")) { return "Rename_Title_PurgeOrder4th"; }

            return string.Empty;
        }

        /// <summary>
        /// 「項目追加」「項目削除」時の監査証跡テキスト生成メソッド
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <param name="isAdded">「項目追加」の場合はtrue、「項目削除」の場合はfalse</param>
        /// <returns></returns>
        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            var first = parameterCollection.FirstOrDefault();
            // An empty collection returns an empty string without reading any resources.
            if (first == null) { return string.Empty; }

            var titleResourceID = GetTitelResourceID(first.ID);
            var rm = AuditTrailTemplate.ResourceManager;
            string pageTitle = rm.GetString(titleResourceID);

            var factory = new DefaultAuditTextCreator("Method", pageTitle);
            factory.SetAlwaysShowParameterName();

            // Only the renamed line and time parameters reach the default creator; any other
            // parameters in the collection are dropped.
            var newParameterCollection = CreateRenamedParameters(parameterCollection);

            if (isAdded) { return factory.GetAdded(newParameterCollection); }

            return factory.GetDeleted(newParameterCollection);
        }

        /// <summary>
        /// パラメータ名を変更したパラメータリストを生成する
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            var retParameterData = new List<ParameterData>();

            // Both a PurgeTime and a PurgeLine parameter are required. If either is missing, the
            // method returns an empty list and the default creator is given nothing to report.
            var time = parameterCollection.FirstOrDefault(oneData => { return oneData.ID.Contains("PurgeTime"); });
            var line = parameterCollection.FirstOrDefault(oneData => { return oneData.ID.Contains("PurgeLine"); });

            if (time == null || line == null) { return retParameterData; }

            // The line entry always comes first, and the time entry follows only when the time
            // value parses as an int. Example: "5" is kept, while "1.5" or an empty value leaves a
            // list holding just the line.
            var renamedLine = line.CreateRenamed(AuditTrailTemplate.Rename_PurgeLine);
            retParameterData.Add(renamedLine);

            // 数値に変換できる場合にのみ登録
            int timeValue;
            if (int.TryParse(time.Value, out timeValue))
            {
                var renamedTime = time.CreateRenamed(AuditTrailTemplate.Rename_PurgeTime);
                retParameterData.Add(renamedTime);
            }

            return retParameterData;
        }

        /// <summary>
        /// 項目追加時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }

        /// <summary>
        /// 項目削除時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="parameterCollection"></param>
        /// <returns></returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, false);
        }

        /// <summary>
        /// 項目変更時の監査証跡テキストを生成する
        /// </summary>
        /// <param name="oldParameterCollection"></param>
        /// <param name="newParameterCollection"></param>
        /// <returns></returns>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            var first = newParameterCollection.FirstOrDefault();
            if (first == null) { return string.Empty; }

            var titleResourceID = GetTitelResourceID(first.ID);
            var rm = AuditTrailTemplate.ResourceManager;
            string pageTitle = rm.GetString(titleResourceID);

            var factory = new DefaultAuditTextCreator("Method", pageTitle);
            factory.SetAlwaysShowParameterName();

            // The old and new collections are renamed independently. One side can therefore hold
            // fewer entries than the other when a time value fails to parse or a parameter is
            // missing.
            var oldRenamed = CreateRenamedParameters(oldParameterCollection);
            var newRenamed = CreateRenamedParameters(newParameterCollection);

            return factory.GetChanged(oldRenamed, newRenamed);
        }
    }
}
