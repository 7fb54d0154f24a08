/*
 * Builds the report section for compressibility correction. Create first reads the use-setting
 * flag: without it the section is omitted (null), and when the flag is false the section holds
 * only that flag. Otherwise Create scans pumps A–C against solvents A–D for Mode/Value pairs, adds
 * one table row for each complete pair and records which solvents were kept per pump.
 * GetRowNameFormat and GetFormat then build a label format for each pump, GetRowName expands those
 * into one label per row, and Create inserts each label as the first cell of its row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Pump.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    /// <summary>
    /// 圧縮率補正値
    /// </summary>
    public class CompressibilityDataFactory
    {
        /// <summary>
        /// パラメータデータ作成クラス
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// レポート出力名リソース
        /// </summary>
        private System.Resources.ResourceManager _resourceReportSection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompressibilityDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
        }

        /// <summary>
        /// Section データを作成します。
        /// </summary>
        /// <param name="sectionID">セクション ID</param>
        /// <param name="propertyManager">プロパティ管理</param>
        /// <param name="methodData">現在の装置パラメータ値</param>
        /// <returns>Section データ</returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // As in the other section factories, the section ID selects the keys, and values are
            // matched to identifications by ID.
            SectionReportDataCollector sectionReportDataCollector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);

            List<IUCKeyValue> rcValuCollection = sectionReportDataCollector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> identificationCollection = sectionReportDataCollector.GetIdentificationCollection(propertyManager, methodData);

            SectionData sectionData = sectionReportDataCollector.CreateEmptySection();

            // 補正値使用有無
            IUCKeyValueBool rcValueUseSetting = rcValuCollection.FirstOrDefault(oneValue => oneValue.ID == "UseCompressibilitySetting") as IUCKeyValueBool;
            IUCKeyIdentification identificationUseSetting = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == "UseCompressibilitySetting");

            // Without the flag and its identification there is nothing to report, so the whole
            // section is dropped.
            if (rcValueUseSetting == null || identificationUseSetting == null)
            {
                return null;
            }

            ParameterData parameterUseSetting = this._parameterDataFactory.CreateByRCValue(identificationUseSetting, rcValueUseSetting);
            sectionData.Add(parameterUseSetting);

            // When correction is off, the section still reports the flag itself but contains no
            // table.
            if (!rcValueUseSetting.Value)
            {
                return sectionData;
            }

            var stringTable = MethodReportStrings.ResourceManager;

            TableData tableData = new TableData();
            // The table ID doubles as the resource key for its display name.
            tableData.ID = "TableCompressibility";
            tableData.Name = stringTable.GetString(tableData.ID);
            sectionData.Add(tableData);

            int rowIndex = 0;
            Dictionary<string, List<string>> pumpSolventDictionary = new Dictionary<string, List<string>>();
            // This checks up to 12 base IDs such as "PumpA_CompressB", each needing both "_Mode"
            // and "_Value" with identifications. Incomplete pairs are skipped without a row. Each
            // pump gets a list even when it stays empty, which the format step relies on when it
            // tests Count.
            foreach (string pumpName in new List<string> { "A", "B", "C" })
            {
                pumpSolventDictionary.Add(pumpName, new List<string>());

                foreach (string solventName in new List<string> { "A", "B", "C", "D" })
                {
                    String rcBaseID = "Pump" + pumpName + "_Compress" + solventName;

                    IUCKeyValueInt rcValueMode = rcValuCollection.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_Mode") as IUCKeyValueInt;
                    IUCKeyIdentification identificationMode = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_Mode");

                    if (rcValueMode == null || identificationMode == null)
                    {
                        continue;
                    }

                    IUCKeyValueDouble rcValueValue = rcValuCollection.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_Value") as IUCKeyValueDouble;
                    IUCKeyIdentification identificationValue = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_Value");

                    if (rcValueValue == null || identificationValue == null)
                    {
                        continue;
                    }

                    RowData rowData = new RowData();
                    rowData.RowIndex = rowIndex;
                    tableData.Add(rowData);
                    // rowIndex advances only for kept pairs, so rows are numbered contiguously
                    // from 0.
                    rowIndex++;

                    ParameterData parameterMode = this._parameterDataFactory.CreateByRCValue(identificationMode, rcValueMode);
                    rowData.Add(parameterMode);

                    ParameterData parameterValue = this._parameterDataFactory.CreateByRCValue(identificationValue, rcValueValue);
                    rowData.Add(parameterValue);

                    // The dictionary records kept solvents in the order their rows were added.
                    // Label i built from it is meant for row i.
                    pumpSolventDictionary[pumpName].Add(solventName);
                }
            }

            Dictionary<string, string> rowNameFormat = this.GetRowNameFormat(pumpSolventDictionary);

            List<string> rowNameList = GetRowName(pumpSolventDictionary, rowNameFormat);

            // 移動相の名称の見出しを挿入する。
            for (int rowIndex1 = 0; rowIndex1 < rowNameList.Count;rowIndex1++)
            {
                // This stops if there are more labels than rows, so the Row[rowIndex1] lookup
                // below stays in range.
                if (tableData.Row.Count <= rowIndex1)
                {
                    break;
                }

                ParameterData paraMobilePhase = new ParameterData();
                paraMobilePhase.ID = "MobilePhase";
                paraMobilePhase.Name = MethodReportStrings.Compressibility_MobilePhase;
                paraMobilePhase.Value = rowNameList[rowIndex1];
                paraMobilePhase.Unit = string.Empty;

                IList<ParameterData> para = tableData.Row[rowIndex1].Parameter as IList<ParameterData>;
                // Inserting at position 0 makes the label the first column. That is why the first
                // column header below is empty.
                para.Insert(0, paraMobilePhase);
            }

            // 表フォーマットを設定
            List<string> colNameList = new List<string>() { string.Empty, MethodReportStrings.TableCompressibilityColComposition, MethodReportStrings.TableCompressibilityColCompressibility };
            // No row-header title and no row-name list are given, because each row already carries
            // its label in its first cell.
            tableData.SetTabelFormat(new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableChart_ColumnRowName(colNameList, string.Empty, null));

            return sectionData;
        }

        /// <summary>
        /// テーブル 1 行の名称リストを取得します。
        /// </summary>
        /// <param name="pumpSolventDictionary">ポンプ溶液ディクショナリ</param>
        /// <param name="rowNameFormat">ポンプ別、列名書式</param>
        /// <returns>テーブル 1 行の名称リスト</returns>
        private List<string> GetRowName(Dictionary<string, List<string>> pumpSolventDictionary, Dictionary<string, string> rowNameFormat)
        {
            // Each kept solvent yields one label: String.Format(format, pump, solvent). With
            // format "T {0} - S {1}", pump "A" and solvent "B", the label is "T A - S B". A pump
            // without a format entry contributes no labels.
            List<string> rowNameList = new List<string>();

            foreach (KeyValuePair<string, List<string>> oneDataPair in pumpSolventDictionary)
            {
                foreach (var oneData in oneDataPair.Value)
                {
                    if (rowNameFormat.ContainsKey(oneDataPair.Key))
                    {
                        var name = String.Format(rowNameFormat[oneDataPair.Key], oneDataPair.Key, oneData);
                        rowNameList.Add(name);
                    }
                }
            }

            return rowNameList;
        }

        /// <summary>
        /// ポンプ別、テーブル 1 行の名称リストを取得します。
        /// </summary>
        /// <param name="pumpSolventDictionary">ポンプ溶液ディクショナリ</param>
        /// <returns>ポンプ別、テーブル 1 行の名称リスト</returns>
        private Dictionary<string, string> GetRowNameFormat(Dictionary<string, List<string>> pumpSolventDictionary)
        {
            // This becomes true when any pump has more than one kept solvent. That decides whether
            // solvent names are needed at all.
            bool useMobilePhase = false;

            foreach (string pumpName in new List<string> { "A", "B", "C" })
            {
                if (pumpSolventDictionary.ContainsKey(pumpName) && pumpSolventDictionary[pumpName].Count != 0)
                {
                    useMobilePhase |= (1 < pumpSolventDictionary[pumpName].Count);
                }
            }

            var stringTable = MethodReportStrings.ResourceManager;

            string titleNameMobilePhase = stringTable.GetString("TableCompressibilityRowMobilePhase");
            // Placeholder {0} receives the pump name and {1} receives the solvent name in
            // GetRowName.
            string formatNameMobilePhase = this.GetFormat(titleNameMobilePhase, 0);

            String titleNameSolvent = stringTable.GetString("TableCompressibilityRowSolvent");
            string formatNameSolvent = this.GetFormat(titleNameSolvent, 1);

            StringOperationService stringService = new StringOperationService();
            stringService.GetByteLength(titleNameSolvent);

            Dictionary<string, string> nameFormatDictionary = new Dictionary<string, string>();

            // Only pumps with at least one kept solvent get a format. Pumps with none add no entry
            // and therefore no labels.
            foreach (string pumpName in new List<string> { "A", "B", "C" })
            {
                if (pumpSolventDictionary.ContainsKey(pumpName) && pumpSolventDictionary[pumpName].Count != 0)
                {
                    if (useMobilePhase)
                    {
                        // A pump with several solvents gets "<mobile phase> {0} - <solvent> {1}",
                        // while a pump with one solvent gets just "<mobile phase> {0}". Example: A
                        // has solvents A and B, and B has only A. Then A's rows read "<mp> A -
                        // <solvent> A" and "<mp> A - <solvent> B", and B's row reads "<mp> B".
                        string addSolventName = (1 < pumpSolventDictionary[pumpName].Count) ? " - " + formatNameSolvent : string.Empty;

                        string format = formatNameMobilePhase + addSolventName;

                        nameFormatDictionary.Add(pumpName, format);
                    }
                    else
                    {
                        // When no pump has more than one solvent, every pump is labelled by pump
                        // name alone.
                        nameFormatDictionary.Add(pumpName, formatNameMobilePhase);
                    }
                }
            }

            return nameFormatDictionary;
        }

        /// <summary>
        /// 名称書式を取得します。
        /// </summary>
        /// <param name="titleName">見出し名</param>
        /// <param name="no">置換番号</param>
        /// <returns>置換済みの名称書式</returns>
        private string GetFormat(string titleName, int no)
        {
            // Appends the title, a space, then a composite-format placeholder. For example,
            // GetFormat("Solvent", 1) returns "Solvent {1}".
            StringBuilder sb = new StringBuilder();
            sb.Append(titleName);
            sb.Append(" ");
            sb.Append("{");
            sb.Append(no.ToString());
            sb.Append("}");

            return sb.ToString();
        }
    }
}
