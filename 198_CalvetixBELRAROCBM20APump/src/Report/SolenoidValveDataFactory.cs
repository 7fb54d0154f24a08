/*
 * Builds a report section that shows each pump's solenoid valve or mixing settings. Create reads
 * the section's values and identifications once through a SectionReportDataCollector, then, for
 * every pump counted by the PumpProperty, adds a table with one row. That row holds the valve
 * model first, then either the valve position or, when mobile-phase mixing is enabled, the B, C
 * and D mixing percentages. With a rinse pump, the position is split into a position value and an
 * On/Off rinse state. Entries are matched to pumps only by ID strings built from the pump letter,
 * and the ParameterDataFactory turns each match into a report parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Resources;
using Calvetix.BELRARO.CBM20A.Pump.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    public class SolenoidValveDataFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;

        private PumpProperty _property;        

        public SolenoidValveDataFactory(
            ParameterDataFactory parameterDataFactory,
            ResourceManager resourceReportSection,
            PumpProperty property
            )
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }

        /// <summary>
        /// ポンプの識別名（A,B,C..）を取得
        /// </summary>
        /// <param name="pumpIntID"></param>
        /// <returns></returns>
        private string GetPumpIDString(
            int pumpIntID
            )
        {
            // Maps 0, 1 and 2 to A, B and C. Any other index gives an empty string, so a fourth
            // pump's table would get the bare section ID and the section name plus a trailing
            // space.
            switch(pumpIntID)
            {
                case 0:
                    return "A";
                case 1:
                    return "B";
                case 2:
                    return "C";
            }
            return string.Empty;
        }

        public SectionData Create(
            string sectionID,
            RCPropertiyManager<MethodData> propertyManager,
            MethodData methodData
            )
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(
                sectionID,
                this._resourceReportSection,
                (IReportItemFilter)null //DrivePumpPropertyをもとに除外処理をするためnull
                );

            // Values and identifications are read once for the whole section, then searched by ID
            // for each pump.
            var rcDicValue
                = collector.GetRCValueCollection(propertyManager, methodData);

            var rcDicIden
                = collector.GetIdentificationCollection(propertyManager, methodData);

            SectionData sectionData = collector.CreateEmptySection();

            //ポンプの数だけ行を増やす
            int pumpCount = this._property.GetPumpCount();
            for(int iPump = 0; iPump < pumpCount; iPump++)
            {
                string pumpID = GetPumpIDString(iPump);

                TableData tableData = new TableData();
                // For index 1 the letter is "B", so the table ID is the section ID plus "B" and
                // the name is the section name plus " B".
                tableData.ID = sectionData.ID + pumpID;
                tableData.Name = sectionData.Name + " " + pumpID;

                IReportTableFormat format = this._property.GetValveReportTableFormat(pumpID);
                tableData.SetTabelFormat(format);

                sectionData.Add(tableData);

                // Each pump's table has a single row at index 0, and the model parameter is always
                // its first entry.
                RowData rowData = new RowData();
                rowData.RowIndex = 0;
                tableData.Add(rowData);

                ResourceManager resourceMethod = MethodReportStrings.ResourceManager;

                ParameterData paramModel = new ParameterData();
                paramModel.ID = "Model";
                paramModel.Name = MethodReportStrings.Model;
                paramModel.Value = this._property.GetValveModelName(pumpID);
                rowData.Add(paramModel);

                //Agilent.RapidControl.GUIKey.GUIKey.PumpGUIKeyRCValue.組込型sv_・・・
                if(!this._property.IsMobilepahseMixingEnabled(pumpID))
                {
                    //RC value
                    string rcID = "SolenoidValve" + pumpID;
                    // For pump A the ID is "SolenoidValveA"; an entry with that ID that is not a
                    // string value yields null here.
                    var rcValue
                        = rcDicValue.FirstOrDefault(onevalue => onevalue.ID == rcID)
                        as IUCKeyValueString;

                    var rcIden
                        = rcDicIden.FirstOrDefault(onevalue => onevalue.ID == rcID);

                    // A parameter is built when either the value or the identification was found.
                    if(rcValue != null || rcIden != null)
                    {
                        ParameterData paramSvVoc
                            = this._parameterDataFactory.CreateByRCValue(rcIden, rcValue);

                        // Without a rinse pump, the factory's parameter is added unchanged.
                        if(!this._property.IsRinsePumpExsists(pumpID))
                        {
                            rowData.Add(paramSvVoc);
                        }
                        else
                        {
                            string details_v = rcValue.Value;
                            // The position is the single character just before the first "(". For
                            // "X(1)" the "(" is at index 1, so index 0 gives "X" and the rinse
                            // pump is reported On. With no "(", IndexOf gives -1, the start drops
                            // to 0 and the rinse pump is reported Off; a "(" at index 0 also ends
                            // as Off.
                            int pos_sta = details_v.IndexOf("(") - 1;
                            string vv = MethodReportStrings.RinsingPump_On;
                            if(pos_sta < 0)
                            {
                                pos_sta = 0;
                                vv = MethodReportStrings.RinsingPump_Off;
                            }
                            string v = details_v.Substring(pos_sta, 1);
                            paramSvVoc.Value = v; //Ax. A1等でなく値に修正
                            paramSvVoc.Name = MethodReportStrings.Valve_Position; //Nameを上書き（ポンプ識別名になっているので修正 
                            // The rinse state is added as its own parameter, right after the valve
                            // position.
                            ParameterData paramSvPump = new ParameterData();
                            paramSvPump.ID = "RinsingPump";
                            paramSvPump.Name = MethodReportStrings.Parameter_RinsingPump;
                            paramSvPump.Value = vv;
                            rowData.Add(paramSvVoc);
                            rowData.Add(paramSvPump); //新規追加
                        }
                    }
                }
                else
                {
                    //RC value
                    List<string> mixCodeList = new List<string>();
                    // For pump A the IDs are "PumpA_MixingPercentB", then C, then D; found entries
                    // are added in that order and missing ones are skipped.
                    mixCodeList.Add("B");
                    mixCodeList.Add("C");
                    mixCodeList.Add("D");

                    foreach(string mixCode in mixCodeList)
                    {
                        string rcID = "Pump" + pumpID + "_MixingPercent" + mixCode;

                        // Only double entries are taken as values.
                        var rcValue
                        = rcDicValue.FirstOrDefault(onevalue => onevalue.ID == rcID)
                        as IUCKeyValueDouble;

                        var rcIden
                            = rcDicIden.FirstOrDefault(onevalue => onevalue.ID == rcID);

                        if(rcValue != null || rcIden != null)
                        {
                            ParameterData paramSv
                                = this._parameterDataFactory.CreateByRCValue(rcIden, rcValue);
                            rowData.Add(paramSv);
                        }
                    }
                }
            }
            // With a pump count of zero, the section is returned with no tables.
            return sectionData;
        }
    }
}
