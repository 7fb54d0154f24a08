/*
 * Builds a report section describing the oven's two rotary valves, L and R. Create reads the
 * method's key-value entries and identifications once through a SectionReportDataCollector. For
 * each valve it then adds a table holding one row. That row carries the valve model taken from the
 * OvenProperty and, when a matching entry exists, a position parameter made by the injected
 * ParameterDataFactory. The constructor's dependencies are shared by every Create call, and the
 * tables are added in L, R order.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CBM20A.Oven;

namespace Calvetix.LCDriver.CBM20A.Oven.Report
{
    //@Factory
    //@Holder
    public class RotaryValveDataFactory
    {
        /// <summary>
        /// Turns a matched identification and key-value pair into a report parameter, receiving
        /// null for whichever of the two was not found.
        /// </summary>
        Calvetix.LCDriver.LCBase.ParameterDataFactory _parameterDataFactory;
        System.Resources.ResourceManager _resourceReportSection;
        OvenProperty _property;

        public RotaryValveDataFactory(
            Calvetix.LCDriver.LCBase.ParameterDataFactory parameterDataFactory
            , System.Resources.ResourceManager resourceReportSection
            , OvenProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        //@Create
        public Calvetix.LCDriver.DataHelper.SectionData Create(
            string sectionID
            , UCPropertiyManager<MethodData> propertyManager
            , Calvetix.LCDriver.CBM20A.Oven.MethodData methodData)
        {
            // Both collections are gathered once here and then searched by ID for each valve
            // below.
            SectionReportDataCollector srdc = new SectionReportDataCollector(sectionID, _resourceReportSection, (IReportItemFilter)null);
            List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> ucValueCollection = srdc.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> identifications = srdc.GetIdentificationCollection<MethodData>(propertyManager, methodData);

            Calvetix.LCDriver.DataHelper.SectionData sectionData = srdc.CreateEmptySection();

            System.Resources.ResourceManager resource = Calvetix.LCDriver.CBM20A.Oven.Resources.MethodReportStrings.ResourceManager;

            // Valve suffixes: "L" yields table ID "ValveL", resource key "Table_ValveL" and
            // position key "ValveL_Position".
            List<string> id = new List<string>();
            id.Add("L");
            id.Add("R");

            foreach (string IdNo in id)
            {
                //@Table
                Calvetix.LCDriver.DataHelper.TableData rotaryValveData = new Calvetix.LCDriver.DataHelper.TableData();
                string tableID = "Valve" + IdNo;
                rotaryValveData.ID = tableID;
                rotaryValveData.Name = resource.GetString("Table_" + tableID);

                // Table format and model name come from the oven properties per valve suffix, not
                // from the method data.
                Calvetix.LCDriver.DataHelper.IReportTableFormat tableFormat = _property.GetValveReportTableFormat(IdNo);
                rotaryValveData.SetTabelFormat(tableFormat);

                sectionData.Add(rotaryValveData);

                //@Row
                Calvetix.LCDriver.DataHelper.RowData rowRotaryValve = new Calvetix.LCDriver.DataHelper.RowData();
                // Each valve table holds a single row at index 0.
                rowRotaryValve.RowIndex = 0;
                rotaryValveData.Add(rowRotaryValve);

                //@Model
                Calvetix.LCDriver.DataHelper.ParameterData paraValveType = new Calvetix.LCDriver.DataHelper.ParameterData();
                paraValveType.ID = "Model";
                paraValveType.Name = Calvetix.LCDriver.CBM20A.Oven.Resources.MethodReportStrings.Parameter_ValveType;
                paraValveType.Value = _property.GetValveModelName(IdNo);
                rowRotaryValve.Add(paraValveType);

                string rcID = "Valve" + IdNo + "_Position";
                // FirstOrDefault gives null when no entry has this ID, and the as cast also gives
                // null when the entry is not an integer value.
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt ucValue
                    = ucValueCollection.FirstOrDefault(onevalue => { return onevalue.ID == rcID; })
                    as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

                Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification ucIdentification
                    = identifications.FirstOrDefault(onevalue => { return onevalue.ID == rcID; });

                // The position is added when at least one lookup matched; otherwise the row holds
                // only the model.
                if (ucValue != null || ucIdentification != null)
                {
                    Calvetix.LCDriver.DataHelper.ParameterData parameter = _parameterDataFactory.CreateByRCValue(ucIdentification, ucValue);
                    // Replaces whatever name the factory set with the report string for the valve
                    // position.
                    parameter.Name = Calvetix.LCDriver.CBM20A.Oven.Resources.MethodReportStrings.Valve_Position;
                    rowRotaryValve.Add(parameter);
                }
            }

            // The section always holds two valve tables, one for L and one for R.
            return sectionData;
        }
    }
}
