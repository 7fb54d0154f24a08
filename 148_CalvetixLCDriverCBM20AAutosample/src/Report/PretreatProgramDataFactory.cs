/*
 * Builds the report section for pretreatment settings. Create gathers the section's values and
 * identifications through SectionReportDataCollector and adds each value as a parameter, in
 * collection order. The exception is "Pretreat_Program_Command", whose newline-separated text
 * becomes a table of program number, line number and command. Program numbers advance after each
 * "end" line. An "end" that follows another "end", or that comes first, only advances the number
 * and adds no row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;


namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
    public class PretreatProgramDataFactory
    {

        /// <summary>
        /// constructor
        /// </summary>
        public PretreatProgramDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }

        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;


        public SectionData Create(String sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector sectionCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);
            List<IUCKeyValue> rcValueCollection = sectionCollector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            List<IUCKeyIdentification> identificationCollection = sectionCollector.GetIdentificationCollection<MethodData>(propertyManager, methodData);


            // Parameters and the program table are added to this section in the order the values
            // were collected.
            SectionData rootSection = sectionCollector.CreateEmptySection();


            IUCKeyValueString stringValue = null;
            

            TableData pretreatProgramTable = null;


            foreach (IUCKeyValue oneKeyValue in rcValueCollection)
            {
                // Takes the first identification whose ID matches the value.
                IUCKeyIdentification identification = identificationCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);


                // 処理ごとで表現が異なるため個別対応
                if (oneKeyValue.ID == "Pretreat_Program_Command")
                {
                    // プレトリ処理のプログラム は 表形式で表現する

                    stringValue = oneKeyValue as IUCKeyValueString;

                    // A null command string is treated as empty, which yields a table with no
                    // rows.
                    String[] oneCommandList = (stringValue.Value != null ? stringValue.Value : string.Empty).Split('\n');


                    pretreatProgramTable = new TableData();
                    // Indents the program table one level relative to the section.
                    pretreatProgramTable.SetRelativeIndentIndex(1);
                    pretreatProgramTable.ID = oneKeyValue.ID;
                    pretreatProgramTable.Name = Resources.MethodReportStrings.Pretreat_Program_TableName;

                    // プレトリ処理のプログラムの番号
                    int programNo = 1;
                    // プレトリ処理のプログラムの各処理の行数
                    int lineNo = 1;

                    // 全体の行数
                    int totalLineCount = 0;

                    bool? isPreviousEnd = true;



                    foreach (String oneCommand in oneCommandList)
                    {
                        // Blank lines are skipped and leave the previous-end state unchanged.
                        if (String.IsNullOrEmpty(oneCommand))
                        {
                            continue;
                        }

                        
                        if (oneCommand == "end" && isPreviousEnd == true)
                        {
                            programNo++;
                            lineNo = 1;
                            continue;
                        }
                        else
                        {
                            isPreviousEnd = oneCommand == "end";
                        }


                        RowData dataRow = new RowData();
                        // The row index counts rows across the whole table, not within each
                        // program.
                        dataRow.RowIndex = totalLineCount;

                        ParameterData parameterProgramNo = new ParameterData("Pretreat_Program_PageNo", programNo.ToString(), Resources.MethodReportStrings.ResourceManager);
                        // The program number is shown only on the first line of each program and
                        // hidden on the following lines.
                        if (lineNo != 1)
                        {
                            parameterProgramNo.SetHideValueForTable();
                        }
                        dataRow.Add(parameterProgramNo);

                        ParameterData parameterLineNo = new ParameterData("Pretreat_Program_LineNo", lineNo.ToString(), Resources.MethodReportStrings.ResourceManager);
                        dataRow.Add(parameterLineNo);

                        ParameterData parameterComand = new ParameterData("Pretreat_Program_CommandName", oneCommand, Resources.MethodReportStrings.ResourceManager);
                        dataRow.Add(parameterComand);

                        pretreatProgramTable.Add(dataRow);
                        totalLineCount++;

                        lineNo++;

                        if (oneCommand == "end")
                        {
                            programNo++;
                            lineNo = 1;
                        }
                    }

                    pretreatProgramTable.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName());
                    rootSection.Add(pretreatProgramTable);


                    // The command value is shown only as the table, not also as a plain parameter.
                    continue;
                }


                // Every other value becomes a single parameter built from its identification.
                ParameterData parameterValue = _parameterDataFactory.CreateByRCValue(identification, oneKeyValue);

                rootSection.Add(parameterValue);
            }

            return rootSection;
        }
    }
}
