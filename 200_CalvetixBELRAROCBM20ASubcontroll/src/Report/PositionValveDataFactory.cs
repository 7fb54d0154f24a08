/*
 * Builds a report section with one table per rotary valve, lettered A to D, and each table holds a
 * single row with the valve's model name and its position. Both public Create overloads do the
 * same work for MethodData and MethodDataB. Each builds a SectionReportDataCollector for the
 * section ID, takes the RC value and identification lists from the property manager, and hands
 * them to CreateByRCIdValue. That shared builder finds the "Valve{letter}_Position" entry in both
 * lists and lets ParameterDataFactory turn it into a parameter. It asks SubControllerProperty for
 * model names and installed state, and takes its captions from the MethodReportStrings and
 * ConfigReportSection resources.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Report
{
    public class PositionValveDataFactory
    {
        /// <summary>
        /// Turns an RC identification and value pair into a report parameter for each valve's
        /// position.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// Passed to every SectionReportDataCollector built in Create, where it resolves
        /// section-level names.
        /// </summary>
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// Queried once per valve letter for the rotary valve's model name and whether it is
        /// installed.
        /// </summary>
        private SubControllerProperty _property;
        /// <param name="parameterDataFactory">ParameterDataFactory</param>
        /// <param name="resourceReportSection">ConfigReportSection.ResourceManager</param>
        public PositionValveDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, SubControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }
        /// <summary>
        /// Create position valve Section.
        /// </summary>
        /// <param name="collector">SectionReportDataCollector</param>
        /// <param name="rcIdCollection">List of IRCKeyIdentification.</param>
        /// <param name="rcValueCollection">List of IRCKeyValue</param>
        /// <returns>SectionData</returns>
        private SectionData CreateByRCIdValue(SectionReportDataCollector collector, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            //Create Section.
            SectionData section = collector.CreateEmptySection();
            // Each letter drives the RC ID ("ValveA_Position"), the table ID suffix and the
            // resource keys, so a new valve needs a new letter and matching resource entries.
            List<string> valveIDList = new List<string>();
            valveIDList.Add("A");
            valveIDList.Add("B");
            valveIDList.Add("C");
            valveIDList.Add("D");
            foreach (string valveID in valveIDList)
            {
                string rcID = "Valve" + valveID + "_Position";
                ResourceManager rm = MethodReportStrings.ResourceManager;
                ResourceManager rmSection = ConfigReportSection.ResourceManager;
                TableData table = new TableData();
                // Appending the letter keeps the four table IDs distinct within one section; for
                // example, a section ID of S gives SA, SB, SC and SD.
                table.ID = section.ID + valveID;
                table.Name = rmSection.GetString("Valve" + valveID + "_Name");
                // The position caption is looked up in MethodReportStrings using the RC ID itself
                // as the key.
                IReportTableFormat tableFormat = new TableValvePosition(rm.GetString(rcID));
                table.SetTabelFormat(tableFormat);
                section.Add(table);

                //Row of parameters.
                RowData paramRow = new RowData();
                // Each valve table has only this one row, at index 0.
                paramRow.RowIndex = 0; ;
                table.Add(paramRow);
                //Model value.
                ParameterData paramModel = new ParameterData();
                paramModel.ID = "Model";
                paramModel.Name = MethodReportStrings.ValveType;
                // The model is filled in even for valves that are not installed.
                paramModel.Value = _property.GetRotaryValveModelName(valveID);
                paramRow.Add(paramModel);
                //Get first property from value dictionary and id dictionary.
                IUCKeyValue onevalue = rcValueCollection.FirstOrDefault(onevalue1 => onevalue1.ID == rcID);
                IUCKeyValueInt valueInt = onevalue as IUCKeyValueInt;
                IUCKeyIdentification oneid = rcIdCollection.FirstOrDefault(onevalue1 => onevalue1.ID == rcID);
                // Only when both lookups miss is null returned, and tables already added for
                // earlier letters are discarded; for example, if ValveC_Position is in neither
                // list, the caller gets null rather than a section holding A and B.
                if ((valueInt == null) && (oneid == null))
                {
                    return null;
                }
                //Position value.
                ParameterData paramPosition = _parameterDataFactory.CreateByRCValue(oneid, valueInt);
                paramPosition.Name = MethodReportStrings.Parameter_Position;
                // A valve that is not installed keeps its row, but its position value is replaced
                // with "-" after the factory has set it.
                if (_property.IsRotaryValveinstalled(valveID) == false)
                {
                    paramPosition.Value = "-";
                }
                paramRow.Add(paramPosition);
            }
            // The section is returned only after all four letters have added their tables.
            return section;
        }
        /// <summary>
        /// Create position valve Section.
        /// </summary>
        /// <param name="sectionID">SectionID（Valve or Pump）</param>
        /// <param name="propertyManager">propertyManager</param>
        /// <param name="methodData">MethodDataB</param>
        /// <returns>SectionData</returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodDataB> propertyManager, MethodDataB methodData)
        {
            // One collector per call ties the section ID to the section resource manager, and it
            // supplies both the RC lists and the empty section.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
            //Data about rc propertyes of section.
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection<MethodDataB>(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection<MethodDataB>(propertyManager, methodData);
            return CreateByRCIdValue(collector, rcIdCollection, rcValueCollection);
        }
        /// <summary>
        /// Create position valve Section.
        /// </summary>
        /// <param name="sectionID">SectionID（Valve or Pump）</param>
        /// <param name="propertyManager">propertyManager</param>
        /// <param name="methodData">MethodData</param>
        /// <returns>SectionData</returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // Same steps as the MethodDataB overload; only the generic data type differs.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
            //Data about rc propertyes of section.
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection<MethodData>(propertyManager, methodData);
            return CreateByRCIdValue(collector, rcIdCollection, rcValueCollection);
        }
    }
}
