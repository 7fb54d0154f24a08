/*
 * Shows a system check report in device properties, one page of rows at a time. Update
 * deserializes the report XML into one DisplayResult per checked device. DisplayResult flattens
 * each section of a device's result into ResultRow lines of a key plus up to four values. A device
 * index and a page index choose which slice of rows fills the fixed number of row slots from
 * ResultPropertyFactory. The Next and Previous commands move across pages first and then across
 * devices. Summary fields are written straight from the report object, separately from the row
 * paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.CMDriver.Properties;
using Calvetix.ChromeleonDriver.Infrastructure;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Owns the result display properties and the paging state that selects what they show.
    /// </summary>
    internal class CMSystemCheckResult
    {
        #region フィールド
        // Chromeleonインスタンス格納ポインタ取得でのみ使われるフィールド
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        // すでにあるものをたまたま取得するために存在しているフィールド
        // 遷移メッセージ格納ポインタの入れ物
        private IStringProperty _summaryDateChecked;
        private IStringProperty _operator;
        private IStringProperty _totalResult;

        private IStringProperty _dateChecked;
        private IStringProperty _instrumentName;
        private IStringProperty _linkAddress;
        private IStringProperty _romVersion;
        private IStringProperty _serialNo;
        private IStringProperty _unitID;
                
        /// <summary>
        /// _keys and the four value lists are parallel, one entry per displayed row slot.
        /// _keys.Count is the page size used by every paging calculation.
        /// </summary>
        private List<IStringProperty> _keys;
        private List<IStringProperty> _value1List;
        private List<IStringProperty> _value2List;
        private List<IStringProperty> _value3List;
        private List<IStringProperty> _value4List;
        private ICommand _next;
        private ICommand _previous;

        // 遷移メッセージの実体（と便宜のためのフィールド）
        private int _currentDeviceIndex;
        /// <summary>
        /// Together with _currentDeviceIndex this points at the page being shown. _results stays
        /// null until a report deserializes successfully.
        /// </summary>
        private int _currentPageIndex;
        private List<DisplayResult> _results;
        #endregion フィールド

        #region コンストラクタ
        public CMSystemCheckResult(IDDK ddk , ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            _logger = (device as ICMDeviceLoggingService).Logger;

            CreateProperty();
        }
        #endregion コンストラクタ

        #region メソッド
        private void CreateProperty()
        {
            var factory = new ResultPropertyFactory(_ddk, _device);
            this._summaryDateChecked = factory.SummaryDateChecked;
            this._operator = factory.Operator;
            this._totalResult = factory.TotalResult;
            this._dateChecked = factory.DateChecked;
            this._instrumentName = factory.InstrumentName;
            this._linkAddress = factory.LinkAddress;
            this._romVersion = factory.ROMVersion;
            this._serialNo = factory.SerialNo;
            this._unitID = factory.UnitID;
            this._keys = factory.Keys;
            this._value1List = factory.Value1List;
            this._value2List = factory.Value2List;
            this._value3List = factory.Value3List;
            this._value4List = factory.Value4List;
            this._next = factory.Next;
            // Both commands only move the position. Rows are refreshed only when the position
            // actually changes.
            _next.OnCommand += OnNextCommand;
            this._previous = factory.Previous;
            _previous.OnCommand += OnPreviousCommand;
        }
        private void OnNextCommand(CommandEventArgs args)
        {
            Next();
        }
        /// <summary>
        /// Moves to the next page while rows remain, otherwise to the first page of the next
        /// device. With 10 slots and 25 rows: page 0 checks 10&lt;25 and moves to page 1, and page
        /// 1 checks 20&lt;25 and moves to page 2. On page 2 the check 30&lt;25 fails, so the next
        /// device is shown if there is one. Otherwise nothing changes.
        /// </summary>
        private void Next()
        {
            if (_results == null)
            {
                return;
            }

            if ((_currentPageIndex + 1) * _keys.Count < _results[_currentDeviceIndex].ResultList.Count)
            {
                _currentPageIndex++;
                UpdateDetailResults();
            }
            else
            {
                if (_currentDeviceIndex + 1 < _results.Count)
                {
                    _currentDeviceIndex++;
                    _currentPageIndex = 0;
                    UpdateDetailResults();
                }
            }
        }
        private void OnPreviousCommand(CommandEventArgs args)
        {
            Previous();
        }
        /// <summary>
        /// On page 0 this moves to the last page of the previous device, otherwise it moves back
        /// one page. On the first page of the first device nothing changes.
        /// </summary>
        private void Previous()
        {
            if (0 < _currentPageIndex)
            {
                _currentPageIndex--;
                UpdateDetailResults();
            }
            else
            {
                if (0 < _currentDeviceIndex)
                {
                    _currentDeviceIndex--;
                    // Integer division gives the last page index. For example, 25 rows with 10
                    // slots gives (25-1)/10 = 2, and exactly 20 rows gives 19/10 = 1.
                    _currentPageIndex = (_results[_currentDeviceIndex].ResultList.Count - 1) / _keys.Count; // 切り捨て
                    UpdateDetailResults();
                }
            }
        }

        /// <summary>
        /// The position is reset before converting, so a new report always opens at its first
        /// device and first page. The summary is written even when deserialization fails, but in
        /// that case the row and info fields keep their previous content.
        /// </summary>
        internal void Update(ApplicationSystemCheckReport report)
        {
            _currentDeviceIndex = 0;
            _currentPageIndex = 0;

            _results = ConvertToDisplayResults(report);
            
            UpdateTotalResults(report);
            if (_results == null)
            {
                return;
            }
            UpdateDetailResults();
        }

        /// <summary>
        /// Parses the XML text carried in report.CBMResult. When the serializer cannot deserialize
        /// the reader's root element, it logs two messages and returns null instead of throwing.
        /// </summary>
        private List<DisplayResult> ConvertToDisplayResults(ApplicationSystemCheckReport report)
        {
            // deserialize xml
            var settings = new XmlReaderSettings();
            var stringReader = new StringReader(report.CBMResult.XML);
            var reader = XmlReader.Create(stringReader, settings);
            
            var serializer = new XmlSerializer(typeof(SystemCheckReport));
            if (serializer.CanDeserialize(reader) == false)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to deserialize SystemCheckReport.");
                _logger.LogMessage(EAuditLevel.Message, "SystemCheckReport is not correct.");
                return null;
            }
            var xml = serializer.Deserialize(reader) as SystemCheckReport;
            // One DisplayResult per entry of CheckResults, kept in order; _currentDeviceIndex
            // indexes this list.
            var displayResults = xml.CheckResults.Select(x => new DisplayResult(x)).ToList();
            return displayResults;
        }
        /// <summary>
        /// These come from the report object itself, not from the XML, so they are shown even when
        /// the XML cannot be read.
        /// </summary>
        private void UpdateTotalResults(ApplicationSystemCheckReport report)
        {
            _summaryDateChecked.Update(report.CheckSummary.DateChecked);
            _totalResult.Update(report.CheckSummary.Result);
            _operator.Update(report.SystemInfo.Performer);
        }
        /// <summary>
        /// The offset is the first row of the current page. For example, page 2 with 10 slots shows
        /// rows 20..29.
        /// </summary>
        private void UpdateDetailResults()
        {
            int offset = _currentPageIndex * _keys.Count;

            // Infoパート
            _dateChecked.Update(_results[_currentDeviceIndex].Info.DateChecked);
            _instrumentName.Update(_results[_currentDeviceIndex].Info.Model);
            _linkAddress.Update(_results[_currentDeviceIndex].Info.LinkAddress);
            _romVersion.Update(_results[_currentDeviceIndex].Info.ROMVersion);
            _serialNo.Update(_results[_currentDeviceIndex].Info.SerialNumber);
            _unitID.Update(_results[_currentDeviceIndex].Info.UnitID);

            // ResultListパート
            for (int i = 0; i < _keys.Count; i++)
            {
                // Slots past the end of the device's rows are set to "" so no rows from an earlier
                // page or device stay visible.
                if (i + offset < _results[_currentDeviceIndex].ResultList.Count)
                {
                    _keys[i].Update(_results[_currentDeviceIndex].ResultList[i + offset].Key);
                    _value1List[i].Update(_results[_currentDeviceIndex].ResultList[i + offset].Value1);
                    _value2List[i].Update(_results[_currentDeviceIndex].ResultList[i + offset].Value2);
                    _value3List[i].Update(_results[_currentDeviceIndex].ResultList[i + offset].Value3);
                    _value4List[i].Update(_results[_currentDeviceIndex].ResultList[i + offset].Value4);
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
        #endregion メソッド
    }

    #region 表示用データ
    /// <summary>
    /// Flattens one device's check result into display rows. The order is check items, then each
    /// wavelength data list, then the single wavelength data, flow cell info, maintenance log,
    /// operation log and error log. Each wavelength block adds a title row and a unit row before
    /// its items. A null input returns before any field is set, so Info and ResultList both stay
    /// null.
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
            if (cbmResult == null)
            {
                return;
            }
            
            _info = cbmResult.Info;

            _resultList = new List<ResultRow>();

            // CheckItemsとWavelengthCheckDatasはnullになる可能性がある
            // CheckItems
            if (cbmResult.CheckItems != null && 0 < cbmResult.CheckItems.Count())
            {
                foreach (var checkItem in cbmResult.CheckItems)
                {
                    _resultList.Add(new ResultRow(checkItem));
                }
            }
            // WavelengthCheckDatas
            if (cbmResult.WavelengthCheckDataList != null && 0 < cbmResult.WavelengthCheckDataList.Count())
            {
                foreach (var wavelengthCheckData in cbmResult.WavelengthCheckDataList)
                {
                    // Title and unit rows use the key-only constructor, so all four value columns
                    // read as "".
                    _resultList.Add(new ResultRow(wavelengthCheckData.Title));  // タイトル(Wavelength Check)
                    _resultList.Add(new ResultRow(wavelengthCheckData.Unit));   // 単位(wavelength,	Maximum,	PASS/FAIL(±6nm))

                    foreach (var wavelengthCheckItem in wavelengthCheckData.WavelengthCheckItems)
                    {
                        _resultList.Add(new ResultRow(wavelengthCheckItem));
                    }
                }
            }
            // WavelengthCheckData
            if (cbmResult.WavelengthCheckData != null)
            {
                _resultList.Add(new ResultRow(cbmResult.WavelengthCheckData.Title));  // タイトル(Wavelength Check)
                _resultList.Add(new ResultRow(cbmResult.WavelengthCheckData.Unit));   // 単位(wavelength,	Maximum,	PASS/FAIL(±6nm))

                foreach (var wavelengthCheckItem in cbmResult.WavelengthCheckData.WavelengthCheckItems)
                {
                    _resultList.Add(new ResultRow(wavelengthCheckItem));
                }
            }
            // FlowCellInfo
            if (cbmResult.FlowCellInfo != null && 0 < cbmResult.FlowCellInfo.Count())
            {
                foreach (var infoItem in cbmResult.FlowCellInfo)
                {
                    _resultList.Add(new ResultRow(infoItem));
                }
            }
            // MaintenanceLog
            if (cbmResult.MaintenanceLog != null && 0 < cbmResult.MaintenanceLog.Count())
            {
                foreach (var item in cbmResult.MaintenanceLog)
                {
                    _resultList.Add(new ResultRow(item));
                }
            }
            // OperationLog
            if (cbmResult.OperationLog != null && 0 < cbmResult.OperationLog.Count())
            {
                foreach (var opLog in cbmResult.OperationLog)
                {
                    _resultList.Add(new ResultRow(opLog));
                }
            }
            // ErrorLog
            if (cbmResult.ErrorLog != null && 0 < cbmResult.ErrorLog.Count())
            {
                foreach (var errLog in cbmResult.ErrorLog)
                {
                    _resultList.Add(new ResultRow(errLog));
                }
            }
        }
    }
    
    /// <summary>
    /// One display line: a key and up to four value columns. The getters turn null into "", so the
    /// property updates always receive a string. Check items fill all four values, wavelength items
    /// fill two, and info and log items fill one.
    /// </summary>
    internal class ResultRow
    {
        private readonly string _key;
        private readonly string _value1;
        private readonly string _value2;
        private readonly string _value3;
        private readonly string _value4;
        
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

        public ResultRow(string key)
        {
            _key = key;
        }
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
        public ResultRow(LogItem logItem)
        {
            // Log rows put the date in the key column and the message in the first value column.
            _key = logItem.Date;
            _value1 = logItem.Message;
        }
    }
    #endregion 表示用データ
}
