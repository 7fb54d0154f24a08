/*
 * Assembles one SectionData for a report section. Create makes a SectionReportDataCollector for
 * the section ID, collects the filtered values and descriptions, and takes the empty named
 * section. It then turns each value into a ParameterData and adds it. Which object builds each
 * ParameterData depends on the constructor used: an IParameterSectionFactory when one was given,
 * otherwise a ParameterDataFactory that receives the description with the same ID. In the
 * ParameterDataFactory case, the name can be replaced from a second ResourceManager. An instance
 * holds only its configuration, so the same factory can build several sections.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// Section（タブ）を生成する（W97 DataPanelのタブを作成するような）方式の
    /// 基本クラスを定義します。
    /// </summary>
    public class SectionReportDataFactory
    {
        /// <summary>
        /// ParameterDataFactory or ParameterSectionFactoryを使い分けるための変数です。
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// Source of the "_Name" and "_Member" entries, passed to each collector.
        /// </summary>
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// Maps a parameter ID to a display name. Only the four-argument constructor sets it; while
        /// it is null, the names produced by ParameterDataFactory are kept.
        /// </summary>
        private ResourceManager _resourceParameterName;
        /// <summary>
        /// Passed to each collector; null lets every parameter through.
        /// </summary>
        private IReportItemFilter _reportItemFilter;
        /// <summary>
        /// Create checks this before _parameterDataFactory, so when it is set it decides how every
        /// ParameterData is built.
        /// </summary>
        private IParameterSectionFactory _parameterSectionFactory;


        /// <summary>
        /// EX400版のコンストラクタです。ConfigParameterFactoryが渡されます。
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        public SectionReportDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            // Left null so that Create takes the ParameterDataFactory path.
            _parameterSectionFactory = null;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = null;
        }

        /// <summary>
        /// EX400版のコンストラクタです。ConfigParameterFactoryとPanelVisibleIdCollectionが渡されます。
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        /// <param name="reportItemFilter"></param>
        public SectionReportDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            _parameterDataFactory = parameterDataFactory;
            _parameterSectionFactory = null;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }

        /// <summary>
        /// EX400版のコンストラクタです。ConfigParameterFactory、ResourceManager（パラメータの表示名）、PanelVisibleIdCollectionが渡されます。
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        /// <param name="resourceParameterName"></param>
        /// <param name="reportItemFilter"></param>
        public SectionReportDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, ResourceManager resourceParameterName, IReportItemFilter reportItemFilter)
        {
            _parameterDataFactory = parameterDataFactory;
            _parameterSectionFactory = null;
            _resourceReportSection = resourceReportSection;
            _resourceParameterName = resourceParameterName;
            _reportItemFilter = reportItemFilter;
        }


        /// <summary>
        /// EX400版のコンストラクタです。PVid2000 ParameterSectionFactoryが渡されます。
        /// </summary>
        /// <param name="parameterSectionFactory"></param>
        /// <param name="resourceReportSection"></param>
        /// <param name="reportItemFilter"></param>
        public SectionReportDataFactory(IParameterSectionFactory parameterSectionFactory, ResourceManager resourceReportSection, IReportItemFilter reportItemFilter)
        {
            // Cleared so that only the section factory is in play for this instance.
            _parameterDataFactory = null;
            _parameterSectionFactory = parameterSectionFactory;
            _resourceReportSection = resourceReportSection;
            _reportItemFilter = reportItemFilter;
        }

        /// <summary>
        /// セクションデータを生成します。引数には
        /// セクションID(=メソッドフォルダのセクション定義SectionMember.txtで定義されたセクションのID)
        /// KeyValue生成に必要なProperyManager
        /// アノテーションを含むセクションデータを作成するために必要なConfigデータを渡します。
        /// </summary>
        /// <typeparam name="typeData"></typeparam>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodOrConfigData"></param>
        /// <returns></returns>
        public SectionData Create<typeData>(string sectionID, UCPropertiyManager<typeData> propertyManager, typeData methodOrConfigData)
                                            where typeData : class, ICloneable
        {
            // A new collector is made on each call because a collector is tied to a single section
            // ID.
            SectionReportDataCollector _sectionReportDataCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, _reportItemFilter);

            // 値の集合（KeyValue）, セクションID, ResourceManagerを渡し、
            // それ以外のObject Collectionを作成する。
            List<IUCKeyValue> returnRCValueCollection = _sectionReportDataCollector.GetRCValueCollection<typeData>(propertyManager, methodOrConfigData);
            // CalculationValueCollectionとビューによるリソースから、
            //それ以外のCalculationIDentificationCollectionを作成する。
            List<IUCKeyIdentification> returnCalcIdentificationCollection = _sectionReportDataCollector.GetIdentificationCollection<typeData>(propertyManager, methodOrConfigData);

            SectionData returnSectionData = _sectionReportDataCollector.CreateEmptySection();
            


            // Values are processed in the collector's list order. If neither factory is set, which
            // is only possible by passing null, the loop adds nothing and the section comes back
            // without parameters.
            foreach (IUCKeyValue oneKeyValue in returnRCValueCollection)
            {
                // The section factory receives the whole value and description lists along with
                // the current value, so it also sees the other parameters of the section.
                if (_parameterSectionFactory != null)
                {
                    ParameterData oneParameterData = _parameterSectionFactory.Create(oneKeyValue, returnCalcIdentificationCollection, returnRCValueCollection);
                    returnSectionData.Add(oneParameterData);
                }
                else if (_parameterDataFactory != null)
                {
                    //oneCalcIDentificationを値が入ったoneKeyValueと同じIDの中から選ぶ
                    IUCKeyIdentification oneIdentification
                        = returnCalcIdentificationCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);

                    // ParameterDataを作成して、返却用オブジェクトに格納します。
                    ParameterData oneParameterData = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                    // The description above is found by matching ID, because the value and
                    // description lists are filtered separately. For example, value "Flow" pairs
                    // with the description whose ID is "Flow", wherever it sits in its list. The
                    // resource display name for that ID replaces the factory's name only when it
                    // is a non-empty string.
                    if (_resourceParameterName != null)
                    {
                        string paramName = _resourceParameterName.GetString(oneIdentification.ID);
                        if (!string.IsNullOrEmpty(paramName))
                        {
                            oneParameterData.Name = paramName;
                        }
                    }
                    returnSectionData.Add(oneParameterData);
                }
            }

            return returnSectionData;
        }
    }
}
