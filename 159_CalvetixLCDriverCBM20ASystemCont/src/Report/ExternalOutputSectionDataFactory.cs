/*
 * Builds the external output report section from a method's data. A SectionReportDataCollector
 * gathers the section's key values and their identifications, and each value is turned into a
 * ParameterData by the shared factory. The Event value is instead expanded into one on/off flag
 * per event relay. The number of relays is read from the SystemControllerProperty, so the
 * section's length depends on that property.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class ExternalOutputSectionDataFactory
    {
        // ファクトリ
        private ParameterDataFactory _parameterDataFactory;

        private ResourceManager _resourceReportSection;
        private SystemControllerProperty _property;

        public ExternalOutputSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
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
                // The identification is matched to the value by ID, and FirstOrDefault takes the
                // first match if IDs repeat.
                IUCKeyIdentification identification = idCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);

                if (oneKeyValue.ID != "Event")
                {
                    ParameterData paramData = _parameterDataFactory.CreateByRCValue(identification, oneKeyValue);
                    sectionData.Add(paramData);
                }
                else
                {
                    // The Event integer is treated as text, and a relay counts as on when its
                    // number appears anywhere in that text. For example, 13 gives relays 1 and 3
                    // on and relays 2 and 4 off.
                    string eventString = (oneKeyValue as IUCKeyValueInt).Value.ToString();
                    // イベントリレー１～４ まで出力する

                    int numberOfEvents = _property.GetNumberofEvents();
                    for(int i = 1; i <= numberOfEvents; i++)
                    {
                        bool isOn = eventString.Contains(i.ToString());

                        // The first relay keeps the bare ID and later relays get their number
                        // appended. With the ID Event the flags are Event, Event2, Event3 and so
                        // on, while every display name carries the number, as in "Event 1".
                        string eventNumberText = i == 1 ? string.Empty : i.ToString();

                        ParameterData eventFlag = _parameterDataFactory.Create(identification.ID + eventNumberText,  identification.Name + " " + i.ToString(), identification, isOn);
                        sectionData.Add(eventFlag);
                    }
                }


            }

            return sectionData;
        }
    }
}
