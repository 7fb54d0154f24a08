/*
 * Builds the warm-up report section. A SectionReportDataCollector supplies the section's key
 * values and identifications, and each value whose identification is found becomes a
 * ParameterData. WarmUpWaitTime goes through the factory's normal key-value conversion. Any other
 * ID is kept only if the property's warm-up resource dictionary has a display name for it and its
 * value is a double, which is then added under that name.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class WarmUpSectionDataFactory
    {
        // ファクトリ
        private ParameterDataFactory _parameterDataFactory;

        private ResourceManager _resourceReportSection;
        private SystemControllerProperty _property;

        public WarmUpSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        // 指定されたセクションを作成する
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> idCollection = collector.GetIdentificationCollection<MethodData>(propertyManager, methodData);

            SectionData sectionData = collector.CreateEmptySection();
            foreach (var oneKeyValue in rcValueCollection)
            {
                IUCKeyIdentification identification = idCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);

                // A value with no matching identification is dropped, so nothing is added for it.
                if (identification != null)
                {
                    string itemName;
                    // WarmUpWaitTime is checked first, so it is kept even if the dictionary has no
                    // entry for it.
                    if (oneKeyValue.ID == "WarmUpWaitTime")
                    {
                        ParameterData paramData = _parameterDataFactory.CreateByRCValue(identification, oneKeyValue);
                        sectionData.Add(paramData);
                    }
                    else if (_property.GetWarmupResourceDictionary().TryGetValue(identification.ID, out itemName))
                    {
                        var value = oneKeyValue as IUCKeyValueDouble;
                        // A non-double value for a listed ID is skipped, and no placeholder entry
                        // is added.
                        if (value != null)
                        {
                            ParameterData paramData = _parameterDataFactory.Create(identification.ID, itemName, identification, value.Value);
                            sectionData.Add(paramData);
                        }
                    }
                }
            }

            return sectionData;
        }
    }
}
