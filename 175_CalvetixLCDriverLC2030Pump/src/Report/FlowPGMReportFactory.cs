/*
 * Builds the FLOW PROGRAM section of a method report from the flow program steps held in the
 * method data. Create first runs ConvertFlowProgramData, which turns each FlowProgramData step
 * into a key-value collection through GetFlowProgramDataValue and appends it to the shared
 * _flowProgram list. Create then emits one table row per collected entry through
 * CreateFlowProgramRow. Each row reads its values back by ID with GetValueEntry and formats them
 * with CreateReportParameterData, so the ID constants are the only link between the conversion
 * step and the row-building step. Concentration and curve columns exist only when the method's
 * operation mode is BGE.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    public class FlowPGMReportFactory
    {
        private MethodData _methodData;
        private List<FlowProgramData> _flowProgramList;
        private ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// Step collections built by ConvertFlowProgramData, one per flow program step in list
        /// order; Create reads it by index, so the list position becomes the row index.
        /// </summary>
        private List<IUCKeyValueCollection> _flowProgram = new List<IUCKeyValueCollection>();

        /// <summary>
        /// Line length limit for cell text in the FLOW PROGRAM table, applied to the table format
        /// in Create.
        /// </summary>
        private readonly int MAX_LINE_LENGTH = 70;
        /// <summary>
        /// Entry IDs are shared by GetFlowProgramDataValue, which stores values under them, and
        /// CreateFlowProgramRow, which looks them up; renaming one without the other silently drops
        /// that column from the report.
        /// </summary>
        private readonly string ID_TIME = "Time";
        private readonly string ID_FLOW = "Flow";
        private readonly string ID_BCONC = "BConc";
        private readonly string ID_CCONC = "CConc";
        private readonly string ID_DCONC = "DConc";
        private readonly string ID_BCURVE = "BCurve";
        private readonly string ID_CCURVE = "CCurve";
        private readonly string ID_DCURVE = "DCurve";

        /// <summary>
        /// 静的PGM情報の作成に必要な情報を設定して初期化
        /// </summary>
        /// <param name="parameterDataFactory">パラメータデータファクトリ</param>
        /// <param name="methodData">メソッドデータ</param>
        public FlowPGMReportFactory(ParameterDataFactory parameterDataFactory, MethodData methodData)
        {
            _methodData = methodData;
            // FlowProgram is read here, so methodData must not be null when the factory is
            // constructed, even though GetFlowProgramDataValue later checks _methodData for null.
            _flowProgramList = methodData.FlowProgram;
            _parameterDataFactory = parameterDataFactory;
        }

        /// <summary>
        /// FlowProgramのデータ変換
        /// </summary>
        public void ConvertFlowProgramData()
        {
            // Steps are converted in list order; GetFlowProgramDataValue always returns a
            // collection, so a null step still adds an empty collection here and later produces a
            // row with no cells.
            foreach (FlowProgramData oneFlowProgram in _flowProgramList)
            {
                IUCKeyValueCollection collection = GetFlowProgramDataValue(oneFlowProgram);
                if (collection != null)
                {
                    _flowProgram.Add(collection);
                }
            }
        }

        /// <summary>
        /// FlowProgramの変換
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IUCKeyValueCollection GetFlowProgramDataValue(FlowProgramData data)
        {
            // Starts empty; for null data it is returned with no entries and no ID set.
            IUCKeyValueCollection aKeyValueCollection = new KeyValueCollection();            // IUCに応じたパラメータ集合

            if (data != null)
            {
                // Each entry is created with a 0.0 default and a localized label, then overwritten
                // with the step's value; Time and Flow are present for every non-null step.
                IUCKeyValue tTime = new KeyValueDouble_Identification(ID_TIME, 0.0, MethodReportStrings.FlowProgram_Time);
                IUCKeyValue tFlow = new KeyValueDouble_Identification(ID_FLOW, 0.0, MethodReportStrings.FlowProgram_Flow);
                ((IUCKeyValueDouble)tTime).Value = data.Time;
                ((IUCKeyValueDouble)tFlow).Value = data.Flow;
                ((IUCKeyValue)aKeyValueCollection).ID = "FlowProgramData";
                aKeyValueCollection.Add(tTime);
                aKeyValueCollection.Add(tFlow);

                if (_methodData != null)
                {
                    EnumPumpMode tMode = this._methodData.OperationMode;

                    // Only the BGE operation mode adds the B, C and D concentration and curve
                    // entries; every other mode leaves the step with Time and Flow only, and
                    // CreateFlowProgramRow then emits just those two cells.
                    switch (tMode)
                    {
                        case EnumPumpMode.BGE:
                            {
                                IUCKeyValue tBConc = new KeyValueDouble_Identification(ID_BCONC, 0.0, MethodReportStrings.FlowProgram_BConc);
                                IUCKeyValue tBCurve = new KeyValueDouble_Identification(ID_BCURVE, 0.0, MethodReportStrings.FlowProgram_BCurve);
                                IUCKeyValue tCConc = new KeyValueDouble_Identification(ID_CCONC, 0.0, MethodReportStrings.FlowProgram_CConc);
                                IUCKeyValue tCCurve = new KeyValueDouble_Identification(ID_CCURVE, 0.0, MethodReportStrings.FlowProgram_CCurve);
                                IUCKeyValue tDConc = new KeyValueDouble_Identification(ID_DCONC, 0.0, MethodReportStrings.FlowProgram_DConc);
                                IUCKeyValue tDCurve = new KeyValueDouble_Identification(ID_DCURVE, 0.0, MethodReportStrings.FlowProgram_DCurve);
                                ((IUCKeyValueDouble)tBConc).Value = data.PercentB;
                                ((IUCKeyValueDouble)tCConc).Value = data.PercentC;
                                ((IUCKeyValueDouble)tDConc).Value = data.PercentD;
                                ((IUCKeyValueDouble)tBCurve).Value = (double)data.CurveB;
                                ((IUCKeyValueDouble)tCCurve).Value = (double)data.CurveC;
                                ((IUCKeyValueDouble)tDCurve).Value = (double)data.CurveD;
                                // Concentrations are added before curves; the curves were cast to
                                // double above so that the row builder can read every entry as
                                // IUCKeyValueDouble.
                                aKeyValueCollection.Add(tBConc);
                                aKeyValueCollection.Add(tCConc);
                                aKeyValueCollection.Add(tDConc);
                                aKeyValueCollection.Add(tBCurve);
                                aKeyValueCollection.Add(tCCurve);
                                aKeyValueCollection.Add(tDCurve);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }

            return aKeyValueCollection;
        }

        #region ReportSectionの表作成関係

        /// <summary>
        ///  FLOW PROGRAMのReportSectionを作成する
        /// </summary>
        /// <returns>レポートの出力を格納したSectionData。FLOW PROGRAMが無い場合はnull</returns>
        public SectionData Create()
        {
            // Fills _flowProgram from the method's steps first; an empty flow program leaves it
            // empty and the method returns null, so callers must handle a missing section.
            ConvertFlowProgramData();
            if (_flowProgram.Count == 0 || _flowProgram == null)
            {
                return null;
            }

	        SectionData tSectionData = new SectionData();
	        ((ReportBase)tSectionData).ID = "FlowProgram";
            ((ReportBase)tSectionData).Name = MethodReportStrings.FlowProgram;
	
	        // Table作成
	
	        TableData tTableData = new TableData();		// テーブル情報格納用
	        ((ReportBase)tTableData).ID   = ((ReportBase)tSectionData).ID;
	        ((ReportBase)tTableData).Name = ((ReportBase)tSectionData).Name;

            //カラムの内容を自動改行するように設定
            DataHelper.ReportTableFormat.TableChart_ColumnRowName tableFormat = new DataHelper.ReportTableFormat.TableChart_ColumnRowName();
            tableFormat.ChangeMaxLineLength(MAX_LINE_LENGTH);
            tTableData.SetTabelFormat(tableFormat);

            // 行情報作成
	        for (int i=0; i<_flowProgram.Count; ++i)
	        {
		        // The loop index becomes the row index, so rows are numbered from 0 in flow
		        // program order.
		        RowData  tRowData  = this.CreateFlowProgramRow(i, _flowProgram[i]);
		        tTableData.Add(tRowData);
	        }
	        tSectionData.Add(tTableData);
	        return tSectionData;
        }

        /// <summary>
        /// パラメータ情報集合のReportSection用Row作成を行う
        /// </summary>
        /// <param name="rowId">行ID</param>
        /// <param name="flowProgramParameterCollection">FlowProgram修正情報が収納されているパラメータ集合</param>
        /// <returns>当該のFLOWPROGRAMのレポート情報を格納したRowData</returns>
        private RowData CreateFlowProgramRow(int rowId, IUCKeyValueCollection flowProgramParameterCollection)
        {
            RowData oneRowData = new RowData();
            oneRowData.RowIndex = rowId;

            // Each entry is looked up by ID and cast; a missing entry, or one that is not a
            // double, gives null and its cell is left out of the row.
            var time = GetValueEntry(flowProgramParameterCollection, ID_TIME) as IUCKeyValueDouble;
            var flow = GetValueEntry(flowProgramParameterCollection, ID_FLOW) as IUCKeyValueDouble;
            var b = GetValueEntry(flowProgramParameterCollection, ID_BCONC) as IUCKeyValueDouble;
            var c = GetValueEntry(flowProgramParameterCollection, ID_CCONC) as IUCKeyValueDouble;
            var d = GetValueEntry(flowProgramParameterCollection, ID_DCONC) as IUCKeyValueDouble;

            // Concentrations are gathered into mapA in B, C, D order and are written after Time
            // and Flow; the curves in mapB follow them.
            Dictionary<string, MappedValue> mapA = new Dictionary<string, MappedValue>();
            if (b != null)
            {
                var bMappedValue = new MappedValue(b, MethodReportStrings.FlowProgram_BConc);
                mapA.Add(ID_BCONC, bMappedValue);
            }
            if (c != null)
            {
                var cMappedValue = new MappedValue(c, MethodReportStrings.FlowProgram_CConc);
                mapA.Add(ID_CCONC, cMappedValue);
            }
            if (d != null)
            {
                var dMappedValue = new MappedValue(d, MethodReportStrings.FlowProgram_DConc);
                mapA.Add(ID_DCONC, dMappedValue);
            }

            var bCurve = GetValueEntry(flowProgramParameterCollection, ID_BCURVE) as IUCKeyValueDouble;
            var cCurve = GetValueEntry(flowProgramParameterCollection, ID_CCURVE) as IUCKeyValueDouble;
            var dCurve = GetValueEntry(flowProgramParameterCollection, ID_DCURVE) as IUCKeyValueDouble;

            Dictionary<string, MappedValue> mapB = new Dictionary<string, MappedValue>();
            if (bCurve != null)
            {
                var bMappedValue = new MappedValue(bCurve, MethodReportStrings.FlowProgram_BCurve);
                mapB.Add(ID_BCURVE, bMappedValue);
            }
            if (cCurve != null)
            {
                var cMappedValue = new MappedValue(cCurve, MethodReportStrings.FlowProgram_CCurve);
                mapB.Add(ID_CCURVE, cMappedValue);
            }
            if (dCurve != null)
            {
                var dMappedValue = new MappedValue(dCurve, MethodReportStrings.FlowProgram_DCurve);
                mapB.Add(ID_DCURVE, dMappedValue);
            }

            // Time uses the minute unit with 2 decimals and Flow uses mL/min with 4 decimals; for
            // example, a flow of 1 prints as "1.0000".
            if (time != null)
            {
                ParameterData parameterTime = CreateReportParameterData(ID_TIME, MethodReportStrings.FlowProgram_Time, UnitString.Unit_Minute, time.Value, 2);
                oneRowData.Add(parameterTime);
            }

            if (flow != null)
            {
                ParameterData parameterFlow = CreateReportParameterData(ID_FLOW, MethodReportStrings.FlowProgram_Flow, UnitString.Unit_mL_per_min, flow.Value, 4);
                oneRowData.Add(parameterFlow);
            }

            foreach (var item in mapA)
            {
                // Concentrations get the percent unit and 1 decimal, so 12.34 prints as "12.3".
                ParameterData parameterItem = CreateReportParameterData(item.Key, item.Value.resource, UnitString.Unit_Percent, item.Value.value, 1);
                oneRowData.Add(parameterItem);
            }
            foreach (var item in mapB)
            {
                // Curves carry no unit and 0 decimals, so a curve value of 3 prints as "3".
                ParameterData parameterItem = CreateReportParameterData(item.Key, item.Value.resource, null, item.Value.value, 0);
                oneRowData.Add(parameterItem);
            }

            return oneRowData;
        }

        /// <summary>
        /// Takes the entry's double value at construction and pairs it with its report label, so
        /// the B, C, D loops in CreateFlowProgramRow can share one shape.
        /// </summary>
        private class MappedValue
        {
            public double value;
            public string resource;

            public MappedValue(IUCKeyValueDouble keyValue, string strResource)
            {
                this.value = keyValue.Value;
                this.resource = strResource;
            }
        }

        /// <summary>
        /// Flow programStructからIDに対応するKeyValueを取得する
        /// </summary>
        /// <param name="flowProgramStruct">flow programのパラメータ集合</param>
        /// <param name="id">取得したいプロパティのID</param>
        /// <returns>与えられたプロパティと等しいIDが存在した場合はそのIKeyValueinterfaceを返却する。存在しない場合はnullを返却する</returns>
        public IUCKeyValue GetValueEntry(IUCKeyValueCollection flowProgramStruct, string id)
        {
            // Returns the first entry whose ID matches with case-sensitive string equality, or
            // null when none matches; if IDs are duplicated, the earliest in Entries order wins.
            return flowProgramStruct.Entries.ToList().FirstOrDefault(oneEntry => oneEntry.ID == id);
        }

        /// <summary>
        /// Flow programに対応したReportParameterDataを作成
        /// </summary>
        /// <param name="id">Report用ID</param>
        /// <param name="name">Report用Display Name</param>
        /// <param name="unit">単位 null,string.Empty可</param>
        /// <param name="value">値</param>
        /// <param name="digit">小数点桁数</param>
        /// <returns></returns>
        public ParameterData CreateReportParameterData(string id, string name, string unit, double value, int digit)
        {
            // Builds a fixed-point format such as "{0:f2}" from digit, so a value of 1.5 with
            // digit 2 gives "1.50", with the separator of the current culture; digit 0 rounds to a
            // whole number.
            string stringFormat = "{0:f" + digit.ToString() + "}";
            ParameterData reportParameterData = new ParameterData();
            ((ReportBase)reportParameterData).ID = id;
            ((ReportBase)reportParameterData).Name = name;
            reportParameterData.Unit = unit;
            reportParameterData.Value = string.Format(stringFormat, value);

            return reportParameterData;
        }
        #endregion
    }
}
