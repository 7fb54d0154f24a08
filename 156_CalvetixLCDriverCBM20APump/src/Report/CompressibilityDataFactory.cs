/*
 * Builds the compressibility-correction section of a method report from the method's key values.
 * Create reads the "UseCompressibilitySetting" flag first and always adds it as the section's
 * first parameter. When the flag is true, it scans pumps A–C and solvents A–D and adds one table
 * row for each pair that has both a Mode and a Value entry. It records which solvents got rows for
 * each pump, so GetRowNameFormat and GetRowName can build matching "mobile phase" labels. Those
 * labels are then inserted as the first cell of each row, by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Resources;


namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    #region CompressibilityDataFactory

    public class CompressibilityDataFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// Set once in the constructor; when true, GetRowNameFormat names rows by solvent letter
        /// instead of by pump letter.
        /// </summary>
        private bool _isLPGE = false;

        public CompressibilityDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, bool isLPGE)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _isLPGE = isLPGE;
        }

        /// <summary>
        /// 圧縮性補正セクションデータを作る
        /// </summary>
        /// <param name="sectionID">セクションID</param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData">メソッドデータ</param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // A new collector is made on each call, so nothing from an earlier report carries
            // over; it supplies both the values and their identifications for this section ID.
            SectionReportDataCollector collectorCompressibility = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

            // Values and identifications come back as separate lists; each parameter below needs
            // the entry with the same ID from both lists before ParameterDataFactory can build it.
            List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> rcValueCollectionCompressibility = collectorCompressibility.GetRCValueCollection(propertyManager, methodData);
            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> identificationCollectionCompressibility = collectorCompressibility.GetIdentificationCollection(propertyManager, methodData);
            
            SectionData sectionData = collectorCompressibility.CreateEmptySection();

            // The "as" cast yields null both when the ID is missing and when the entry is not a
            // bool value, and either case takes the early return below.
            IUCKeyValueBool rcUseCompressibilityValue = rcValueCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == "UseCompressibilitySetting") as IUCKeyValueBool;
            IUCKeyIdentification rcUseCompressibilityIdentification = identificationCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == "UseCompressibilitySetting");
            // Returning null rather than an empty section means the caller gets no compressibility
            // section at all when the flag cannot be read.
            if (rcUseCompressibilityValue == null || rcUseCompressibilityIdentification == null)
            {
                return null;
            }
            ParameterData parameterUseCompressibility = _parameterDataFactory.CreateByRCValue(rcUseCompressibilityIdentification, rcUseCompressibilityValue);
            sectionData.Add(parameterUseCompressibility);

            // 補正設定をしていなければテーブルデータは作らない
            if (!(rcUseCompressibilityValue.Value))
            {
                return sectionData;
            }

            // Table and column names come from the method report strings, not from the section
            // resource passed to the constructor.
            ResourceManager resourceTrendPeakMethod = MethodReportStrings.ResourceManager;
            
            TableData tableCompressibility = new TableData();
            tableCompressibility.ID = "TableCompressibility";
            tableCompressibility.Name = resourceTrendPeakMethod.GetString(tableCompressibility.ID);
            sectionData.Add(tableCompressibility);

            // Incremented only when a row is actually added, so row indices stay contiguous from 0
            // even when pump/solvent pairs are skipped.
            int rowIndex = 0;
            // Key is the pump letter; the value lists the solvents that produced a row, in the
            // same order the rows were added, which lets row labels be matched to rows by position
            // later.
            Dictionary<string, List<string>> pumpSolventDictionry = new Dictionary<string,List<string>>();
            List<string> pumpNoList = new List<string>();
            pumpNoList.Add("A");
            pumpNoList.Add("B");
            pumpNoList.Add("C");
            foreach(string pumpNo in pumpNoList)
            {
                pumpSolventDictionry.Add(pumpNo, new List<string>());
                List<string> solventList = new List<string>();
                solventList.Add("A");
                solventList.Add("B");
                solventList.Add("C");
                solventList.Add("D");
                foreach(string solvent in solventList)
                {
                    // For example, pump "B" and solvent "C" give "PumpB_CompressC", so the lookups
                    // use "PumpB_CompressC_Mode" and "PumpB_CompressC_Value".
                    string rcBaseID = "Pump" + pumpNo + "_" + "Compress" + solvent;

                    // 使用しているかどうか
                    IUCKeyValueInt rcComoressibilityModeValue = rcValueCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_" + "Mode") as IUCKeyValueInt;
                    IUCKeyIdentification rcComoressibilityModeIdentification = identificationCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_" + "Mode");
                    // A pair is skipped silently unless the Mode entry exists as an int value and
                    // has an identification.
                    if (rcComoressibilityModeValue != null && rcComoressibilityModeIdentification != null)
                    {
                        // 初期圧縮係数
                        IUCKeyValueDouble rcCompressibilityValueValue = rcValueCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_" + "Value") as IUCKeyValueDouble;
                        IUCKeyIdentification rcCompressibilityValueIdentification = identificationCollectionCompressibility.FirstOrDefault(oneValue => oneValue.ID == rcBaseID + "_" + "Value");
                        // The row is created only once both Mode and Value are usable, so every
                        // row holds exactly these two parameters before the label is inserted.
                        if (rcCompressibilityValueValue != null && rcCompressibilityValueIdentification != null)
                        {
                            RowData rowCompressibility = new RowData();
                            rowCompressibility.RowIndex = rowIndex;
                            tableCompressibility.Add(rowCompressibility);
                            rowIndex++;

                            // 使用しているかどうか
                            ParameterData parameterDataComoressibilityMode = _parameterDataFactory.CreateByRCValue(rcComoressibilityModeIdentification, rcComoressibilityModeValue);
                            rowCompressibility.Add(parameterDataComoressibilityMode);

                            // 圧縮係数
                            ParameterData parameterDataCompressibilityValue = _parameterDataFactory.CreateByRCValue(rcCompressibilityValueIdentification, rcCompressibilityValueValue);
                            rowCompressibility.Add(parameterDataCompressibilityValue);

                            // Recorded only after the row exists, keeping this dictionary in step
                            // with the table rows.
                            pumpSolventDictionry[pumpNo].Add(solvent);
                        }
                    }
                }
            }

            // 移動相の行に記載する列名の書式
            // もし、ポンプAのソルベントAとソルベントBを使っているとすると　{0} - {1}
            Dictionary<string, string> rowNameFormat = GetRowNameFormat(pumpSolventDictionry);
            List<string> rowNameList = GetRowName(pumpSolventDictionry, rowNameFormat);
            for (int index = 0; index < rowNameList.Count; ++index)
            {
                // Stops if there are more labels than rows, so indexing Row never goes out of
                // range.
                if (tableCompressibility.Row.Count <= index)
                {
                    break;
                }
                ParameterData rowNameParam = new ParameterData();
                rowNameParam.ID = "MobilePhase";
                rowNameParam.Name = MethodReportStrings.Compressibility_MobilePhase;
                rowNameParam.Value = rowNameList[index];
                rowNameParam.Unit = string.Empty;
                // Inserting at position 0 puts the label ahead of the Mode and Value parameters,
                // so each row's three cells line up with the three column headers set below.
                tableCompressibility.Row[index].Parameter.Insert(0, rowNameParam);
            }

            // テーブルに列名を入れる
            List<string> columnNameList = new List<string>() { string.Empty, MethodReportStrings.TableCompressibilityColComposition, MethodReportStrings.TableCompressibilityColCompressibility };
            tableCompressibility.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(columnNameList, string.Empty, null, true));

            return sectionData;
        }

        /// <summary>
        /// ポンプのNo、溶媒名から行名を作る
        /// </summary>
        /// <param name="pumpSolventDictionary">Key:ポンプのNo、Value:溶媒名</param>
        /// <param name="rowNameFormat">行名のフォーマット</param>
        /// <returns>行名のリスト</returns>
        private List<string> GetRowName(Dictionary<string, List<string>> pumpSolventDictionary, Dictionary<string, string> rowNameFormat)
        {
            List<string> rowNameList = new List<string>();

            foreach (KeyValuePair<string, List<string>> kv in pumpSolventDictionary)
            {
                foreach (string solvent in kv.Value)
                {
                    if (rowNameFormat.ContainsKey(kv.Key) == true)
                    {
                        string rowName = string.Format(rowNameFormat[kv.Key], kv.Key, solvent);
                        rowNameList.Add(rowName);
                    }
                }
            }
            return rowNameList;
        }

        /// <summary>
        /// ポンプのNo、溶媒名から行名のフォーマットを作る
        /// </summary>
        /// <param name="pumpSolventDictionary">Key:ポンプのNo、Value:溶媒名</param>
        /// <returns>行名のフォーマット（Key:ポンプのNo、Value:行名の書式）</returns>
        private Dictionary<string, string> GetRowNameFormat(Dictionary<string, List<string>> pumpSolventDictionary)
        {
            bool isPumpNoHasTwoSolvent = false;
            List<string> pumpNoList = new List<string>();
            pumpNoList.Add("A");
            pumpNoList.Add("B");
            pumpNoList.Add("C");
            foreach (string pumpNo in pumpNoList)
            {
                if (pumpSolventDictionary.ContainsKey(pumpNo) && pumpSolventDictionary[pumpNo].Count != 0)
                {
                    // Becomes true as soon as any one pump has more than one solvent, and then
                    // stays true for the rest of the loop.
                    isPumpNoHasTwoSolvent |= (pumpSolventDictionary[pumpNo].Count > 1);
                }
            }
            
            // {0} = ポンプのNo、{1} = 溶媒の名前
            // 移動相{0}の場合 ： Mobile Phase {0}
            // 移動相{0}-{1}の場合 ： Mobile Phase A - C
            System.Resources.ResourceManager resourceReport = MethodReportStrings.ResourceManager;
            string formatMobilePhaseWithoutSolvent = resourceReport.GetString("TableCompressibilityRowMobilePhase");
            // Placeholder 0 is filled with the pump letter by GetRowName.
            string formatMobilePhasePumpNo = GetFormat(formatMobilePhaseWithoutSolvent, 0);
            string formatMobilePhaseSolvent = resourceReport.GetString("TableCompressibilityRowSolvent");
            // Placeholder 1 is filled with the solvent letter.
            string formatMobilePhaseSolvent2 = GetFormat(formatMobilePhaseSolvent, 1);
            StringOperationService stringOperationService = new StringOperationService();
            int formatLength = stringOperationService.GetByteLength(formatMobilePhaseSolvent);
            Dictionary<string, string> rowNameDict = new Dictionary<string, string>();
            foreach (string pumpNo in pumpNoList)
            {
                if (pumpSolventDictionary.ContainsKey(pumpNo) && pumpSolventDictionary[pumpNo].Count != 0)
                {
                    if (_isLPGE)
                    {
                        rowNameDict.Add(pumpNo, GetFormat(formatMobilePhaseWithoutSolvent, 1));
                    }
                    else if (isPumpNoHasTwoSolvent == true)
                    {
                        // The solvent suffix is added only for pumps that have more than one
                        // solvent, even when the table-wide flag is set.
                        string rowChangeMobilePhaseSolvent2 = (pumpSolventDictionary[pumpNo].Count > 1) ? " - " + formatMobilePhaseSolvent2 : string.Empty;
                        string rowName = formatMobilePhasePumpNo + rowChangeMobilePhaseSolvent2;
                        rowNameDict.Add(pumpNo, rowName);
                    }
                    else
                    {
                        rowNameDict.Add(pumpNo, formatMobilePhasePumpNo);
                    }
                }
            }
            return rowNameDict;
        }

        /// <summary>
        /// 名前とポンプのNo、ソルベントのNoを足して書式を作る
        /// </summary>
        /// <param name="titleName">名前</param>
        /// <param name="no">ポンプのNo、ソルベントのNo</param>
        /// <returns>生成した書式</returns>
        private string GetFormat(string titleName, int no)
        {
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append(titleName);
            strBuild.Append(" ");
            strBuild.Append("{");
            strBuild.Append(no.ToString());
            strBuild.Append("}");
            return strBuild.ToString();
        }
    }

    #endregion
}
