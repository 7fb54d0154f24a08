/*
 * Turns an HS20 system-check result into a report, paired with an OK/NG command response, or
 * rebuilds both from XML received later. The first constructor walks ten fixed checks of the raw
 * result and emits one table row for each check whose result is pass or fail. It wraps those rows
 * in one table and one section, then pairs them with the overall result and with module info taken
 * from the config. The second constructor parses an XML string and marks the response invalid when
 * the report element is missing or fails its own validity check. After either constructor, ToXML,
 * GetReportXML and GetReportResources serialize or convert the stored report, while Isvalid and
 * GetID read the stored response.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.GCDriverExtension;
using System.Xml.Linq;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    ///  Result command response.
    /// </summary>
    public class ResultRequestResponse : ICommandResponseSystemCheckResource
    {
        /// <summary>
        /// Section and table identifiers written into the report; the raw-data constructor produces
        /// exactly one section holding one table.
        /// </summary>
        private const string ID_REPORT_SECTION = "HS20SystemCheck";
        private const string ID_TABLE_SECTION = "HS20SystemCheckResults";

        /// <summary>
        /// Column keys for each row: every row carries these five keys in the order row name,
        /// result, current, threshold, rate.
        /// </summary>
        private const string ROW_ID = "RowID";
        private const string RESULT_ID = "RowResult";
        private const string CURRENT_ID = "RowCurrent";
        private const string THRESHOLD_ID = "RowThreshold";
        private const string RATE_ID = "RowRate";
        /// <summary>
        /// Passed as the first argument of every row key-value, alongside one of the column keys
        /// above.
        /// </summary>
        private const string ROW_ITEM_ID = "RowKeyValue";

        /// <summary>
        /// Result texts written into the result column by GetReportResultString.
        /// </summary>
        private const string PASSED_STRING = "Passed";
        private const string FAILED_STRING = "Failed";

        /// <summary>
        /// Holds the response ID and success flag. GetID and Isvalid read it, and the XML
        /// constructor may replace it with a failed copy carrying the same ID.
        /// </summary>
        private CommandResponseOKNG _okNGResponse;
        /// <summary>
        /// The report served by the getters. The raw-data constructor always sets it; the XML
        /// constructor sets it only when the report element is found.
        /// </summary>
        private ExtSysCheckReport _resultReport;

        #region constructor

        /// <summary>
        /// Maps a per-check result to the text shown in the result column; values other than pass
        /// and fail fall back to the enum member name. In the constructor it is only called after a
        /// pass-or-fail gate, so the fallback is not reached from there.
        /// </summary>
        private string GetReportResultString(HS20SystemCheckResult.Results result)
        {
            if (result == HS20SystemCheckResult.Results.Pass)
            {
                return PASSED_STRING;
            }
            else if (result == HS20SystemCheckResult.Results.Fail)
            {
                return FAILED_STRING;
            }
            else
            {
                return result.ToString();
            }
        }

        /// <summary>
        /// Result request constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="isValid">Valid</param>
        /// <param name="hs20ConfigData">HS20 config data</param>
        /// <param name="resultRawData">Raw result data</param>
        public ResultRequestResponse(string id, bool isValid, HS20ConfigData hs20ConfigData, HS20SystemCheckResult resultRawData)
        {
            // The response ID and validity flag are passed through unchanged; nothing in the raw
            // result alters them.
            _okNGResponse = new CommandResponseOKNG(id, isValid);

            // Suffix appended to each computed rate, so a rate of 75 becomes "75%".
            string resultRate = "%";
            // Rows are appended in the fixed order of the blocks below: AnalysisCount, V1Count,
            // V2Count, NeedleCheck, NeedleCount, LoopCount, TrapCount, SV1Count, SV2Count,
            // SV3Count. Any check left out by its gate is simply missing from that sequence.
            List<ExtSysCheckReportTableRow> rows = new List<ExtSysCheckReportTableRow>();

            // A row is emitted only for pass or fail; any other result value omits the row
            // entirely, so the table can end up empty. The same gate and the same five-column
            // layout repeat for every following check.
            if ((resultRawData.AnalysisCountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.AnalysisCountResult == HS20SystemCheckResult.Results.Fail))
            {
                string analysisRate;
                // A zero threshold would make the integer division throw, so the rate column is
                // left empty instead, while the threshold column still shows 0.
                if (resultRawData.AnalysisCountThreshold != 0)
                {
                    // Multiplying before dividing keeps whole-percent precision with integer math,
                    // and the remainder is truncated. For example, actual 45 and threshold 60 give
                    // 4500 / 60 = 75, shown as 75%. Actual 1 and threshold 3 give 33%, and actual
                    // 90 and threshold 60 give 150%, since nothing caps the rate at 100.
                    uint rate = (resultRawData.AnalysisCountActual * 100) / resultRawData.AnalysisCountThreshold;
                    analysisRate = rate.ToString() + resultRate;
                }
                else
                {
                    analysisRate = string.Empty;
                }
                
                // Each check gets its own new column list, so no two rows share a list.
                var columns = new List<ExtSysCheckReportKeyValue>();

                // Row name column; this literal is what identifies the check within the report
                // table.
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "AnalysisCount"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.AnalysisCountResult)));
                // Current and threshold are written as the raw numbers, independent of whether a
                // rate could be computed.
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.AnalysisCountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.AnalysisCountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, analysisRate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.V1CountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.V1CountResult == HS20SystemCheckResult.Results.Fail))
            {
                string V1Rate;
                if (resultRawData.V1CountThreshold != 0)
                {
                    uint rate = (resultRawData.V1CountActual * 100) / resultRawData.V1CountThreshold;
                    V1Rate = rate.ToString() + resultRate;
                }
                else
                {
                    V1Rate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "V1Count"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.V1CountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.V1CountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.V1CountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, V1Rate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.V2CountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.V2CountResult == HS20SystemCheckResult.Results.Fail))
            {
                string V2Rate;
                if (resultRawData.V2CountThreshold != 0)
                {
                    uint rate = (resultRawData.V2CountActual * 100) / resultRawData.V2CountThreshold;
                    V2Rate = rate.ToString() + resultRate;
                }
                else
                {
                    V2Rate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "V2Count"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.V2CountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.V2CountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.V2CountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, V2Rate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            // NeedleCheck follows the same rule as the counts: its actual and threshold values
            // produce a percentage rate in the same way.
            if ((resultRawData.NeedleCheckResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.NeedleCheckResult == HS20SystemCheckResult.Results.Fail))
            {
                string needleCheckRate;
                if (resultRawData.NeedleCheckThreshold != 0)
                {
                    uint rate = (resultRawData.NeedleCheckActual * 100) / resultRawData.NeedleCheckThreshold;
                    needleCheckRate = rate.ToString() + resultRate;
                }
                else
                {
                    needleCheckRate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "NeedleCheck"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.NeedleCheckResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.NeedleCheckActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.NeedleCheckThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, needleCheckRate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.NeedleCountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.NeedleCountResult == HS20SystemCheckResult.Results.Fail))
            {
                string needleCountRate;
                if (resultRawData.NeedleCountThreshold != 0)
                {
                    uint rate = (resultRawData.NeedleCountActual * 100) / resultRawData.NeedleCountThreshold;
                    needleCountRate = rate.ToString() + resultRate;
                }
                else
                {
                    needleCountRate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "NeedleCount"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.NeedleCountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.NeedleCountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.NeedleCountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, needleCountRate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.LoopCountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.LoopCountResult == HS20SystemCheckResult.Results.Fail))
            {
                string loopCountRate;
                if (resultRawData.LoopCountThreshold != 0)
                {
                    uint rate = (resultRawData.LoopCountActual * 100) / resultRawData.LoopCountThreshold;
                    loopCountRate = rate.ToString() + resultRate;
                }
                else
                {
                    loopCountRate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "LoopCount"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.LoopCountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.LoopCountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.LoopCountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, loopCountRate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.TrapCountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.TrapCountResult == HS20SystemCheckResult.Results.Fail))
            {
                string trapCountRate;
                if (resultRawData.TrapCountThreshold != 0)
                {
                    uint rate = (resultRawData.TrapCountActual * 100) / resultRawData.TrapCountThreshold;
                    trapCountRate = rate.ToString() + resultRate;
                }
                else
                {
                    trapCountRate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "TrapCount"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.TrapCountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.TrapCountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.TrapCountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, trapCountRate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.SV1CountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.SV1CountResult == HS20SystemCheckResult.Results.Fail))
            {
                // Same rule as the other checks, written as a conditional: a zero threshold yields
                // an empty rate, otherwise actual * 100 / threshold truncated. For example, 12 of
                // 16 gives 75%.
                string resultRateSV1 = resultRawData.SV1CountThreshold == 0 ?
                                       string.Empty : (resultRawData.SV1CountActual * 100 / resultRawData.SV1CountThreshold).ToString() + resultRate;

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "SV1Count"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.SV1CountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.SV1CountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.SV1CountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, resultRateSV1));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.SV2CountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.SV2CountResult == HS20SystemCheckResult.Results.Fail))
            {
                string SV2Rate;
                if (resultRawData.SV2CountThreshold != 0)
                {
                    uint rate = (resultRawData.SV2CountActual * 100) / resultRawData.SV2CountThreshold;
                    SV2Rate = rate.ToString() + resultRate;
                }
                else
                {
                    SV2Rate = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "SV2Count"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.SV2CountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.SV2CountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.SV2CountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, SV2Rate));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            if ((resultRawData.SV3CountResult == HS20SystemCheckResult.Results.Pass) || (resultRawData.SV3CountResult == HS20SystemCheckResult.Results.Fail))
            {
                string rateSV3;
                if (resultRawData.SV3CountThreshold != 0)
                {
                    uint rate = (resultRawData.SV3CountActual * 100) / resultRawData.SV3CountThreshold;
                    rateSV3 = rate.ToString() + resultRate;
                }
                else
                {
                    rateSV3 = string.Empty;
                }

                var columns = new List<ExtSysCheckReportKeyValue>();

                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, ROW_ID, "SV3Count"));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RESULT_ID, GetReportResultString(resultRawData.SV3CountResult)));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, CURRENT_ID, resultRawData.SV3CountActual.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, THRESHOLD_ID, resultRawData.SV3CountThreshold.ToString()));
                columns.Add(new ExtSysCheckReportKeyValue(ROW_ITEM_ID, RATE_ID, rateSV3));

                var row = new ExtSysCheckReportTableRow(columns);
                rows.Add(row);
            }

            // All rows, possibly none, go into a single table, and that table goes into a single
            // section.
            var table = new ExtSysCheckReportTable(ID_TABLE_SECTION, rows);
            var section = new ExtSysCheckReportSection(ID_REPORT_SECTION, new List<ExtSysCheckReportTable> { table });

            // The overall verdict comes only from the device's total result; it is not derived
            // from the rows built above.
            var overallResult = GetOverallResult(resultRawData.TotalResult);
            // Module info comes from the config data, and this is the only use of hs20ConfigData
            // in the constructor.
            var moduleInfo = hs20ConfigData.CreateModuleInfo();
            // The finished report holds exactly one module info entry and one section.
            _resultReport = new ExtSysCheckReport(overallResult, new List<ExtSysCheckReportUnifiedModuleInfo> { moduleInfo }, new List<ExtSysCheckReportSection> { section });
        }

        /// <summary>
        /// Maps the device's total result to the report's overall result. Unlike the per-check
        /// rows, skip is carried through here. Any value other than pass, fail or skip becomes
        /// Impossible.
        /// </summary>
        private EExtSysCheckOverallResult GetOverallResult(HS20SystemCheckResult.Results result)
        {
            if (result == HS20SystemCheckResult.Results.Pass)
            {
                return EExtSysCheckOverallResult.Passed;
            }
            else if (result == HS20SystemCheckResult.Results.Fail)
            {
                return EExtSysCheckOverallResult.Failed;
            }
            else if (result == HS20SystemCheckResult.Results.NotSelected)
            {
                return EExtSysCheckOverallResult.NoCheck;
            }
            else
            {
                return EExtSysCheckOverallResult.Impossible;
            }
        }

        /// <summary>
        /// Result command response.
        /// </summary>
        public ResultRequestResponse(string resultXmlString)
        {
            // The OK/NG response is first built from the full XML string; its ID is reused below
            // if the report turns out to be unusable.
            _okNGResponse = new CommandResponseOKNG(resultXmlString);

            // The whole string is parsed again as an XElement; malformed XML makes XElement.Parse
            // throw, and that exception leaves this constructor.
            XElement systemElement = XElement.Parse(resultXmlString);
            // Only direct children of the root are searched, so a report element nested deeper is
            // not found.
            XElement resultReportElement = systemElement.Element(ExtSysCheckReport.XML_ID);

            if (resultReportElement == null)
            {
                // Keeps the parsed ID but forces the success flag to false. _resultReport is not
                // assigned on this path, so a false Isvalid is the signal that no report is
                // present.
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
                return;
            }
            else
            {
                // The report parses itself from its element, and its own IsValid decides whether
                // the response stays successful. The report object is kept even when it is
                // invalid.
                _resultReport = new ExtSysCheckReport(resultReportElement);
                if (!_resultReport.IsValid())
                {
                    _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns ID.
        /// </summary>
        public string GetID()
        {
            // The ID always comes from the OK/NG response, whichever constructor ran.
            return _okNGResponse.GetID();
        }

        /// <summary>
        /// Returns XML.
        /// </summary>
        public string ToXML()
        {
            // The report element is nested as a child of the OK/NG element. This is the layout the
            // XML constructor reads back with its child lookup.
            XElement okng = _okNGResponse.Create();
            XElement resultReportElement = _resultReport.Create();
            okng.Add(resultReportElement);

            // Builds an XML 1.0, utf-8 declaration for the document that wraps the response
            // element.
            XDeclaration xmlHeader = new XDeclaration("1.0", "utf-8", true.ToString().ToLower());
            XDocument doc = new XDocument(xmlHeader, okng);
            
            // Each call rebuilds the elements from the current response and report, so the string
            // reflects their state at the moment of the call.
            return doc.ToString();
        }

        /// <summary>
        /// Returns valid flag.
        /// </summary>
        public bool Isvalid()
        {
            // Reflects the response's success flag. The XML constructor clears it when the report
            // element is missing or invalid; the raw-data constructor keeps the caller's isValid
            // as given.
            return _okNGResponse.IsSuccess();
        }

        /// <summary>
        /// Gets report.
        /// </summary>
        public ExtSysCheckReport GetReport()
        {
            // Returns the stored report; after the XML constructor found no report element, this
            // field was never assigned.
            return _resultReport;
        }

        /// <summary>
        /// Gets report as XML.
        /// </summary>
        public string GetReportXML()
        {
            // Serializes only the report, without the surrounding OK/NG element; this is the form
            // GetReportResources feeds back in.
            XElement resultReportElement = _resultReport.Create();

            XDeclaration xmlHeader = new XDeclaration("1.0", "utf-8", true.ToString().ToLower());
            XDocument doc = new XDocument(xmlHeader, resultReportElement);

            return doc.ToString();
        }

        /// <summary>
        /// Gets report as resources
        /// </summary>
        public IUCResources GetReportResources()
        {
            // A fresh data object is filled on every call by round-tripping the report through its
            // XML text, rather than by reading the report object directly.
            SystemCheckReportData reportData = new SystemCheckReportData();
            reportData.UpdateByReportXML(GetReportXML());
            // The populated data is exposed through UCResources with a DefaultValueConverter, and
            // each call returns a new resources instance.
            return new UCResources(new DefaultValueConverter(), reportData);
        }
    }
}
