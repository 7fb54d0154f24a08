/*
 * Chooses the audit text creator for a pump configuration item, labelling items that belong to a
 * per-pump parameter group with that group's display name. The constructor decides once whether
 * the setup counts as a single pump, and Get uses that flag to drop the General group and the
 * pump-name prefix from labels. Group membership lists and display names come from the
 * ConfigReportSection resources, keyed by pump ID and category.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 構成に関する監査情報に対応するFactory
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        /// <summary>
        /// ポンプ台数
        /// </summary>
        private bool _isOnePump;

        /// <summary>
        /// ポンプ台数
        /// </summary>
        /// <param name="property"></param>
        public ConfigAuditCreatorFactory(PumpProperty property)
        {
            // True when IsIsocratic or IsQuaternaryLPGE returns true; any other configuration is
            // treated as having several pumps.
            _isOnePump = property.IsIsocratic() || property.IsQuaternaryLPGE();
        }

        /// <summary>
        /// Rc1ポンプのどのパラメーターか取得する
        /// </summary>
        /// <param name="rcID">Rc1ポンプのパラメーターID</param>
        /// <returns>ポンプID</returns>
        private string GetPumpID(string rcID)
        {
            // Prefix match in A, B, C order, returning the first hit; for example "PumpB_FlowRate"
            // gives "PumpB", and an ID without such a prefix gives an empty string.
            var pumpIDList = new List<string>() { "PumpA", "PumpB", "PumpC" };
            foreach (var pumpID in pumpIDList)
            {
                if (rcID.StartsWith(pumpID))
                {
                    return pumpID;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 監査テキスト作成インスタンスの取得
        /// </summary>
        /// <param name="id">ユーザーが変更する項目のID。Tableの場合、カラム名</param>
        /// <param name="title">ユーザーが変更する項目のタイトル。Tableの場合、カラム名</param>
        /// <returns>IAuditTextCreatorのインスタンス</returns>
        public IAuditTextCreator Get(string id, string title)
        {
            var configConst = Report.ConfigReportSection.ResourceManager;
            var pumpID = GetPumpID(id);

            // IDs without a pump prefix get the generic Config creator with no category.
            if (string.IsNullOrEmpty(pumpID))
            {
                return new DefaultAuditTextCreator("Config", title);
            }

            //最終的に <パラメータグループ> - <タイトル> と出力するので、グループに所属しているかをチェック
            List<string> categoryList = new List<string>() { "General", "SolenoidValve", "SystemCheck" };
            // For each group the member list comes from the key <pump>_<category>_Member, e.g.
            // PumpA_SolenoidValve_Member, split on commas without trimming, so the ID must equal
            // an entry exactly.
            foreach (var category in categoryList)
            {
                // ポンプ1台構成で General が含まれていると項目名が「General - General」になってしまうのを避ける
                if (_isOnePump && category == "General")
                {
                    continue;
                }

                var keyName = pumpID + "_" + category;
                var confKeyName = keyName + "_Member";
                var memberList = configConst.GetString(confKeyName).Split(',');
                if (memberList.Contains(id))
                {
                    var categoryConfKeyName = keyName + "_Name";
                    var category_name = configConst.GetString(categoryConfKeyName);
                    // With one pump, or for the General group, the label is just the group name;
                    // otherwise it is "<pump general name> - <group name>", so PumpB in
                    // SolenoidValve becomes the PumpB_General_Name text, a dash, then the
                    // PumpB_SolenoidValve_Name text.
                    var titleString = _isOnePump || category == "General" ? category_name : configConst.GetString(pumpID + "_General_Name") + " - " + category_name;
                    return new DefaultWithCategoryCreator(title, titleString);
                }
            }
            // A pump-prefixed ID that belongs to no group also falls back to the generic Config
            // creator.
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
