/*
 * Turns a system-check report into device properties: an overall summary plus a paged table of
 * result rows for one result entry at a time. Update resets the cursor and deserializes the
 * report's XML into one DisplayResult per check result. It then writes the summary properties and
 * the first page. Each DisplayResult flattens its source into an ordered list of ResultRow, each
 * with a key and up to four values that read as empty strings instead of null. The Next and
 * Previous commands move a cursor of entry index and page index shared by all methods, and every
 * move rewrites all slots of the page.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver.Properties;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// システムチェックの結果情報
    /// </summary>
    internal class CMSystemCheckResult
    {
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        private IStringProperty _summaryDateChecked;
        private IStringProperty _operator;
        private IIntProperty _totalResult;

        private IStringProperty _dateChecked;
        private IStringProperty _instrumentName;
        private IStringProperty _linkAddress;
        private IStringProperty _romVersion;
        private IStringProperty _serialNo;
        private IStringProperty _unitID;

        /// <summary>
        /// Parallel slot lists: slot i of a page uses _keys[i] and the same index in each value
        /// list. _keys.Count is the page size in every paging calculation.
        /// </summary>
        private List<IStringProperty> _keys;
        private List<IStringProperty> _value1List;
        private List<IStringProperty> _value2List;
        private List<IStringProperty> _value3List;
        private List<IStringProperty> _value4List;

        private ICommand _next;
        private ICommand _previous;

        /// <summary>
        /// Cursor into _results, naming the entry shown and the page of its rows; Update resets
        /// both to 0.
        /// </summary>
        private int _currentDeviceIndex = 0;
        private int _currentPageIndex = 0;
        private List<DisplayResult> _results;


        public CMSystemCheckResult(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            _logger = ((ICMDeviceLoggingService)device).Logger;

            CreateProperty();
        }

        private void CreateProperty()
        {
            var factory = new ResultPropertyFactory(_ddk, _device);

            _summaryDateChecked = factory.SummaryDateChecked;
            _operator = factory.Operator;
            _totalResult = factory.TotalResult;
            _dateChecked = factory.DateChecked;
            _instrumentName = factory.InstrumentName;
            _linkAddress = factory.LinkAddress;
            _romVersion = factory.ROMVersion;
            _serialNo = factory.SerialNo;
            _unitID = factory.UnitID;

            _keys = factory.Keys;
            _value1List = factory.Value1List;
            _value2List = factory.Value2List;
            _value3List = factory.Value3List;
            _value4List = factory.Value4List;

            _next = factory.Next;
            _next.OnCommand += new CommandEventHandler(OnNextCommand);
            _next.OnPreflightCommand += new CommandEventHandler(OnPreflightCommand);

            _previous = factory.Previous;
            _previous.OnCommand += new CommandEventHandler(OnPreviousCommand);
            _previous.OnPreflightCommand += new CommandEventHandler(OnPreflightCommand);
        }

        /// <summary>
        /// Shared by both commands. A semantic check passes silently, and a ready check on a sample
        /// run logs a warning. Any other non-manual run logs at message level, while a manual run
        /// passes with no entry. The handler only writes to the log and returns.
        /// </summary>
        private void OnPreflightCommand(CommandEventArgs args)
        {
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }

            if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                _logger.LogMessage(EAuditLevel.Warning,
                    string.Format(Resources.Message.ERROR_InvalidScriptIsSet, ((ISymbol)args.Command).Name));
                return;
            }

            if (!args.RunContext.IsManual)
            {
                _logger.LogMessage(EAuditLevel.Message,
                    string.Format(Resources.Message.ERROR_InvalidScriptIsSet, ((ISymbol)args.Command).Name));
                return;
            }
        }

        private void OnNextCommand(CommandEventArgs args)
        {
            Next();
        }

        private void Next()
        {
            // There is nothing to page through before the first Update, or after a report whose
            // XML did not deserialize.
            if (_results == null || _results.Count == 0)
            {
                return;
            }

            // Example with 10 slots and 25 rows: page 0 gives 10 < 25 and page 1 gives 20 < 25, so
            // both advance. Page 2 gives 30 < 25, which is false, so the cursor moves to the next
            // entry. An entry with no rows always moves on.
            if (((_currentPageIndex + 1) * _keys.Count) < _results[_currentDeviceIndex].ResultList.Count)
            {
                _currentPageIndex++;
                UpdateDetailResults();
            }
            else if (_currentDeviceIndex + 1 < _results.Count)
            {
                // On the last page of the last entry neither branch runs and the display stays as
                // it is.
                _currentDeviceIndex++;
                _currentPageIndex = 0;
                UpdateDetailResults();
            }
        }

        private void OnPreviousCommand(CommandEventArgs args)
        {
            Previous();
        }

        private void Previous()
        {
            // No null check is needed here: while _results is null or empty, both indices stay 0
            // and neither branch runs.
            if (0 < _currentPageIndex)
            {
                _currentPageIndex--;
                UpdateDetailResults();
            }
            else if (0 < _currentDeviceIndex)
            {
                _currentDeviceIndex--;
                // Stepping back lands on the previous entry's last page. With 10 slots, 25 rows
                // give 24 / 10 = 2 and 20 rows give 1. Zero rows give -1 / 10 = 0, because integer
                // division truncates toward zero.
                _currentPageIndex = (_results[_currentDeviceIndex].ResultList.Count - 1) / _keys.Count;
                UpdateDetailResults();
            }
        }

        internal void Update(ApplicationSystemCheckReport report)
        {
            // The cursor is reset before the new list is installed so that it never points past
            // the end of it.
            _currentDeviceIndex = 0;
            _currentPageIndex = 0;

            // This can be null when the XML does not match SystemCheckReport. The summary below is
            // still written, but the detail update and paging then do nothing, leaving the
            // previously shown page values in place.
            _results = ConvertToDisplayResults(report);

            UpdateTotalResults(report);
            UpdateDetailResults();
        }

        private List<DisplayResult> ConvertToDisplayResults(ApplicationSystemCheckReport report)
        {
            var settings = new XmlReaderSettings();
            var reader = XmlReader.Create(new StringReader(report.CBMResult.XML), settings);
            var serializer = new XmlSerializer(typeof(SystemCheckReport));

            // CanDeserialize checks whether the reader is at an element the SystemCheckReport
            // serializer accepts. If it is not, both log entries are written and null is returned.
            if (!serializer.CanDeserialize(reader))
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to deserialize SystemCheckReport.");
                _logger.LogMessage(EAuditLevel.Warning, "SystemCheckReport is not correct.");
                return null;
            }

            var results = serializer.Deserialize(reader) as SystemCheckReport;

            // Creates one DisplayResult per CheckResults entry, in document order; the position in
            // this list is what _currentDeviceIndex counts.
            return results.CheckResults.Select(x => new DisplayResult(x)).ToList();
        }

        private void UpdateTotalResults(ApplicationSystemCheckReport report)
        {
            _summaryDateChecked.Update(report.CheckSummary.DateChecked);
            // The total result is 1 only when the summary result equals
            // ResultPropertyFactory.RESULT_PASS; any other value gives 0.
            _totalResult.Update(report.CheckSummary.Result == ResultPropertyFactory.RESULT_PASS ? 1 : 0);
            _operator.Update(report.SystemInfo.Performer);
        }

        private void UpdateDetailResults()
        {
            if (_results == null || _results.Count == 0)
            {
                return;
            }

            // Index of the first row on this page; with 10 slots, page 2 starts at row 20.
            var valueIndexOffset = _currentPageIndex * _keys.Count;

            _dateChecked.Update(_results[_currentDeviceIndex].Info.DateChecked);
            _instrumentName.Update(_results[_currentDeviceIndex].Info.Model);
            // A missing link address is shown as an empty string rather than passed on as null.
            if (_results[_currentDeviceIndex].Info.LinkAddress != null)
            {
                _linkAddress.Update(_results[_currentDeviceIndex].Info.LinkAddress);
            }
            else
            {
                _linkAddress.Update("");
            }
            _romVersion.Update(_results[_currentDeviceIndex].Info.ROMVersion);
            _serialNo.Update(_results[_currentDeviceIndex].Info.SerialNumber);
            _unitID.Update(_results[_currentDeviceIndex].Info.UnitID);

            for (var i = 0; i < _keys.Count; i++)
            {
                // Slots past the last row are cleared rather than skipped, so a short final page
                // keeps no rows from the previous page. With 25 rows and 10 slots, page 2 shows
                // rows 20–24 in slots 0–4 and blanks slots 5–9.
                if (i + valueIndexOffset < _results[_currentDeviceIndex].ResultList.Count)
                {
                    _keys[i].Update(_results[_currentDeviceIndex].ResultList[i + valueIndexOffset].Key);
                    _value1List[i].Update(_results[_currentDeviceIndex].ResultList[i + valueIndexOffset].Value1);
                    _value2List[i].Update(_results[_currentDeviceIndex].ResultList[i + valueIndexOffset].Value2);
                    _value3List[i].Update(_results[_currentDeviceIndex].ResultList[i + valueIndexOffset].Value3);
                    _value4List[i].Update(_results[_currentDeviceIndex].ResultList[i + valueIndexOffset].Value4);
                }
                else
                {
                    _keys[i].Update("");
                    _value1List[i].Update("");
                    _value2List[i].Update("");
                    _value3List[i].Update("");
                    _value4List[i].Update("");
                }
            }
        }
    }

    /// <summary>
    /// Flattens one SystemCheckResult into the ordered rows shown by the paged table, and keeps its
    /// Info for the header properties.
    /// </summary>
    internal class DisplayResult
    {
        private readonly Info _info;
        private readonly List<ResultRow> _resultList;

        public Info Info
        {
            get { return _info; }
        }

        public List<ResultRow> ResultList
        {
            get { return _resultList; }
        }

        public DisplayResult(SystemCheckResult cbmResult)
        {
            // A null input leaves both Info and ResultList null.
            if (cbmResult == null)
            {
                return;
            }

            _info = cbmResult.Info;

            _resultList = new List<ResultRow>();

            // Row order is fixed: check items, each wavelength check in the list, the single
            // wavelength check, flow-cell info, then validation, maintenance, operation and error
            // logs. A null or empty section adds nothing.
            if (cbmResult.CheckItems != null && 0 < cbmResult.CheckItems.Count())
            {
                foreach (var checkItem in cbmResult.CheckItems)
                {
                    _resultList.Add(new ResultRow(checkItem));
                }
            }

            if (cbmResult.WavelengthCheckDataList != null && 0 < cbmResult.WavelengthCheckDataList.Count())
            {
                foreach (var wavelenghCheck in cbmResult.WavelengthCheckDataList)
                {
                    // Each wavelength block becomes a title row with only a key, then a unit row
                    // built through the InfoItem constructor so the unit lands in Value1, then one
                    // row per item.
                    _resultList.Add(new ResultRow(wavelenghCheck.Title));
                    _resultList.Add(new ResultRow(new InfoItem() { Key = "", Value = wavelenghCheck.Unit }));
                    foreach (var item in wavelenghCheck.WavelengthCheckItems)
                    {
                        _resultList.Add(new ResultRow(item));
                    }
                }
            }

            // The single wavelength check is laid out the same way and comes after any rows from
            // the list above.
            if (cbmResult.WavelengthCheckData != null)
            {
                _resultList.Add(new ResultRow(cbmResult.WavelengthCheckData.Title));
                _resultList.Add(new ResultRow(new InfoItem() { Key = string.Empty, Value = cbmResult.
                    WavelengthCheckData.Unit }));
                foreach (var item in cbmResult.WavelengthCheckData.WavelengthCheckItems)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.FlowCellInfo != null && 0 < cbmResult.FlowCellInfo.Count())
            {
                foreach (var flowCell in cbmResult.FlowCellInfo)
                {
                    _resultList.Add(new ResultRow(flowCell));
                }
            }

            if (cbmResult.ValidationLog != null && 0 < cbmResult.ValidationLog.Count())
            {
                foreach (var validationLog in cbmResult.ValidationLog)
                {
                    _resultList.Add(new ResultRow(validationLog));
                }
            }
            if (cbmResult.MaintenanceLog != null && 0 < cbmResult.MaintenanceLog.Count())
            {
                foreach (var maintenanceLog in cbmResult.MaintenanceLog)
                {
                    _resultList.Add(new ResultRow(maintenanceLog));
                }
            }
            if (cbmResult.OperationLog != null && 0 < cbmResult.OperationLog.Count())
            {
                foreach (var operationLog in cbmResult.OperationLog)
                {
                    _resultList.Add(new ResultRow(operationLog));
                }
            }
            if (cbmResult.ErrorLog != null && 0 < cbmResult.ErrorLog.Count())
            {
                foreach (var errorLog in cbmResult.ErrorLog)
                {
                    _resultList.Add(new ResultRow(errorLog));
                }
            }
        }
    }

    /// <summary>
    /// One table row holding a key and up to four values, filled differently by each source type as
    /// the constructors show; fields a constructor does not set stay null inside the row.
    /// </summary>
    internal class ResultRow
    {
        private readonly string _key;
        private readonly string _value1;
        private readonly string _value2;
        private readonly string _value3;
        private readonly string _value4;

        public ResultRow(string key)
        {
            _key = key;
        }

        /// <summary>
        /// Only check items fill all four value columns: result value, criterion value, percentage
        /// and result.
        /// </summary>
        public ResultRow(CheckItem checkItem)
        {
            _key = checkItem.Name;
            _value1 = checkItem.ResultValue;
            _value2 = checkItem.CriterionValue;
            _value3 = checkItem.Percentage;
            _value4 = checkItem.Result;
        }

        public ResultRow(WavelengthCheckItem wavelengthCheckItem)
        {
            _key = wavelengthCheckItem.Name;
            _value1 = wavelengthCheckItem.ResultValue;
            _value2 = wavelengthCheckItem.Graph;
        }

        public ResultRow(InfoItem infoItem)
        {
            _key = infoItem.Name;
            _value1 = infoItem.Value;
        }

        /// <summary>
        /// Log entries put the date in the key column and the message in Value1.
        /// </summary>
        public ResultRow(LogItem logItem)
        {
            _key = logItem.Date;
            _value1 = logItem.Message;
        }

        public string Key
        {
            get
            {
                // Every getter maps null to an empty string, so UpdateDetailResults never writes
                // null into a string property.
                return _key == null ? "" : _key;
            }
        }

        public string Value1
        {
            get
            {
                return _value1 == null ? "" : _value1;
            }
        }

        public string Value2
        {
            get
            {
                return _value2 == null ? "" : _value2;
            }
        }

        public string Value3
        {
            get
            {
                return _value3 == null ? "" : _value3;
            }
        }

        public string Value4
        {
            get
            {
                return _value4 == null ? "" : _value4;
            }
        }
    }
}
