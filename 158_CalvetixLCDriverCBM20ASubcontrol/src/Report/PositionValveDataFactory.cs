/*
 * Builds the report section that lists rotary valve positions, with one table for each of the
 * valves A, B, C and D. Each table has a single row holding the valve's model name and its
 * position parameter. Both public Create overloads collect RC values and RC ids through a
 * SectionReportDataCollector and pass them to CreateByRCIdValue. That method matches each valve
 * against the collections by a "Valve<letter>_Position" key. Table names and column titles come
 * from resource strings built from the same letter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Subcontroller.Resources;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Report
{
    /// <summary>
    /// ポジションのデータを生成する機能
    /// </summary>
    public class PositionValveDataFactory
    {
        /// <summary>
        /// Turns a matched RC id and RC value pair into the position ParameterData for each valve.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// Passed to every SectionReportDataCollector this class creates. Table names are read from
        /// ConfigReportSection instead.
        /// </summary>
        private System.Resources.ResourceManager _resourceReportSection;
        /// <summary>
        /// Supplies each valve's model name and whether it is installed, looked up by the valve
        /// letter.
        /// </summary>
        private SubControllerProperty _property;

        /// <summary>
        /// インスタンスを生成する
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        public PositionValveDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection, SubControllerProperty property)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }

        /// <summary>
        /// ポジションを生成する
        /// </summary>
        /// <param name="collector"></param>
        /// <param name="rcIdCollection"></param>
        /// <param name="rcValueCollection"></param>
        /// <returns></returns>
        private SectionData CreateByRCIdValue(SectionReportDataCollector collector, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            /// ポジションのインスタンスを生成する
            SectionData section = collector.CreateEmptySection();

            // The valves are processed in this order, so the section's tables appear as A, B, C,
            // D. Each letter is also used to build the lookup and resource keys below.
            List<string> list = new List<string>() { "A", "B", "C", "D" };

            foreach (var valveName in list)
            {
                // For "B" this gives "ValveB_Position". That string is both the resource key for
                // the table's position title and the ID matched against the RC ids and values.
                var valvePositionId = "Valve" + valveName + "_Position";

                var methodRc = Resources.MethodReportStrings.ResourceManager;
                var reportRc = ConfigReportSection.ResourceManager;

                // The table ID is the section ID followed by the letter, which keeps the four
                // tables' IDs distinct within the section.
                TableData table = new TableData { ID = section.ID + valveName, Name = reportRc.GetString("Valve" + valveName + "_Name") };
                IReportTableFormat format = new DataHelper.ReportTableFormat.TableValvePosition(methodRc.GetString(valvePositionId));
                table.SetTabelFormat(format);
                section.Add(table);

                // Each valve table holds exactly one row, at index 0.
                RowData row = new RowData() { RowIndex = 0, };
                table.Add(row);

                /// 名称
                ParameterData parameterModelName = new ParameterData() { ID = "Model", };
                parameterModelName.Name = Resources.MethodReportStrings.ValveType;
                parameterModelName.Value = this._property.GetRotaryValveModelName(valveName);
                row.Add(parameterModelName);

                // rcValue becomes null when no entry matches or the entry is not an
                // IUCKeyValueInt, and it is passed to CreateByRCValue as null.
                var rcValue = rcValueCollection.FirstOrDefault(onevalue => onevalue.ID == valvePositionId) as IUCKeyValueInt;
                var rcId = rcIdCollection.FirstOrDefault(onevalue => onevalue.ID == valvePositionId);
                // If the id is missing for any valve, the whole section is dropped, along with the
                // tables already built for the earlier valves. If only the value is missing, the
                // code continues.
                if (rcId == null)
                {
                    return null;
                }

                ParameterData parameterPosition = this._parameterDataFactory.CreateByRCValue(rcId, rcValue);
                parameterPosition.Name = Resources.MethodReportStrings.Parameter_Position;

                // An uninstalled valve still gets its position parameter, with the value shown as
                // "-", so its table keeps the same columns as the others.
                if (!_property.IsRotaryValveinstalled(valveName))
                {
                    parameterPosition.Value = "-";
                }

                row.Add(parameterPosition);
            }

            return section;
        }

        /// <summary>
        ///  ポジションのデータを生成する
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodDataB> propertyManager, MethodDataB methodData)
        {
            // A new collector is built on each call from the section ID and the report-section
            // resources. It also creates the empty section used by CreateByRCIdValue.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection<MethodDataB>(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection<MethodDataB>(propertyManager, methodData);

            return CreateByRCIdValue(collector, rcIdCollection, rcValueCollection);
        }
        /// <summary>
        /// ポジションのデータを生成する
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // Same steps as the MethodDataB overload. Here the generic type is inferred from the
            // arguments.
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection(propertyManager, methodData);

            return CreateByRCIdValue(collector, rcIdCollection, rcValueCollection);
        }
    }
}
