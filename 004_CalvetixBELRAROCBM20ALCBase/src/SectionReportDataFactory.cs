/*
 * Builds one report section from a method or configuration object. Create hands the section ID to
 * a SectionReportDataCollector, which supplies the value list, the description list and the named
 * empty section. Each value is then turned into a ParameterData by whichever factory the
 * constructor was given and added to the section in the value list's order. The choice of factory
 * is fixed at construction: the first two constructors set a ParameterDataFactory, and the third
 * sets an IParameterSectionFactory.
 */
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    //---------------------
    // 出力情報のセクション生成
    //---------------------
    public class SectionReportDataFactory
    {
        // s メンバー 
        #region メンバー
        private ParameterDataFactory _parameterDataFactory;
        private System.Resources.ResourceManager _resourceReportSection;
        private IReportItemFilter _reportItemFilter;
        private IParameterSectionFactory _parameterSectionFactory;
        #endregion メンバー

        // s コンストラクタ 
        #region コンストラクタ  
        public SectionReportDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            _parameterSectionFactory = null;
            _resourceReportSection = resourceReportSection;
            // With no filter, every item in the section's member list is considered.
            _reportItemFilter = null;
        }

        public SectionReportDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            _parameterDataFactory = parameterDataFactory;
            _parameterSectionFactory = null;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }
        /// <summary>
        /// With this constructor, Create always takes the section-factory branch.
        /// </summary>
        public SectionReportDataFactory(IParameterSectionFactory parameterSectionFactory, System.Resources.ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            _parameterDataFactory = null;
            _parameterSectionFactory = parameterSectionFactory;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }
        #endregion コンストラクタ  
        // e コンストラクタ 

        /// <summary>
        /// 作成
        /// </summary>
        /// <typeparam name="typeData"></typeparam>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodOrConfigData"></param>
        /// <returns></returns>
        public SectionData Create<typeData>(string sectionID, RCPropertiyManager<typeData> propertyManager, typeData methodOrConfigData) where typeData : class, System.ICloneable
        {
            // A new collector is made on each call, bound to this section ID and to the shared
            // resource and filter.
            var sectionCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, _reportItemFilter);
            // SectionReportDataCollectorへ処理メソッドを移行
            var valueEntryCollection = sectionCollector.GetRCValueCollection(propertyManager, methodOrConfigData);
            // SectionReportDataCollectorへ処理メソッドを移行
            var identificationCollection = sectionCollector.GetIdentificationCollection(propertyManager, methodOrConfigData);
            // SectionReportDataCollector へ処理メソッドを移行
            SectionData section = sectionCollector.CreateEmptySection();

            foreach (var oneKeyValue in valueEntryCollection)
            {
                // The section factory takes precedence and receives the current entry together
                // with the full identification and value lists; if both factories are null, no
                // items are added and the section holds only its ID and name.
                if (_parameterSectionFactory != null)
                {
                    ParameterData parameterData = _parameterSectionFactory.Create(oneKeyValue, identificationCollection, valueEntryCollection);
                    section.Add(parameterData);
                }
                else if (_parameterDataFactory != null)
                {
                    // Matching is done by ID, taking the first match; if a value has no
                    // description, oneIdentification is null and is passed on as is.
                    var oneIdentification = identificationCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);
                    ParameterData parameterData = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                    section.Add(parameterData);
                }
            }
            return section;
        }
    }
}
