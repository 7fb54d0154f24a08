/*
 * Builds the rotary valve report section. An empty section comes from a collector for the given
 * section ID. A hand-made valve-type parameter is added first. A valve-position parameter follows
 * only when the method data yields both a value and an identification with that ID. The parameter
 * factory, report resource manager and oven property given to the constructor are reused on each
 * Create call.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Oven.Report
{
    public class RotaryValveDataFactory
    {
        ParameterDataFactory _parameterDataFactory;
        System.Resources.ResourceManager _resourceReportSection;
        OvenProperty _property;

        public RotaryValveDataFactory(
            ParameterDataFactory parameterDataFactory, 
            System.Resources.ResourceManager resourceReportSection,
            OvenProperty property )
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }


        public SectionData Create(
            string sectionID, 
            UCPropertiyManager<MethodData> propertyManager, 
            MethodData methodData )
        {
            // The collector gets no report item filter (null); the value and identification lists
            // below are both taken from it.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, (IReportItemFilter)null);


            List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> values = collector.GetRCValueCollection(
                propertyManager,
                methodData);


            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> identifications = collector.GetIdentificationCollection(
                propertyManager,
                methodData);


            SectionData keyvalueSection = collector.CreateEmptySection();

            //ValveTypeは機能レイヤにRCがないので自前で作るしかない
            ParameterData paramValveType = new ParameterData();
            paramValveType.ID = "ValveType";
            paramValveType.Name = Resources.MethodReportStrings.ValveType;
            // The valve type's value is read from the oven property's model name, not from the
            // collected values.
            paramValveType.Value = this._property.GetValveModelName();
            keyvalueSection.Add(paramValveType);


            string rcID = "ValvePosition";

            // The match must also be a string key-value: an entry with ID "ValvePosition" of
            // another type becomes null through the as-cast and is skipped like a missing one.
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString value
                = values.FirstOrDefault(onevalue => { return onevalue.ID == rcID; }) as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;

            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification identification
                = identifications.FirstOrDefault(onevalue => { return onevalue.ID == rcID; });


            // If either lookup fails, the section still holds the valve-type entry, so it is never
            // returned empty.
            if (value != null && identification != null)
            {
                ParameterData paramValvePosition
                    = this._parameterDataFactory.CreateByRCValue(identification, value);

                keyvalueSection.Add(paramValvePosition);
            }



            return keyvalueSection;
        }

    }
}
