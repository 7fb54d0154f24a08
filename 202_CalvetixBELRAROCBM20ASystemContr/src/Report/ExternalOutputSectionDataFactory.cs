/*
 * Builds the report section for a method's external-output settings. A SectionReportDataCollector,
 * made from the section ID and the resource manager, supplies the key values and their
 * identifications. Each value becomes one ParameterData through the shared ParameterDataFactory,
 * in the collector's order. The single Event value is instead split into one on/off parameter per
 * event, with the event count taken from SystemControllerProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Report
{
    public class ExternalOutputSectionDataFactory
    {
        #region private field
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private SystemControllerProperty _property;
        #endregion
        #region constructor
        public ExternalOutputSectionDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SystemControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            this._property = property;

        }
        #endregion

        #region public method
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            //ここでRCKVと、名前のリストをつくり、それをもとにデータを構成する。
            //順番もここでかえられるようにする。
            List<IUCKeyValue> rcValueList = collector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<IUCKeyIdentification> identificationList = collector.GetIdentificationCollection<MethodData>(propertyManager, methodData);

            //parameterdataをつくり、
            SectionData resultSection = collector.CreateEmptySection();
            foreach (var oneKeyValue in rcValueList)
            {
                // Pairs the value with the identification that has the same ID; if several match,
                // the first one wins.
                IUCKeyIdentification oneIdentification = identificationList.FirstOrDefault((oneID) => { return oneID.ID == oneKeyValue.ID; });

                #region event以外は共通
                // Every value except Event goes straight through CreateByRCValue as one parameter.
                if (oneKeyValue.ID != "Event")
                {
                    ParameterData newParameter = _parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue);
                    resultSection.Add(newParameter);
                    continue;
                }
                #endregion
                //event（）は4つの値が入っているものを4つの項目にする
                IUCKeyValueInt rcEventData = oneKeyValue as IUCKeyValueInt;

                // The Event integer is read as decimal digits, and event i is on when its digit
                // appears anywhere in the text; for example, 13 with four events turns on events 1
                // and 3 and leaves 2 and 4 off.
                string intRep = rcEventData.Value.ToString();

                int eventCount = _property.GetNumberofEvents();

                // If the event count is zero or less, Event adds no parameters at all.
                for (int i = 1; i <= eventCount; i++)
                {
                    bool isEventOn = intRep.Contains(i.ToString());
                    // The first event keeps the plain ID and later ones get a number suffix,
                    // giving Event, Event2, Event3 and Event4, with names ending " 1" to " 4".
                    string addStr = (i == 1) ? string.Empty : i.ToString();

                    ParameterData tempParam = this._parameterDataFactory.Create(oneIdentification.ID + addStr, oneIdentification.Name + " " + i, oneIdentification, isEventOn);
                    resultSection.Add(tempParam);
                }

            }

            return resultSection;
        }
        #endregion
    }
}
