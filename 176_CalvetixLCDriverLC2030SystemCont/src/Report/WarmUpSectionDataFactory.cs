/*
 * Builds the warm-up report section from a method's settings. A SectionReportDataCollector
 * supplies the stored values and their identifications, and each value is paired with the
 * identification of the same ID. A ParameterDataFactory turns the pair into a report parameter,
 * appended in value order. Values without a matching identification, and values not covered by the
 * rules below, are left out of the section.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    public class WarmUpSectionDataFactory
    {
        public WarmUpSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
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
                if (oneIdentification != null)
                {


                    // WarmUpWaitTime is the one item rendered from its stored value through the
                    // factory's RC-value path.
                    if (oneKeyValue.ID == "WarmUpWaitTime")
                    {
                        ParameterData parameter = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                        reportSection.Add(parameter);
                    }
                    else
                    {
                        string resourceString;
                        // Every other item needs an entry in the property's warm-up resource
                        // dictionary, and that entry's string becomes the parameter's name. The
                        // dictionary is fetched again for each value.
                        if (this._property.GetWarmupResourceDictionary().TryGetValue(oneIdentification.ID, out resourceString))
                        {
                            var oneDouble = oneKeyValue as IUCKeyValueDouble;

                            // Only double values are added. An item that has a dictionary entry
                            // but a value that is not a double is dropped without notice.
                            if (oneDouble != null)
                            {

                                ParameterData parameter = _parameterDataFactory.Create(oneIdentification.ID, resourceString, oneIdentification, oneDouble.Value);
                                reportSection.Add(parameter);
                            }
                        }
                    }
                    
                }
            
            }
            return reportSection;
        }
    }
}
