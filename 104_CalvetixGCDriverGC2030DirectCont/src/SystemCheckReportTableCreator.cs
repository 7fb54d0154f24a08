using System.Collections.Generic;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.SystemCheck;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// The table for creating GCZExtSysCheckReportTable.
    /// Create a table from SystemCheckResult.
    /// </summary>
    public class SystemCheckReportTableCreator
    {
        #region === Public Members ===

        /// <summary>
        /// Table ID:LCDFan
        /// </summary>
         public static readonly string ID_TABLE_LCDFAN = "LCDAndFan";
        /// <summary>
        /// Table ID:Septum
        /// </summary>
         public static readonly string ID_TABLE_SEPTUM = "Septum";
        /// <summary>
        /// Table ID:Insert
        /// </summary>
         public static readonly string ID_TABLE_INSERT = "Insert";
        /// <summary>
        /// Table ID:CRG
        /// </summary>
         public static readonly string ID_TABLE_CRG = "CRG";
        /// <summary>
        /// Table ID:AOCSyringe
        /// </summary>
         public static readonly string ID_TABLE_AOCSYRINGE = "AOCSyringe";
        /// <summary>
        /// Table ID:HeatSensorUsedTime
        /// </summary>
         public static readonly string ID_TABLE_HEATSENSORUSEDTIME = "HeatSensorUsedTime";
        /// <summary>
        /// Table ID:HeatSensor
        /// </summary>
         public static readonly string ID_TABLE_HEATSENSOR = "HeatSensor";
        /// <summary>
        /// Table ID:OverHeat
        /// </summary>
         public static readonly string ID_TABLE_OVERHEAT = "OverHeat";
        /// <summary>
        /// Table ID:DC
        /// </summary>
         public static readonly string ID_TABLE_DC = "DC";
        /// <summary>
        /// Table ID:Enviroment
        /// </summary>
         public static readonly string ID_TABLE_ENVIRONMENT = "Environment";
        /// <summary>
        /// Table ID:PrimePressure
        /// </summary>
         public static readonly string ID_TABLE_PRIMEPRESSURE = "PrimePressure";
        /// <summary>
        /// Table ID:CPU
        /// </summary>
         public static readonly string ID_TABLE_CPU = "CPU";
        /// <summary>
        /// Table ID:DetROM
        /// </summary>
         public static readonly string ID_TABLE_DETROM = "DetROM";
        /// <summary>
        /// Table ID:DetAD
        /// </summary>
         public static readonly string ID_TABLE_DETAD = "DetAD";
        /// <summary>
        /// Table ID:DetHighVoltage
        /// </summary>
         public static readonly string ID_TABLE_DETHIGHVOLTAGE = "DetHighVoltage";
        /// <summary>
        /// Table ID:DetIgnitePulse
        /// </summary>
         public static readonly string ID_TABLE_DETIGNITEPULSE = "DetIgnitePulse";
        /// <summary>
        /// Table ID:DetIgniteAction
        /// </summary>
         public static readonly string ID_TABLE_DETIGNITEACTION = "DetIgniteAction";
        /// <summary>
         /// Table ID:ECDCell
        /// </summary>
        public static readonly string ID_TABLE_ECDCELL = "ECDCell";
        /// <summary>
         /// Table ID:CarrierGasFlow
        /// </summary>
        public static readonly string ID_TABLE_CARRIERGASFLOW = "CarrierGasFlow";
        /// <summary>
         /// Table ID:FlowAD
        /// </summary>
        public static readonly string ID_TABLE_FLOWAD = "FlowAD";
        /// <summary>
         /// Table ID:FlowROM
        /// </summary>
         public static readonly string ID_TABLE_FLOWROM = "FlowROM";
        /// <summary>
         /// Table ID:FlowControl
        /// </summary>
        public static readonly string ID_TABLE_FLOWCONTROL = "FlowControl";

        #endregion

        #region === Constructor ===

        /// <summary>
        /// Constructor setting the system check result.
        /// </summary>
        /// <param name="systemCheckResult">SystemCheckResult</param>
        public SystemCheckReportTableCreator( SystemCheckResult systemCheckResult )
        {
            // With this constructor _config stays null, and null is then what GetRowID passes to
            // ToRowID for every table other than heat-sensor used time.
            _resultRowData = systemCheckResult;
        }
        /// <summary>
        /// Constructor setting the system check result and config data.
        /// </summary>
        /// <param name="config">Config data</param>
        /// <param name="systemCheckResult">SystemCheckResult</param>
        public SystemCheckReportTableCreator( GCZConfigData config, SystemCheckResult systemCheckResult )
        {            
            _config = config;

            _resultRowData = systemCheckResult;
        }
        #endregion

        #region === Private Members ===
        /// <summary>
        /// Setting text of result
        /// </summary>
        /// <param name="result">Result code</param>
        private string GetReportResultString(DrepResultCode result)
        {
            // Only Pass and Fail map to report texts; any other code shows its enum name.
            switch(result)
            {
                case DrepResultCode.Pass:
                    return RESULT_TEXT_PASSED;
                case DrepResultCode.Fail:
                    return RESULT_TEXT_FAILED;
                default:
                    return result.ToString();
            }
        }        
        #endregion

        #region === Public Members ===

        /// <summary>
        /// Create GCZExtSysCheckReportTableResult
        /// </summary>
        /// <param name="itemIDs">ItemID</param>
        /// <returns>GCZExtSysCheckReportTableResult</returns>
        public ExtSysCheckReportTable CreateExtTable( string tableID, params ESystemCheckResultItemID[] itemIDs )
        {
            // Defaults to a full table with result, current value, threshold and rate columns.
            return CreateExtTable(tableID, ESystemCheckTableType.Full, itemIDs);
        }
        /// <summary>
        /// Create GCZExtSysCheckReportTableResult
        /// </summary>
        /// <param name="itemIDs">ItemID</param>
        /// <param name="type">Table type</param>
        /// <returns>GCZExtSysCheckReportTableResult</returns>
        public ExtSysCheckReportTable CreateExtTable(string tableID, ESystemCheckTableType type, params ESystemCheckResultItemID[] itemIDs)
        {
            // An empty format means the current values use the float's default ToString.
            return CreateExtTable(tableID, type, string.Empty, itemIDs);
        }

        /// <summary>
        /// Create GCZExtSysCheckReportTableResult
        /// </summary>
        /// <param name="itemIDs">ItemID</param>
        /// <param name="type">Table type</param>
        /// <param name="valueFormat">Value format</param>
        /// <returns>GCZExtSysCheckReportTableResult</returns>
        public ExtSysCheckReportTable CreateExtTable(string tableID, ESystemCheckTableType type, string valueFormat, params ESystemCheckResultItemID[] itemIDs)
        {
            // Returns null when no requested item yields a row. It also returns null for a table
            // type not handled by the caption switch, so callers must handle null.
            ExtSysCheckReportTable result = null;

            List<ExtSysCheckReportTableRow> RowItem = new List<ExtSysCheckReportTableRow>(); 

            // Rows follow the order of itemIDs. Duplicate IDs produce duplicate rows, and an empty
            // array gives a null result.
            foreach(ESystemCheckResultItemID temp in itemIDs)
            {
                var resultItem = _resultRowData.GetResultItem(temp);
                // Items missing from the result are skipped silently.
                if(resultItem != null)
                {
                    //If success or fail display
                    if(resultItem.Result == DrepResultCode.Pass || resultItem.Result == DrepResultCode.Fail)
                    {
                        List<ExtSysCheckReportKeyValue> items = new List<ExtSysCheckReportKeyValue>();
                        
                        string rowID = GetRowID(tableID, resultItem.ItemID);

                        items.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, rowID));
                        items.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultItem.Result)));

                        //Setting value
                        if(type == ESystemCheckTableType.Full || type == ESystemCheckTableType.NoThreshold)
                        {
                            string CurrentValue;
                            if (!string.IsNullOrEmpty(valueFormat))
                            {
                                float tmpValue = resultItem.ActualValue;
                                CurrentValue = tmpValue.ToString(valueFormat);
                            }
                            else
                            {
                                CurrentValue = resultItem.ActualValue.ToString();
                            }
                            items.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, CurrentValue));
                        }
                        if (type == ESystemCheckTableType.Full)
                        {
                            string CurrentRate;
                            // A zero threshold leaves the rate empty and avoids a division by
                            // zero, which for floats would give infinity or NaN.
                            if (resultItem.Threashold != 0)
                            {
                                // Actual as a percentage of the threshold, e.g. 45 against 60
                                // gives 75, shown as "75%". Values over the threshold give rates
                                // above 100%.
                                float rate = (resultItem.ActualValue * 100 / resultItem.Threashold);
                                // F0 rounds to a whole percent, e.g. 74.6 becomes "75%".
                                CurrentRate = rate.ToString("F0") + "%";
                            }
                            else
                            {
                                CurrentRate = string.Empty;
                            }
                            // The threshold always uses the float's default ToString; valueFormat
                            // applies only to the current value.
                            items.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultItem.Threashold.ToString()));
                            items.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, CurrentRate));
                        }

                        ExtSysCheckReportTableRow row = new ExtSysCheckReportTableRow(items);

                        RowItem.Add(row);
                    }
                }
            }
        
            // No caption or table is built when no row qualified.
            if(RowItem.Count > 0)
            {
                ExtSysCheckReportTableCaption caption;

                switch (type)
                {
                    case ESystemCheckTableType.OnlyResult:
                        // The second list names the columns these rows leave out, so the caption
                        // matches the key/values added in the loop above.
                        caption = new ExtSysCheckReportTableCaption(
                                                        new List<string> { ROW_ID, RESULT_ID },
                                                        new List<string> { CURRENT_ID, THRESHOLD_ID, RATE_ID });

                        result = new ExtSysCheckReportTable(tableID, RowItem, caption);
                        break;

                    case ESystemCheckTableType.NoThreshold:
                        caption = new ExtSysCheckReportTableCaption(
                                                        new List<string> { ROW_ID, RESULT_ID, CURRENT_ID },
                                                        new List<string> { THRESHOLD_ID, RATE_ID });

                        result = new ExtSysCheckReportTable(tableID, RowItem, caption);
                        break;
                    case ESystemCheckTableType.Full:
                        caption = new ExtSysCheckReportTableCaption(
                                                        new List<string> { ROW_ID, RESULT_ID, CURRENT_ID, THRESHOLD_ID, RATE_ID });

                        result = new ExtSysCheckReportTable(tableID, RowItem, caption);
                        break;
                    default:
                        break;
                }
                                
            }

            return result;
        }
        
        /// <summary>
        /// Get row ID
        /// </summary>
        /// <param name="tableID">Table ID</param>
        /// <param name="itemID">Item ID</param>
        /// <returns>Row ID</returns>
        private string GetRowID(string tableID, ESystemCheckResultItemID itemID)
        {
            // The heat-sensor used-time table has its own row-ID scheme, which does not use the
            // config data.
            if (tableID == ID_TABLE_HEATSENSORUSEDTIME)
            {
                return SystemCheckRowIDCreator.ToHeatSensorUsedTimeRowID(itemID);
            }
            else
            {
                // Other tables derive row IDs with the config data, which is null when the
                // single-argument constructor was used.
                return SystemCheckRowIDCreator.ToRowID(itemID, _config);
            }
        }
        #endregion

        #region === Constants ===

        /// <summary>
        /// RowID
        /// </summary>
        private const string ROW_ID = "RowID";
        /// <summary>
        /// RowResult
        /// </summary>
        private const string RESULT_ID = "RowResult";
        /// <summary>
        /// RowCurrent
        /// </summary>
        private const string CURRENT_ID = "RowCurrent";
        /// <summary>
        /// RowThreshold
        /// </summary>
        private const string THRESHOLD_ID = "RowThreshold";
        /// <summary>
        /// RowRate
        /// </summary>
        private const string RATE_ID = "RowRate";
        /// <summary>
        /// RowKeyValue
        /// </summary>
        private const string ROW_ITEM_ID = "RowKeyValue";
        /// <summary>
        /// RESULT_TEXT_PASSED display in report
        /// </summary>
        private const string RESULT_TEXT_PASSED = "Passed";
        /// <summary>
        /// RESULT_TEXT_FAILED display in report
        /// </summary>
        private const string RESULT_TEXT_FAILED = "Failed";
        /// <summary>
        /// percent
        /// </summary>
        private const string percent = "%"; 

        #endregion

        #region === Private Members ===
        /// <summary>
        /// Result
        /// </summary>
        private SystemCheckResult _resultRowData;
        /// <summary>
        /// Config data
        /// </summary>
        private GCZConfigData _config;
        #endregion

    }
}
