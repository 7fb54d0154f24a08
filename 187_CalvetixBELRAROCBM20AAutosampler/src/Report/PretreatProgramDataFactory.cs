/*
 * Builds the pretreatment program report section from method parameters. Create reads all values
 * and descriptions through a SectionReportDataCollector and turns each ordinary value into a
 * parameter entry. The single Pretreat_Program_Command text is expanded into a table of page
 * number, line number and command, with one row per non-empty line. Pages are separated by "end"
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.CBM20A.Autosampler.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;


namespace Calvetix.BELRARO.CBM20A.Autosampler.Report
{
    /// <summary>
    /// プリトリートプログラムレポートセクションデータを作成します。
    /// </summary>
    public class PretreatProgramDataFactory
    {
        ParameterDataFactory _parameterDataFactory;
        ResourceManager _resourceReportSection;

        /// <summary>
        /// プリトリートプログラムレポートセクションデータファクトリを生成します。
        /// </summary>
        /// <param name="parameterDataFactory">パラメータデータファクトリ</param>
        /// <param name="resourceReportSection">レポートセクション用リソース（タレからの移行コード）</param>
        public PretreatProgramDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }

        /// <summary>プリトリートプログラムレポートデータを作成します。</summary>
        /// <param name="sectionID">セクションID</param>
        /// <param name="propertyManager">プロパティマネージャ</param>
        /// <param name="methodData">メソッドデータ</param>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // collector相当を空作成します。相対インデントの設定などを使います。
            SectionReportDataCollector sectionCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            // プロパティマネージャからRCデータを取得
            List<IUCKeyValue> allValue =
                sectionCollector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            // プロパティマネージャから、説明（Identification Collection）データ取得
            List<IUCKeyIdentification> allId =
                sectionCollector.GetIdentificationCollection<MethodData>(propertyManager, methodData);


            SectionData sectionData = sectionCollector.CreateEmptySection();
            foreach (IUCKeyValue oneKeyValue in allValue)
            {
                // The description is null when no identification has the same ID; it is passed on
                // as it is.
                IUCKeyIdentification id = allId.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);

                // プリトリートプログラムのパラメータ作成
                if (oneKeyValue.ID != "Pretreat_Program_Command")
                {
                    var pd = _parameterDataFactory.CreateByRCValue(id, oneKeyValue);
                    sectionData.Add(pd);
                    continue;
                }


                // プリトリートプログラムのテーブル(row)を作成
                IUCKeyValueString  pretreatProgramString = oneKeyValue as IUCKeyValueString;
                // A null program is treated as empty text, which splits into one blank line and so
                // yields a table with no rows.
                string pretreatProgramText = pretreatProgramString.Value != null ? pretreatProgramString.Value : string.Empty;
                // Lines are split only on '\n', and each line is treated as one command.
                string[] pretreatProgram = pretreatProgramText.Split('\n');
                TableData tableData = new TableData();
                // Indents the program table one level relative to the section's parameters.
                tableData.SetRelativeIndentIndex(1);
                tableData.ID = oneKeyValue.ID;
                tableData.Name = MethodReportStrings.Pretreat_Program_TableName;

                int pageNo = 1;
                int lineNo = 1;
                int rowIndex = 0;
                // commandIsEnd starts true, so an "end" before any command, or a second "end"
                // right after one, only advances the page without adding a row.
                bool commandIsEnd = true;

                foreach (var oneCommand in pretreatProgram)
                {
                    // Blank lines, including the one after a trailing newline, are skipped without
                    // counting a line.
                    if (string.IsNullOrEmpty(oneCommand))
                    {
                        // コマンドなし
                    }
                    else if (oneCommand == "end" && commandIsEnd != false)
                    {
                        pageNo = pageNo + 1;
                        lineNo = 1;
                    }
                    else
                    {
                        commandIsEnd = oneCommand == "end";

                        RowData rowData = new RowData();
                        rowData.RowIndex = rowIndex;

                        // The page number is shown only on the first line of each page.
                        var pageNoData = new ParameterData("Pretreat_Program_PageNo", pageNo.ToString(), MethodReportStrings.ResourceManager);
                        // 2行目以降の見た目向上のため、同じ値なら表示しない
                        if (lineNo != 1)
                        {
                            pageNoData.SetHideValueForTable();
                        }
                        rowData.Add(pageNoData);

                        var lineNoData = new ParameterData("Pretreat_Program_LineNo", lineNo.ToString(), MethodReportStrings.ResourceManager);
                        rowData.Add(lineNoData);

                        var commandNameData = new ParameterData("Pretreat_Program_CommandName", oneCommand, MethodReportStrings.ResourceManager);
                        rowData.Add(commandNameData);

                        tableData.Add(rowData);

                        rowIndex = rowIndex + 1;
                        lineNo = lineNo + 1;

                        if (oneCommand == "end")
                        {
                            pageNo = pageNo + 1;
                            lineNo = 1;
                        }
                    }
                }


                tableData.SetTabelFormat(new TableChart_ColumnRowName());

                sectionData.Add(tableData);
            }
            return sectionData;
        }
    }
}
