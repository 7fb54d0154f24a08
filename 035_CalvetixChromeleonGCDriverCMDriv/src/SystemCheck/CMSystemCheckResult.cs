/*
 * Fills the Chromeleon system-check result screen from a report. Update resets to the first device
 * and page, deserializes the report's XML into one DisplayResult per check result, writes the
 * summary fields, and then writes the current device's info and one page of rows. A page holds as
 * many rows as there are key symbols. The Next and Previous commands move through a device's pages
 * and then across devices. DisplayResult flattens each check result's sections into ResultRow
 * lines, each with a key and up to four values that read as empty strings when unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// chromeleonのSystemCheckResult画面
    /// </summary>
    class CMSystemCheckResult
    {
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        /// <summary>
        /// Summary symbols, written once per report by UpdateTotalResults.
        /// </summary>
        private IStringProperty _summaryDateChecked;
        private IStringProperty _operator;
        private IIntProperty _totalResult;

        /// <summary>
        /// Per-device symbols, rewritten whenever the shown device or page changes.
        /// </summary>
        private IStringProperty _dateChecked;
        private IStringProperty _instrumentName;
        private IStringProperty _linkAddress;
        private IStringProperty _romVersion;
        private IStringProperty _serialNo;
        private IStringProperty _unitID;

        /// <summary>
        /// Parallel lists of row symbols. The count of _keys sets the page size, and each value
        /// list is indexed with the same position, so every value list must be at least as long as
        /// _keys.
        /// </summary>
        private List<IStringProperty> _keys;
        private List<IStringProperty> _value1List;
        private List<IStringProperty> _value2List;
        private List<IStringProperty> _value3List;
        private List<IStringProperty> _value4List;

        /// <summary>
        /// Paging commands. Both share one preflight handler, which logs an error when the command
        /// is used outside a manual run.
        /// </summary>
        private ICommand _next;
        private ICommand _previous;

        /// <summary>
        /// 表示中の装置番号.
        /// </summary>
        private int _currentDeviceIndex;
        /// <summary>
        /// 表示中のページ番号.
        /// </summary>
        private int _currentPageIndex;
        /// <summary>
        /// 結果一覧.
        /// </summary>
        private List<DisplayResult> _results;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public CMSystemCheckResult(IDDK ddk, ICMDevice device)
        {
            this._ddk = ddk;
            this._device = device;
            // The device must also implement ICMDeviceLoggingService; otherwise the cast gives
            // null and reading Logger throws.
            this._logger = (device as ICMDeviceLoggingService).Logger;

            // Symbols and handlers exist from here on. A paging command used before the first
            // Update finds no results, with both indices at 0, and does nothing.
            CreateProperty();
        }

        #region 表示に関する共通処理

        /// <summary>
        /// プロパティのシンボルインスタンスを作成する.
        /// </summary>
        private void CreateProperty()
        {
            // All symbols come from one factory built on the same DDK and device. The two commands
            // get handlers for both execution and preflight.
            var resultPropertyFactory = new ResultPropertyFactory(_ddk, _device);

            _summaryDateChecked = resultPropertyFactory.SummaryDateChecked;
            _operator = resultPropertyFactory.Operator;
            _totalResult = resultPropertyFactory.TotalResult;

            _dateChecked = resultPropertyFactory.DateChecked;
            _instrumentName = resultPropertyFactory.InstrumentName;
            _linkAddress = resultPropertyFactory.LinkAddress;
            _romVersion = resultPropertyFactory.ROMVersion;
            _serialNo = resultPropertyFactory.SerialNo;
            _unitID = resultPropertyFactory.UnitID;

            _keys = resultPropertyFactory.Keys;
            _value1List = resultPropertyFactory.Value1List;
            _value2List = resultPropertyFactory.Value2List;
            _value3List = resultPropertyFactory.Value3List;
            _value4List = resultPropertyFactory.Value4List;

            _next = resultPropertyFactory.Next;
            _next.OnCommand += this.OnNextCommand;
            _next.OnPreflightCommand += this.OnPreflightCommand;

            _previous = resultPropertyFactory.Previous;
            _previous.OnCommand += this.OnPreviousCommand;
            _previous.OnPreflightCommand += this.OnPreflightCommand;
        }

        private void OnPreflightCommand(CommandEventArgs args)
        {
            // Manual実行時以外はエラー.
            if (!args.RunContext.IsManual)
            {
                // Outside a manual run, the paging command is reported as an error that names the
                // command.
                _logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_SystemCheckInMethod, args.Command.Name));
                return;
            }
        }

        /// <summary>
        /// Nextボタンがおされた.
        /// </summary>
        /// <param name="args">イベント引数</param>
        private void OnNextCommand(CommandEventArgs args)
        {
            Next();
        }

        /// <summary>
        /// 次のページの値を表示する.
        /// <br />最後のページの場合は次の装置を表示する.
        /// <br />最後の装置・最後のページの場合は何もしない.
        /// </summary>
        private void Next()
        {
            // Without results there is nothing to page through.
            if (_results == null || _results.Count == 0)
            {
                return;
            }

            // 対象装置の最後の行を表示中の場合.
            if ((_currentPageIndex + 1) * _keys.Count < _results[_currentDeviceIndex].ResultList.Count)
            {
                // The current device still has rows after this page. For example, with 10 keys and
                // 25 rows, pages 0 and 1 move forward. On page 2, 3*10 is not below 25, so control
                // passes to the next device.
                _currentPageIndex++;
                UpdateDetailResults();
            }
            // 最後の装置かどうか
            else if (_currentDeviceIndex + 1 < _results.Count)
            {
                // Moving to another device starts at its first page. On the last page of the last
                // device, neither branch runs.
                _currentDeviceIndex++;
                _currentPageIndex = 0;
                UpdateDetailResults();
            }
        }

        /// <summary>
        /// 結果のページ切り替え押下時.
        /// </summary>
        /// <param name="args">イベント引数</param>
        private void OnPreviousCommand(CommandEventArgs args)
        {
            Previous();
        }

        /// <summary>
        /// 前のページの値を表示する.
        /// <br />最初のページの場合は前の装置を表示する.
        /// <br />最初の装置・最初のページの場合は何もしない.
        /// </summary>
        private void Previous()
        {
            // 最初のページを表示中でない場合.
            if (0 < _currentPageIndex)
            {
                _currentPageIndex--;
                UpdateDetailResults();
            }
            else
            {
                // 最初の装置でない場合
                if (0 < _currentDeviceIndex)
                {
                    _currentDeviceIndex--;
                    // The previous device opens on its last page, which is (rows-1)/keys. For
                    // example, 25 rows and 10 keys give page 2, and a device with no rows gives
                    // -1/10, which integer division truncates to 0.
                    _currentPageIndex = (_results[_currentDeviceIndex].ResultList.Count - 1) / _keys.Count;
                    UpdateDetailResults();
                }
            }
        }
        #endregion

        /// <summary>
        /// 結果.
        /// </summary>
        internal void Update(ApplicationSystemCheckReport report)
        {
            // The indices are reset before the new results are shown, so they cannot point past
            // the end of a shorter report.
            this._currentDeviceIndex = 0;
            this._currentPageIndex = 0;
            // The list is null when the XML cannot be deserialized. The summary is still written,
            // but UpdateDetailResults returns early, so the detail symbols keep their old text.
            this._results = ConvertToDisplayResults(report);
            UpdateTotalResults(report);
            UpdateDetailResults();
        }

        /// <summary>
        /// CBMResultをDisplayResultに変換する.
        /// </summary>
        /// <param name="report">外部システムチェックの結果</param>
        /// <returns></returns>
        private List<DisplayResult> ConvertToDisplayResults(ApplicationSystemCheckReport report)
        {
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // The reader works on the XML string inside the report's CBM result, and the
            // serializer is set up to read it as a SystemCheckReport.
            var reader = System.Xml.XmlReader.Create(new StringReader(report.CBMResult.XML), readerSettings);
            var serializer = new XmlSerializer(typeof(SystemCheckReport));

            if (!serializer.CanDeserialize(reader))
            {
                _logger.LogMessage(EAuditLevel.Debug, "Failed to deserialize SystemCheckReport.");
                _logger.LogMessage(EAuditLevel.Warning, "SystemCheckReport is not correct.");
                return null;
            }
            var systemCheckReport = serializer.Deserialize(reader) as SystemCheckReport;

            // Each entry in CheckResults becomes one DisplayResult, in the same order. That order
            // is the device order that Next and Previous step through.
            List<DisplayResult> retVal = (from x in systemCheckReport.CheckResults
                                          select new DisplayResult(x)).ToList();

            return retVal;


        }

        /// <summary>
        /// 全体の結果を表示する.
        /// </summary>
        /// <param name="report">システムチェックの結果</param>
        private void UpdateTotalResults(ApplicationSystemCheckReport report)
        {
            this._summaryDateChecked.Update(report.CheckSummary.DateChecked);
            // The total result is 1 when the summary result equals the factory's pass constant,
            // and 0 for any other text.
            this._totalResult.Update(report.CheckSummary.Result == ResultPropertyFactory.RESULT_PASS ? 1 : 0);
            this._operator.Update(report.SystemInfo.Performer);
        }

        /// <summary>
        /// 詳細の結果を表示する.
        /// </summary>
        private void UpdateDetailResults()
        {
            if (_results == null || _results.Count == 0)
            {
                return;
            }

            // 装置の情報
            this._dateChecked.Update(_results[_currentDeviceIndex].Info.DateChecked);
            this._instrumentName.Update(_results[_currentDeviceIndex].Info.Model);
            // A missing link address is shown as an empty string. The other info fields are
            // written as they are.
            if (_results[_currentDeviceIndex].Info.LinkAddress != null)
            {
                this._linkAddress.Update(_results[_currentDeviceIndex].Info.LinkAddress);
            }
            else
            {
                this._linkAddress.Update("");
            }
            this._romVersion.Update(_results[_currentDeviceIndex].Info.ROMVersion);
            this._serialNo.Update(_results[_currentDeviceIndex].Info.SerialNumber);
            this._unitID.Update(_results[_currentDeviceIndex].Info.UnitID);

            // 結果
            var index = _currentPageIndex * _keys.Count;
            // The page starts at row page*keys, so page 2 with 10 keys shows rows 20 to 29. Slots
            // past the last row are set to empty strings so text from the previous page does not
            // remain.
            for (var i = 0; i < this._keys.Count; i++)
            {
                if (i + index < _results[_currentDeviceIndex].ResultList.Count)
                {
                    this._keys[i].Update(_results[_currentDeviceIndex].ResultList[i + index].Key);
                    this._value1List[i].Update(_results[_currentDeviceIndex].ResultList[i + index].Value1);
                    this._value2List[i].Update(_results[_currentDeviceIndex].ResultList[i + index].Value2);
                    this._value3List[i].Update(_results[_currentDeviceIndex].ResultList[i + index].Value3);
                    this._value4List[i].Update(_results[_currentDeviceIndex].ResultList[i + index].Value4);
                }
                else
                {
                    this._keys[i].Update("");
                    this._value1List[i].Update("");
                    this._value2List[i].Update("");
                    this._value3List[i].Update("");
                    this._value4List[i].Update("");
                }
            }
        }
    }

    /// <summary>
    /// Chromeleon向けに変換されたSystemCheckResult.
    /// </summary>
    class DisplayResult
    {
        /// <summary>
        /// 情報.
        /// </summary>
        private readonly Info _info;

        /// <summary>
        /// 行の一覧.
        /// </summary>
        private readonly List<ResultRow> _resultList;
        public Info Info
        {
            get { return _info; }
        }
        public List<ResultRow> ResultList
        {
            get { return _resultList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cbmResult">CBMResult.</param>
        public DisplayResult(SystemCheckResult cbmResult)
        {
            // A null check result leaves both Info and ResultList null.
            if (cbmResult == null)
            {
                return;
            }

            _info = cbmResult.Info;

            _resultList = new List<ResultRow>();

            // Sections are appended in a fixed order: check items, each block in the wavelength
            // data list, the single wavelength data block, flow cell info, then the validation,
            // maintenance, operation and error logs. Sections that are null or empty add no rows.
            if (cbmResult.CheckItems != null && 0 < cbmResult.CheckItems.Count())
            {
                foreach (var item in cbmResult.CheckItems)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.WavelengthCheckDataList != null && 0 < cbmResult.WavelengthCheckDataList.Count())
            {
                foreach (var data in cbmResult.WavelengthCheckDataList)
                {
                    // Each wavelength block adds a title-only row, then a row whose first value is
                    // the unit, then one row per wavelength item.
                    _resultList.Add(new ResultRow(data.Title));
                    InfoItem unit = new InfoItem();
                    unit.Key = "";
                    unit.Value = data.Unit;
                    _resultList.Add(new ResultRow(unit));

                    foreach (var item in data.WavelengthCheckItems)
                    {
                        _resultList.Add(new ResultRow(item));
                    }
                }
            }

            if (cbmResult.WavelengthCheckData != null)
            {
                _resultList.Add(new ResultRow(cbmResult.WavelengthCheckData.Title));
                InfoItem unit = new InfoItem();
                unit.Key = "";
                unit.Value = cbmResult.WavelengthCheckData.Unit;
                _resultList.Add(new ResultRow(unit));

                foreach (var item in cbmResult.WavelengthCheckData.WavelengthCheckItems)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.FlowCellInfo != null && 0 < cbmResult.FlowCellInfo.Count())
            {
                foreach (var item in cbmResult.FlowCellInfo)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }
            if (cbmResult.ValidationLog != null && 0 < cbmResult.ValidationLog.Count())
            {
                foreach (var item in cbmResult.ValidationLog)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.MaintenanceLog != null && 0 < cbmResult.MaintenanceLog.Count())
            {
                foreach (var item in cbmResult.MaintenanceLog)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.OperationLog != null && 0 < cbmResult.OperationLog.Count())
            {
                foreach (var item in cbmResult.OperationLog)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }

            if (cbmResult.ErrorLog != null && 0 < cbmResult.ErrorLog.Count())
            {
                foreach (var item in cbmResult.ErrorLog)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }
        }
    }

    /// <summary>
    /// Chromeleon向けに変換されたSystemCheckResultの項目ひとつ分.
    /// </summary>
    class ResultRow
    {
        private readonly string _key;
        private readonly string _value1;
        private readonly string _value2;
        private readonly string _value3;
        private readonly string _value4;
        /// <summary>
        /// A title-only row, whose four values all read as empty.
        /// </summary>
        public ResultRow(string key)
        {
            this._key = key;
        }
        /// <summary>
        /// Only check items fill all four values: result value, criterion value, percentage and
        /// pass or fail result.
        /// </summary>
        public ResultRow(CheckItem checkItem)
        {
            this._key = checkItem.Name;
            this._value1 = checkItem.ResultValue;
            this._value2 = checkItem.CriterionValue;
            this._value3 = checkItem.Percentage;
            this._value4 = checkItem.Result;
        }

        /// <summary>
        /// A wavelength item puts its graph in the second value and leaves the third and fourth
        /// empty.
        /// </summary>
        public ResultRow(WavelengthCheckItem wavelengthCheckItem)
        {
            this._key = wavelengthCheckItem.Name;
            this._value1 = wavelengthCheckItem.ResultValue;
            this._value2 = wavelengthCheckItem.Graph;
        }

        /// <summary>
        /// An info item fills the key and the first value only.
        /// </summary>
        public ResultRow(InfoItem infoItem)
        {
            this._key = infoItem.Name;
            this._value1 = infoItem.Value;
        }

        /// <summary>
        /// Log rows show the date as the key and the message as the first value.
        /// </summary>
        public ResultRow(LogItem logItem)
        {
            this._key = logItem.Date;
            this._value1 = logItem.Message;
        }

        /// <summary>
        /// Each getter turns null into an empty string, so rows built from partial items can be
        /// written straight to the symbols.
        /// </summary>
        public string Key
        {
            get { return _key == null ? "" : _key; }
        }

        public string Value1
        {
            get { return _value1 == null ? "" : _value1; }
        }

        public string Value2
        {
            get { return _value2 == null ? "" : _value2; }
        }

        public string Value3
        {
            get { return _value3 == null ? "" : _value3; }
        }

        public string Value4
        {
            get { return _value4 == null ? "" : _value4; }
        }
    }
}
