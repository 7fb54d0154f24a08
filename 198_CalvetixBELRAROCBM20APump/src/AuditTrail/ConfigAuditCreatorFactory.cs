/*
 * Chooses an audit-text creator for configuration items by ID. IDs that do not start with PumpA,
 * PumpB or PumpC get a plain "Config" creator. Otherwise the ID is looked up in comma-separated
 * member lists stored in ConfigReportSection resources, and a match yields a creator that carries
 * a category name. A flag captured at construction decides whether the General category is
 * searched and whether category names get a prefix.
 */
using Calvetix.BELRARO.CBM20A.Pump.Report;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 装置設定画面の監査証跡Factoryクラス
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {

        /// <summary>
        /// Set once in the constructor from PumpProperty.IsIsocratic() or IsQuaternaryLPGE().
        /// </summary>
        private bool _isOnePump;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigAuditCreatorFactory(PumpProperty property)
        {
            _isOnePump = property.IsIsocratic() || property.IsQuaternaryLPGE();
        }

        /// <summary>
        /// 自装置を特定するための文字列
        /// </summary>
        /// <param name="rcID"></param>
        /// <returns></returns>
        private string GetPumpID(string rcID)
        {
            List<string> findNameList = new List<string>
            {
                "PumpA",
                "PumpB",
                "PumpC"
            };

            // Prefixes are tested in list order; the first matching name is returned, and no match
            // gives an empty string.
            foreach (var name in findNameList)
            {
                if (rcID.StartsWith(name))
                {
                    return name;
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// 監査証跡テキスト生成クラスを生成する処理
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public IAuditTextCreator Get(string id, string title)
        {
            var rm = ConfigReportSection.ResourceManager;

            string pumpID = GetPumpID(id);

            if (string.IsNullOrEmpty(pumpID)) return new DefaultAuditTextCreator("Config", title);

            List<string> categoryList = new List<string>
            {
                "General",
                "SolenoidValve",
                "SystemCheck", 
            };

            // カテゴリ名を含む場合にはそのカテゴリ名を連続させる。
            foreach (var category in categoryList)
            {
                if (_isOnePump && category == "General") { continue; }

                // Resource keys are built as <pumpID>_<category>_Member and
                // <pumpID>_<category>_Name, for example PumpB_SystemCheck_Member.
                var oneCategoryResource = pumpID + "_" + category;
                var member = rm.GetString(oneCategoryResource + "_Member");
                string[] memberIDList = member.Split(',');

                // This is an exact match against the split pieces, so spaces around the commas in
                // a member resource would prevent a match.
                if (memberIDList.Contains(id))
                {
                    // 先頭部分を自装置と合成する
                    var categoryName = rm.GetString(oneCategoryResource + "_Name");
                    // With more than one pump, a non-General category becomes "<pump General name>
                    // - <category name>". With one pump, or for General itself, the category name
                    // stands alone.
                    var mergedCategoryName = _isOnePump || category == "General" ? categoryName : rm.GetString(pumpID + "_General_Name") + " - " + categoryName;

                    return new DefaultWithCategoryCreator(title, mergedCategoryName);
                }
            }

            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
