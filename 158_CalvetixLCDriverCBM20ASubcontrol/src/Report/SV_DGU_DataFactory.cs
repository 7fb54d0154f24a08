/*
 * Builds a one-table report section for either a degassing unit or a solenoid valve, decided by
 * the ID of the first RC id collected. The single row holds the model name, then the mode or
 * position. When the property supplies a rinse-pump table format, the row also holds a rinsing
 * pump state parsed from the RC value text. A degassing unit always uses a TableValvePosition
 * format with a state title, while a solenoid valve's format comes from SubControllerProperty.
 */
using System;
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
    /// 脱ガス装置とソレノイドバルブ(共通ソレノイドバルブ)のデータを生成する機能
    /// </summary>
    public class SV_DGU_DataFactory
    {
        /// <summary>
        /// Creates the mode or position parameter from the RC id, with either the parsed text or
        /// the raw RC value.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        private System.Resources.ResourceManager _resourceReportSection;
        /// <summary>
        /// Gives the model names for both unit kinds and the solenoid valve table format.
        /// </summary>
        private SubControllerProperty _property;

        /// <summary>
        /// インスタンスを生成する
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        public SV_DGU_DataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection, SubControllerProperty property)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }

        /// <summary>
        /// 脱ガス装置かソレノイドバルブのいずれかのデータを生成する
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            ///■ RC値とRCIdを取得する
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
            List<IUCKeyValue> rcValueCollection = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> rcIdCollection = collector.GetIdentificationCollection(propertyManager, methodData);

            ///■ データ作成
            SectionData section = collector.CreateEmptySection();
            // The one table reuses the section's own ID and name.
            TableData table = new TableData { ID = section.ID, Name = section.Name, };
            section.Add(table);

            RowData row = new RowData() { RowIndex = 0, };
            table.Add(row);

            var methodRc = Resources.MethodReportStrings.ResourceManager;

            ///○モデル名
            ParameterData parameterModel = new ParameterData() { ID = "Model", };
            // The parameter is added to the row before the unit kind is known, and its name and
            // value are filled in once rcId has been checked.
            row.Add(parameterModel);

            var rcValue = rcValueCollection.FirstOrDefault();
            var rcId = rcIdCollection.FirstOrDefault();

            // Only the first RC value and RC id are read, so this section describes a single unit.
            // Null is returned when the RC id is missing; if only the RC value is missing, the
            // code below still runs without it.
            if (rcId == null)
            {
                return null;
            }

            // Only the ID "DegassingUnitMode" marks a degassing unit. Any other first RC id is
            // treated as a solenoid valve.
            bool isDGU = rcId.ID == "DegassingUnitMode";
            string modelName = isDGU ? this._property.GetDegassingUnitModelName() : this._property.GetSolenoidValveModelName();
            // Builds the resource key for the model column title: "DGUType" or "ValveType".
            string suffix = isDGU ? "DGU" : "Valve";

            parameterModel.Name = methodRc.GetString(suffix + "Type");
            parameterModel.Value = modelName;

            string unitName = isDGU ? methodRc.GetString("DegassingUnit") : methodRc.GetString("SolenoidValve");

            // The cast gives both branches of the conditional a common type, since they produce
            // different format classes.
            IReportTableFormat format =
                isDGU ? (IReportTableFormat)new DataHelper.ReportTableFormat.TableValvePosition(unitName, methodRc.GetString("DegassingUnit_StateTitle"))
                : this._property.GetSVTableFormat(unitName);
            table.SetTabelFormat(format);

            // In this branch the RC value is parsed as text instead of being converted by
            // CreateByRCValue.
            if (format is DataHelper.ReportTableFormat.TableValveWithRinsePump)
            {
                // 情報の設定
                var rcValueString = rcValue as IUCKeyValueString;

                // A missing or non-string RC value becomes empty text, which yields no "(", the
                // whole text as position and pump Off.
                string modelText = rcValueString != null ? rcValueString.Value : string.Empty;
                // index is the position just after the first "(", or 0 when there is none. For
                // "2(On)" it is 2.
                var index = modelText.IndexOf("(") + 1;
                // With a "(" only the first character is kept, so "2(On)" gives "2". Without one
                // the whole text is used.
                string posText = 0 < index ? modelText.Substring(0, 1) : modelText;

                /// モード
                ParameterData parameterPosition = this._parameterDataFactory.CreateByPrimitive(rcId, posText);
                parameterPosition.Name = isDGU ? Resources.MethodReportStrings.Parameter_Mode : Resources.MethodReportStrings.Parameter_Position;
                row.Add(parameterPosition);

                /// リンスポンプ
                string pumpMode = (0 < index && 0 < modelText.Length && modelText.Substring(index, 2) == "On")
                    ? Resources.NamedValues.RinsingPump_On
                    : Resources.NamedValues.RinsingPump_Off;

                // The pump state is stored under the "RinsingPump" ID, with methodRc passed in as
                // well.
                ParameterData parameterModePump = new ParameterData("RinsingPump", pumpMode, methodRc);
                row.Add(parameterModePump);

                return section;
            }
            else
            {
                // Formats without a rinse pump let the parameter factory convert the RC value
                // directly, even when rcValue is null.
                ParameterData parameterPosition = this._parameterDataFactory.CreateByRCValue(rcId, rcValue);
                parameterPosition.Name = isDGU ? Resources.MethodReportStrings.Parameter_Mode : Resources.MethodReportStrings.Parameter_Position;
                row.Add(parameterPosition);
                return section;
            }
        }
    }
}
