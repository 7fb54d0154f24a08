/*
 * Builds a one-table, one-row report section for either a degassing unit or a solenoid valve. It
 * picks which one from the ID of the first identification entry that the collector returns for the
 * section. The row always starts with a model parameter. It then holds either a single mode or
 * position parameter, or, when the table format is TableValveWithRinsePump, a mode parameter and a
 * rinsing-pump On/Off parameter parsed from the first value's string. Model names and the
 * solenoid-valve table format come from SubControllerProperty, and captions come from
 * MethodReportStrings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Report
{
    /// <summary>
    /// Datafactry for Degassing unit and solenoid valve.
    /// </summary>
    public class SV_DGU_DataFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private SubControllerProperty _property;
        /// <param name="parameterDataFactory">ParameterDataFactory</param>
        /// <param name="resourceReportSection">ConfigReportSection.ResourceManager</param>
        public SV_DGU_DataFactory(ParameterDataFactory parameterDataFactory,ResourceManager resourceReportSection, SubControllerProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }
        /// <summary>
        /// Create SV/DGU Section.
        /// </summary>
        /// <param name="sectionID">SectionID（DGU or SV）</param>
        /// <param name="propertyManager">propertyManager</param>
        /// <param name="methodData">MethodData</param>
        /// <returns>SectionData</returns>
        public SectionData Create(string sectionID,RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
            //Data about rc propertyes of section.
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection<MethodData>(propertyManager, methodData);
            //Create Section.
            SectionData section = collector.CreateEmptySection();

            TableData table = new TableData();
            // The single table reuses the section's ID and name.
            table.ID = section.ID;
            table.Name = section.Name;
            section.Add(table);

            //Row of parameters.
            RowData paramRow = new RowData();
            paramRow.RowIndex = 0;
            table.Add(paramRow);

            ResourceManager rm = MethodReportStrings.ResourceManager;
            //Model value.
            ParameterData paramModel = new ParameterData();
            paramModel.ID = "Model";
            // The model parameter is added now, and its name and value are filled in once the
            // device kind is known.
            paramRow.Add(paramModel);
            //Get first property from value dictionary and id dictionary.
            IUCKeyValue onevalue = rcValueCollection.FirstOrDefault();
            IUCKeyIdentification oneid = rcIdCollection.FirstOrDefault();
            // When both lists are empty, null is returned and the section built so far is dropped.
            if ((onevalue == null) && (oneid == null))
            {
                return null;
            }
            // An identification ID of "DegassingUnitMode" means a degassing unit; any other ID is
            // treated as a solenoid valve.
            bool isDGUmodel = oneid.ID == "DegassingUnitMode";
            string model = isDGUmodel ? _property.GetDegassingUnitModelName() : _property.GetSolenoidValveModelName();
            // The suffix forms the resource key "DGUType" or "ValveType" for the model caption.
            string dataIDSuffix = (isDGUmodel == true) ? "DGU" : "Valve";
            
            paramModel.Name = rm.GetString(dataIDSuffix + "Type");
            paramModel.Value = model;

            //Table
            string tableName = (isDGUmodel == true) ? rm.GetString("DegassingUnit") : rm.GetString("SolenoidValve");//Table name is Degassing Unit or Soleniod Valve.
            // The degassing unit gets a fixed position-style format with a state title, while the
            // solenoid valve's format is chosen by SubControllerProperty from the table name.
            IReportTableFormat tableFormat = (isDGUmodel == true)
                                                 ? new TableValvePosition(tableName, rm.GetString("DegassingUnit_StateTitle"))
                                                 : _property.GetSVTableFormat(tableName);
            table.SetTabelFormat(tableFormat);

            //Contained in solotion valve section?
            if (tableFormat is TableValveWithRinsePump)
            {
                IUCKeyValueString rcValueString = onevalue as IUCKeyValueString;
                // A missing value gives an empty string, which the steps below treat as no
                // parenthesis and pump off.
                string valueString = (onevalue == null) ? string.Empty : rcValueString.Value;
                // The index points one past the first "(", so it stays 0 when there is none; for
                // example, "B(On)" gives 2.
                int index = valueString.IndexOf("(") + 1;
                // When a parenthesis is present, only the first character is kept as the mode, so
                // "B(On)" gives "B"; otherwise the whole string is used.
                string mode = (0 < index) ? valueString.Substring(0, 1) : valueString;
                ParameterData paramMode = _parameterDataFactory.CreateByPrimitive(oneid, mode);
                paramMode.Name = (isDGUmodel == true) ? MethodReportStrings.Parameter_Mode : MethodReportStrings.Parameter_Position;
                paramRow.Add(paramMode);
                // The pump counts as on only when the two characters after "(" read "On": "B(On)"
                // gives true, "B(Off)" reads "Of" and gives false, and no parenthesis gives false.
                bool pumpOn = (0 < index) && (0 < valueString.Length) && (valueString.Substring(index, 2) == "On");
                string switchName = (pumpOn == true) ? NamedValues.RinsingPump_On : NamedValues.RinsingPump_Off;
                ParameterData paramPump = new ParameterData("RinsingPump",switchName,rm);
                paramRow.Add(paramPump);
                // The rinse-pump case returns here, so its row never gets the generic position
                // parameter below.
                return section;
            }
            //for DGU
            ParameterData paramPosition = _parameterDataFactory.CreateByRCValue(oneid, onevalue);
            // The caption reads Mode for a degassing unit and Position for a solenoid valve.
            paramPosition.Name = (isDGUmodel == true) ? MethodReportStrings.Parameter_Mode : MethodReportStrings.Parameter_Position;
            paramRow.Add(paramPosition);
            return section;
        }
    }
}
