/*
 * Builds the external-output report section from a method's settings. A SectionReportDataCollector
 * supplies the section's stored values and their identifications. Each value is paired with the
 * first identification that has the same ID. A ParameterDataFactory then turns the pair into
 * report parameters, appended in the order the values arrive. Ordinary values become one parameter
 * each, while the Event value is spread into four checkbox parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    public class ExternalOutputSectionDataFactory
    {
        public ExternalOutputSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private SystemControllerProperty _property;
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            List<IUCKeyValue> rcValues = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> identications = collector.GetIdentificationCollection(propertyManager, methodData);

            SectionData reportSection = collector.CreateEmptySection();

            foreach (IUCKeyValue oneKeyValue in rcValues)
            {
                IUCKeyIdentification oneIdentification = identications.FirstOrDefault(delegate(IUCKeyIdentification oneID) { return (oneID.ID == oneKeyValue.ID); });

                if (oneKeyValue.ID != "Event")
                {
                    ParameterData parameter = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                    reportSection.Add(parameter);
                }
                else
                {
                    // The Event integer is read as its decimal digits. A value of 13 gives "13",
                    // so events 1 and 3 are checked and events 2 and 4 are not.
                    string eventString = (oneKeyValue as IUCKeyValueInt).Value.ToString();

                    //Eventは4個出す。
                    for (int i = 1; i <= 4; i++)
                    {
                        bool isChecked = eventString.Contains(i.ToString());
                        // The first entry keeps the bare identification ID, so the IDs run Event,
                        // Event2, Event3, Event4. The display names carry the number on every
                        // entry, from Name 1 to Name 4.
                        string subID = i == 1 ? string.Empty : i.ToString();
                        string name = oneIdentification.Name + " " + i.ToString();

                        ParameterData parameter = _parameterDataFactory.Create(oneIdentification.ID + subID,name , oneIdentification, isChecked);
                        reportSection.Add(parameter);
                    }                    
                }

                
            }

            return reportSection;

        }
    }
}
