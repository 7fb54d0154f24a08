/*
 * Reads a section's layout from a ResourceManager and gathers its report items from a method
 * object. Two resource keys are built from the section ID: "<id>_Name" gives the section's display
 * name, and "<id>_Member" gives a comma-separated list of parameter names. Each listed name that
 * passes the optional filter is looked up in the property manager for its value and for its
 * description, giving two lists in the resource's order. SectionReportDataFactory uses all three
 * public methods together to fill one SectionData.
 */
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    //-----------------------------------
    //  メソッドからセッションレポートを作る処理 
    //-----------------------------------
    public class SectionReportDataCollector
    {
        //-------------------------
        //  s メンバー 
        //-------------------------
        private string _sectionID;
        /// <summary>
        /// Holds the "_Name" and "_Member" entries for each section ID, which are looked up with
        /// the current UI culture since no culture is passed.
        /// </summary>
        private System.Resources.ResourceManager _resourceReportSection;
        /// <summary>
        /// May be null, in which case every listed parameter is reported.
        /// </summary>
        private IReportItemFilter _reportItemFilter;
        //-------------------------
        //  e メンバー 
        //-------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="resourceReportSection"></param>
        /// <param name="reportItemFilter"></param>
        public SectionReportDataCollector(string sectionID, System.Resources.ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            _sectionID = sectionID;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }

        /// <summary>
        /// 空の出力用セクションを作る
        /// </summary>
        /// <returns></returns>
        public SectionData CreateEmptySection()
        {
            SectionData section = new SectionData();
            // 設定が記載されているリソースを参考に作る。  
            section.ID = _sectionID;
            // For example, a section ID "Pump" reads the key "Pump_Name".
            var reportSectionName = _sectionID + "_Name";
            var name = _resourceReportSection.GetString(reportSectionName);
            // GetString gives null for a missing key, so a section with no name entry yields no
            // section at all, and the ID set above is dropped.
            if (name == null) return null;
            section.Name = name;
            return section;
        }

        /// <summary>
        ///  出力対応コレクションを取得する
        /// </summary>
        /// <typeparam name="typeMethodData"></typeparam>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> GetRCValueCollection<typeMethodData>(RCPropertiyManager<typeMethodData> propertyManager, typeMethodData methodData) where typeMethodData : class, System.ICloneable
        {
            var parameterNameCollection = GetParameternameCollection();
            var reportValueCollection = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
            foreach (var parameterName in parameterNameCollection)
            {
                // The filter is asked once per name, and a name it rejects produces neither a
                // value nor a description.
                if (_reportItemFilter == null || _reportItemFilter.IsThisShownOnReport(parameterName))
                {
                    Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue pic;
                    propertyManager.GetValue(methodData, parameterName, out pic);
                    // A name the manager cannot resolve leaves pic null and is skipped, so this
                    // list can be shorter than the member list.
                    if (pic != null) reportValueCollection.Add(pic);
                }
            }
            return reportValueCollection;
        }

        /// <summary>
        /// 表示対象で、存在するID一覧を取得する
        /// </summary>
        /// <typeparam name="typeMethodData"></typeparam>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> GetIdentificationCollection<typeMethodData>(RCPropertiyManager<typeMethodData> propertyManager, typeMethodData methodData) where typeMethodData : class, System.ICloneable
        {
            var parameterNameCollection = GetParameternameCollection();
            var idCollection = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
            foreach (var parameterName in parameterNameCollection)
            {
                if (_reportItemFilter == null || _reportItemFilter.IsThisShownOnReport(parameterName))
                {
                    var pic = propertyManager.GetDescription(parameterName);
                    // A parameter that has a value but no description ends up in the value list
                    // only, so the two lists need not line up by position.
                    if (pic != null) idCollection.Add(pic); // 非表示以外を抽出
                }
            }
            return idCollection;
        }

        /// <summary>
        /// 項目の一覧を取得する
        /// </summary>
        /// <returns></returns>
        private List<string> GetParameternameCollection()
        { 
            // 設定が記載されているリソースを参考に作る。             
            string key = _sectionID + "_Member";
            string res = _resourceReportSection.GetString(key);
            if (res == null) return null;

            // Split does no trimming: "A, B" gives "A" and " B", and an empty entry gives a single
            // empty name.
            var splitData = res.Split(',');

            return splitData.ToList();
        }



    }
}
