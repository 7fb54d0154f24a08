/*
 * Builds the report section for a method's warm-up settings, using the same collector steps as the
 * external-output factory. WarmUpWaitTime passes through CreateByRCValue unchanged. Every other
 * value is kept only when its ID is a key in the warm-up resource dictionary from
 * SystemControllerProperty and it holds a double. The dictionary's value for that ID is passed to
 * the parameter factory with the flow value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Report
{
    public class WarmUpSectionDataFactory
    {
        #region private field
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private SystemControllerProperty _property;
        #endregion
        #region constructor
        public WarmUpSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            this._property = property;

        }
        #endregion

        #region public method
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            //ここで、warmupの対象は指定されたものだけ、csv上のwarmupParamは追加されたものだけとする。

            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            //ここでRCKVと、名前のリストをつくり、それをもとにデータを構成する。
            //順番もここでかえられるようにする。
            List<IUCKeyValue> rcValueList = collector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<IUCKeyIdentification> identificationList = collector.GetIdentificationCollection<MethodData>(propertyManager, methodData);

            //parameterdataをつくり、
            SectionData resultSection = collector.CreateEmptySection();
            foreach (var oneKeyValue in rcValueList)
            {
                // Pairs the value with the first identification that has the same ID.
                IUCKeyIdentification oneIdentification = identificationList.FirstOrDefault((oneID) => { return oneID.ID == oneKeyValue.ID; });

                // Values with no matching identification are skipped, so the steps below never
                // read a null identification.
                if (oneIdentification == null)
                    continue;


                #region warmupWaitTimeと、全項目共通
                if (oneKeyValue.ID == "WarmUpWaitTime")
                {
                    ParameterData newParameter = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                    resultSection.Add(newParameter);
                    continue;
                }
                #endregion
                //initial時にしか入力できないので、初期化時にある項目のみが表示されるようにする。
                Dictionary<string, string> warmupFlowResourceDict = this._property.GetWarmupResourceDictionary();
                string resourceIDInMethod;
                if (!warmupFlowResourceDict.TryGetValue(oneIdentification.ID, out resourceIDInMethod))
                    continue;

                // A listed ID whose value is not a double is skipped silently.
                IUCKeyValueDouble rcWarmUpFlowData = oneKeyValue as IUCKeyValueDouble;
                if (rcWarmUpFlowData == null)
                    continue;

                // The dictionary value takes the second argument of Create, where the
                // external-output factory passes a display name.
                ParameterData tempParam = this._parameterDataFactory.Create(oneIdentification.ID, resourceIDInMethod, oneIdentification, rcWarmUpFlowData.Value);
                resultSection.Add(tempParam);

            }

            return resultSection;
        }
        #endregion
    }
}
