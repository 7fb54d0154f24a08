/*
 * Reads the layout of one report section from a ResourceManager and gathers that section's values
 * and descriptions. The section ID serves as a key prefix: "<id>_Name" gives the display name, and
 * "<id>_Member" gives a comma-separated list of parameter names. GetRCValueCollection and
 * GetIdentificationCollection walk that list in order, skip names the optional filter rejects, and
 * ask the UCPropertiyManager for each value or description, dropping nulls. CreateEmptySection
 * supplies the named but empty SectionData that SectionReportDataFactory then fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// W97上のDataPanelタブの情報を保持するSectionDataの構造体の生成に必要な情報の取得処理を担当するクラスです。
    /// つまり、KeyValueをSectionDataに変換する際のValue要素の作成と、SectionDataの基本情報の生成を担当しています。
    /// <para>
    /// パラメータ値を含む値（valueオブジェクト）の取得は
    /// protected的ポジションなので、usingしているクラスから直接参照できませんが、
    /// 外側のクラスが<see cref="UCPropertiyManager"/>などからKeyValue（set/getmethodで使うデータオブジェクト群）を引き出して、
    /// そのオブジェクトを本クラスに渡すため、実質的にアクセスできていることと等しくなります。
    /// </para>
    /// </summary>
    public class SectionReportDataCollector
    {
        /// <summary>
        /// Prefix for both resource keys; for example, "Pump" reads "Pump_Name" and "Pump_Member".
        /// </summary>
        private string _sectionID;
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// May be null, in which case every listed parameter is included.
        /// </summary>
        private IReportItemFilter _reportItemFilter;

        public SectionReportDataCollector(string sectionID, ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            _sectionID = sectionID;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }

        /// <summary>
        /// SectionDataの基本情報（IDとName）を作成します。
        /// </summary>
        /// <returns>SectionDataの基本情報（IDとName）</returns>
        public SectionData CreateEmptySection()
        {
            SectionData section = new SectionData();
            section.ID = _sectionID; // ユーザーには利用されない値。
            // sectionの選択肢の値を決定する
            string nameKeyStringInRM = _sectionID + "_Name";
            // When the name entry yields null, the method returns null, so callers get no section
            // at all rather than one without a name.
            string nameInRM = _resourceReportSection.GetString(nameKeyStringInRM);
            if (nameInRM == null)
            {
                //at resource manager , resource is not found.
                return null;
            }
            section.Name = nameInRM;
            return section;
        }

        /// <summary>
        /// Section（タブ）内のパラメータ
        /// （ファイル上のセクション定義に対応する要素）
        /// の設定値と説明の組が格納されている
        /// 「KeyValueオブジェクト」のリストを返します。
        /// </summary>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public List<IUCKeyValue> GetRCValueCollection<typeMethodData>(UCPropertiyManager<typeMethodData> propertyManager, typeMethodData methodData)
            where typeMethodData : class, ICloneable
        {
            //parameterNameCollectionの作成にResourceManagerが必要になるため、クラス内で引き取る。
            List<string> parameterNameCollection = GetParameternameCollection();
            List<IUCKeyValue> returnRCValueCollection = new List<IUCKeyValue>();

            foreach (string parameterName in parameterNameCollection)
            {
                // A null filter admits every name. Otherwise IsThisShownOnReport decides per name,
                // and the description list applies the same test.
                if (_reportItemFilter == null || _reportItemFilter.IsThisShownOnReport(parameterName))
                {
                    IUCKeyValue oneKeyValue;
                    propertyManager.GetValue(methodData, parameterName, out oneKeyValue);
                    // Names for which the manager gives no value are dropped. This list can
                    // therefore be shorter than the member list, and its indices need not line up
                    // with the description list, so consumers match entries by ID.
                    if (oneKeyValue != null)
                    {
                        returnRCValueCollection.Add(oneKeyValue);
                    }
                }
            }
            return returnRCValueCollection;
        }

        /// <summary>
        /// Section（タブ）内のパラメータ（ファイル上のセクション定義に対応する要素）の
        /// 説明の組が格納されている「KeyIdentificationクラスを実装したオブジェクトクラス」の
        /// リストを返します。
        /// </summary>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public List<IUCKeyIdentification> GetIdentificationCollection<typeMethodData>(UCPropertiyManager<typeMethodData> propertyManager, typeMethodData methodData)
            where typeMethodData : class, ICloneable
        {
            //parameterNameCollectionの作成にResourceManagerが必要になるため、クラス内で引き取る。
            List<string> parameterNameCollection= GetParameternameCollection();

            List<IUCKeyIdentification> returnCalcIdentificationCollection = new List<IUCKeyIdentification>();


            foreach (string parameterName in parameterNameCollection)
            {
                if (_reportItemFilter == null || _reportItemFilter.IsThisShownOnReport(parameterName))
                {
                    IUCKeyIdentification identification = propertyManager.GetDescription(parameterName);
                    // Names without a description are skipped in the same way, independently of
                    // the value list.
                    if (identification != null)
                    {
                        returnCalcIdentificationCollection.Add(identification);
                    }
                }
            }
            return returnCalcIdentificationCollection;
        }
        /// <summary>
        /// パラメータの定義一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private List<string> GetParameternameCollection()
        {
            // Looks up "<id>_Member" and splits it on commas without trimming. For example, "Flow,
            // Pressure,," yields "Flow", " Pressure", "" and "", and each piece is then used
            // verbatim as a parameter name.
            string parameternameCollectionKeyString = _sectionID + "_Member";
            string parameternameCollectionString = _resourceReportSection.GetString(parameternameCollectionKeyString);

            if (parameternameCollectionString == null)
            {
                //at resource manager , resource is not found.
                return null;
            }
            //parameterCollectionを,で分けてListにぶちこむ
            return parameternameCollectionString.Split(',').ToList();
        }

    }
}
