/*
 * Builds the solenoid-valve section of a method report. Create gathers the section's key values
 * and identifications through a SectionReportDataCollector, then adds one table per pump, lettered
 * A, B or C by index. Each table has a single row that starts with the valve model name. Pumps
 * without mobile-phase mixing get the valve position parameter, split into a one-character
 * position and a rinse pump on/off entry when a rinse pump exists. Pumps with mixing get one
 * parameter per B, C and D mixing percentage. The pump property object supplies the pump count,
 * table formats, model names and those two per-pump switches.
 */
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// Report用データの作成を行うクラスを定義する．
    /// </summary>
    public class SolenoidValveDataFactory
    {
        ParameterDataFactory _parameterDataFactory;
        ResourceManager _resourceReportSection;
        PumpProperty _property;
        
        /// <summary>
        /// コンストラクタを定義する．
        /// </summary>
        /// <param name="parameterDataFactory"></param>
        /// <param name="resourceReportSection"></param>
        /// <param name="property"></param>
        public SolenoidValveDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PumpProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        /// <summary>
        /// ポンプIDからポンプ文字列を返す．
        /// </summary>
        /// <param name="pumpIntID"></param>
        /// <returns></returns>
        private string GetPumpIDString(int pumpIntID)
        {
            // Indexes 0 to 2 map to A, B and C, and any other index gives an empty string. A
            // fourth pump would therefore get a table ID equal to the section ID and would look up
            // the key "SolenoidValve" with no suffix.
            switch (pumpIntID)
            {
                case 0:
                    return "A";
                case 1:
                    return "B";
                case 2:
                    return "C";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// データを作成します．
        /// </summary>
        /// <param name="sectionID">セクションデータのID</param>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="methodData">メソッドデータ</param>
        /// <returns></returns>
        public SectionData Create(string sectionID, Calvetix.LCDriver.DataHelper.UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // UCのプロパティ情報を取得
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
            List<IUCKeyValue> listUCKeyValue = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> listUCKeyValueIdintification = collector.GetIdentificationCollection(propertyManager, methodData);
            
            // プロパティを追加するセクションデータ
            SectionData dataSection = collector.CreateEmptySection();

            // The loop runs once per pump count reported by the property; a count of zero leaves
            // the section with no tables.
            int valveCount = _property.GetPumpCount();

            for (int intPump = 0; intPump < valveCount; intPump++)
            {
                string pumpID = GetPumpIDString(intPump);

                TableData tableValve = new TableData();
                // The table ID and name get the pump letter appended, for example the section ID
                // plus "A" for the first pump, and the table format is chosen per letter.
                tableValve.ID = dataSection.ID + pumpID;
                tableValve.Name = dataSection.Name + " " + pumpID;
                var format = _property.GetValveReportTableFormat(pumpID);
                tableValve.SetTabelFormat(format);
                dataSection.Add(tableValve);

                // Each table holds one row at index 0, and every parameter for the pump goes into
                // it.
                RowData rowValve = new RowData();
                rowValve.RowIndex = 0;
                tableValve.Add(rowValve);

                ParameterData parameterModelName = new ParameterData();
                parameterModelName.ID = "Model";
                parameterModelName.Name = Resources.MethodReportStrings.Model;
                parameterModelName.Value = _property.GetValveModelName(pumpID);
                rowValve.Add(parameterModelName);

                if (!_property.IsMobilepahseMixingEnabled(pumpID))
                {
                    //バルブポジション
                    string valueID = "SolenoidValve" + pumpID;
                    // The key for pump A is "SolenoidValveA". The cast gives null when the
                    // matching entry is not a string value, and that case takes the unsplit path
                    // below.
                    var value = listUCKeyValue.FirstOrDefault(onevalue => onevalue.ID == valueID) as IUCKeyValueString;
                    var identification = listUCKeyValueIdintification.FirstOrDefault(onevalue => onevalue.ID == valueID);
                    // A parameter is added when the identification is found; CreateByRCValue
                    // returns null without it. The value may be missing.
                    if (identification != null)
                    {
                        var parameterPosition = _parameterDataFactory.CreateByRCValue(identification, value);
                        // Without a rinse pump, or without a string to split, the created
                        // parameter is added unchanged.
                        if (!_property.IsRinsePumpExsists(pumpID) || value == null || value.Value == null)
                        {
                            rowValve.Add(parameterPosition);
                        }
                        else
                        {
                            // This branch reads value.Value directly; it is reached only when a
                            // rinse pump exists and the string value is present.
                            string valuestring = value.Value;
                            // The character just before "(" is taken as the position, and the
                            // presence of "(" means the rinse pump is on. Example: for "ab(c",
                            // IndexOf gives 2, so index 1 picks "b" and the status is On. With no
                            // "(", IndexOf gives -1, so the index of -2 is reset to 0, the first
                            // character is taken and the status is Off. A "(" at position 0 also
                            // lands in that Off branch. The string needs at least one character
                            // for Substring.
                            int index = valuestring.IndexOf("(") - 1;
                            string pumpStatus = Resources.MethodReportStrings.RinsingPump_On;
                            if (index < 0)
                            {
                                index = 0;
                                pumpStatus = Resources.MethodReportStrings.RinsingPump_Off;
                            }
                            string valveStatus = valuestring.Substring(index, 1);
                            parameterPosition.Value = valveStatus;
                            // The position parameter keeps its created ID but gets the split value
                            // and the valve-position caption.
                            parameterPosition.Name = Resources.MethodReportStrings.Valve_Position;

                            ParameterData parameterPumpSatus = new ParameterData();
                            parameterPumpSatus.ID = "RinsingPump";
                            parameterPumpSatus.Name = Resources.MethodReportStrings.Parameter_RinsingPump;
                            parameterPumpSatus.Value = pumpStatus;
                            
                            // The row order is model, then position, then rinse pump status.
                            rowValve.Add(parameterPosition);
                            rowValve.Add(parameterPumpSatus);
                        }
                    }
                }
                else
                {
                    // Mixing pumps report B, C and D only. For pump A and component B, for
                    // example, the key is "PumpA_MixingPercentB".
                    List<string> components = new List<string>();
                    components.Add("B");
                    components.Add("C");
                    components.Add("D");
                    foreach (var componentID in components)
                    {
                        string valueID = "Pump" + pumpID + "_MixingPercent" + componentID;
                        var value = listUCKeyValue.FirstOrDefault(onevalue => onevalue.ID == valueID) as IUCKeyValueDouble;
                        var identification = listUCKeyValueIdintification.FirstOrDefault(onevalue => onevalue.ID == valueID);
                        // An entry is added when either the value or the identification is found;
                        // components with neither are skipped.
                        if (value != null || identification != null)
                        {
                            var parameter = _parameterDataFactory.CreateByRCValue(identification, value);
                            rowValve.Add(parameter);
                        }
                    }
                }
            }
            return dataSection;
        }
    }
}
