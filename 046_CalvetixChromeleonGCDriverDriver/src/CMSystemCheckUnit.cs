/*
 * Drives a system check on one control interface, named by _ifID, through up to five generic
 * actions: start, stop, result, counter reset and report merge. Start and Stop set _state before
 * they execute their action. UpdateStatus polls the interface's status resource to move _state on,
 * and it fires the result action when the status calls for WaitForReport. Each action's
 * RequestResponse event is sent through _controlIFList and the reply goes back to that action; the
 * result and merge handlers then pull report text into _reportXML or _mergeResult. The Merge
 * methods fold this unit's state and figures into totals across units, and MergeReport blocks
 * until merge text arrives or a timeout passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Xml;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// 制御ユニットのシステムチェック処理に関する処理を行うクラス。
    /// </summary>
    public class CMSystemCheckUnit
    {
        /// <summary>
        /// Names the control interface this unit serves. It is passed with every forwarded request
        /// and compared in IsThis.
        /// </summary>
        private UCIFUniqueID _ifID;
        private ControlIFCollection _controlIFList;
        /// <summary>
        /// Builds a status object from the interface's status resource. When this is null,
        /// UpdateStatus does nothing.
        /// </summary>
        private IUCSystemCheckStatusFactory _statusFactory;

        /// <summary>
        /// Each action is null when the item given to the constructor does not implement
        /// IUCGenericItemAction. The methods check for null before they use one.
        /// </summary>
        private IUCGenericItemAction _start;
        private IUCGenericItemAction _stop;
        private IUCGenericItemAction _result;
        private IUCGenericItemAction _counter_zero;
        private IUCGenericItemAction _merge;
        /// <summary>
        /// Null means the merge reply has not arrived. mergeCtrl_RequestResponse sets it and
        /// MergeReport polls it.
        /// </summary>
        private string _mergeResult;

        /// <summary>
        /// The current phase of the check. Start, Stop, UpdateStatus and resultCtrl_RequestResponse
        /// change it; MergeState and IsRunning read it.
        /// </summary>
        private CMSystemCheckState _state;
        /// <summary>
        /// Initialize sets this to false. It becomes true once result handling ends, whether or not
        /// a report was found, or in UpdateStatus when there is no result action.
        /// </summary>
        private bool _isCompleted;

        /// <summary>
        /// These figures are copied from the status on each UpdateStatus that reaches the factory.
        /// The Merge methods add them to the caller's totals.
        /// </summary>
        private double _expectedTimeInMin;
        private double _remainInMin;
        private int _progressRate;
        /// <summary>
        /// Holds the report text from the latest result reply. Start clears it.
        /// </summary>
        private string _reportXML = String.Empty;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="ifID">このオブジェクトが扱うコントロールIFのID。</param>
        /// <param name="controlIFList">コントロールIFのリスト。</param>
        /// <param name="statusFactory">コントロールIFの状態クラスのファクトリー。</param>
        /// <param name="start">測定開始を行うアクションオブジェクト。</param>
        /// <param name="stop">測定停止を行うアクションオブジェクト。</param>
        /// <param name="result">測定の結果を取得するアクションオブジェクト。</param>
        /// <param name="counter_zero">カウンターをゼロクリアを行うアクションオブジェクト。</param>
        /// <param name="merge">レポートのマージを行うアクションのオブジェクト。</param>
        public CMSystemCheckUnit(UCIFUniqueID ifID,
                             ControlIFCollection controlIFList,
                             IUCSystemCheckStatusFactory statusFactory,
                             IUCGenericItemBase start,
                             IUCGenericItemBase stop,
                             IUCGenericItemBase result,
                             IUCGenericItemBase counter_zero,
                             IUCGenericItemBase merge)
        {
            _ifID = ifID;
            _controlIFList = controlIFList;
            _statusFactory = statusFactory;

            // The as casts give null for items of another type, which leaves that action
            // unavailable instead of throwing.
            _start = start as IUCGenericItemAction;
            _stop = stop as IUCGenericItemAction;
            _result = result as IUCGenericItemAction;
            _counter_zero = counter_zero as IUCGenericItemAction;
            _merge = merge as IUCGenericItemAction;

            // Only items that also implement IUCGenericIFCommonControl get a handler. Each handler
            // sends the request through _controlIFList for this interface and passes the reply
            // back to the same item.
            IUCGenericIFCommonControl startCtrl = _start as IUCGenericIFCommonControl;
            if (startCtrl != null)
            {
                startCtrl.RequestResponse += new RequestResponseEventHandler(startCtrl_RequestResponse);
            }

            IUCGenericIFCommonControl stopCtrl = _stop as IUCGenericIFCommonControl;
            if (stopCtrl != null)
            {
                stopCtrl.RequestResponse += new RequestResponseEventHandler(stopCtrl_RequestResponse);
            }

            IUCGenericIFCommonControl resultCtrl = _result as IUCGenericIFCommonControl;
            if (resultCtrl != null)
            {
                resultCtrl.RequestResponse += new RequestResponseEventHandler(resultCtrl_RequestResponse);
            }

            IUCGenericIFCommonControl counterzeroCtrl = _counter_zero as IUCGenericIFCommonControl;
            if (counterzeroCtrl != null)
            {
                counterzeroCtrl.RequestResponse += new RequestResponseEventHandler(counterzeroCtrl_RequestResponse);
            }

            IUCGenericIFCommonControl mergeCtrl = _merge as IUCGenericIFCommonControl;
            if (mergeCtrl != null)
            {
                mergeCtrl.RequestResponse += new RequestResponseEventHandler(mergeCtrl_RequestResponse);
            }
        }

        /// <summary>
        /// IDがこのオブジェクトと一致するかを判定する。
        /// </summary>
        /// <param name="id">判定するID。</param>
        /// <returns>一致する場合はTrue。</returns>
        public bool IsThis(UCIFUniqueID id)
        {
            // Equality is decided by AreSame on the stored ID, not by reference.
            return _ifID.AreSame(id);
        }
        #region Action処理

        /// <summary>
        /// マーク文RequestResponseの処理。start_signal
        /// </summary>
        void startCtrl_RequestResponse(string xmlData)
        {
            // ExecuteRequestResponse returns the reply as a string, and it is handed straight back
            // to the action that raised the event.
            string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
            IUCGenericIFCommonControl ctrl = _start as IUCGenericIFCommonControl;
            if (ctrl != null)
            {
                ctrl.ReturnedRequestResponse(result);
            }
        }

        /// <summary>
        /// マーク文RequestResponseの処理。stop_signal
        /// </summary>
        void stopCtrl_RequestResponse(string xmlData)
        {
            string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
            IUCGenericIFCommonControl ctrl = _stop as IUCGenericIFCommonControl;
            if (ctrl != null)
            {
                ctrl.ReturnedRequestResponse(result);
            }
        }

        /// <summary>
        /// マーク文RequestResponseの処理。result
        /// </summary>
        void resultCtrl_RequestResponse(string xmlData)
        {
            // The state is WaitForReport only while the request is forwarded and the counter is
            // reset. It then becomes Ready before the report is read.
            _state = CMSystemCheckState.WaitForReport;

            string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
            IUCGenericIFCommonControl ctrl = _result as IUCGenericIFCommonControl;
            if (ctrl != null)
            {
                ctrl.ReturnedRequestResponse(result);
            }
            // The counter is reset after the result reply has been returned to the action, and
            // only when a counter-reset action exists.
            if (_counter_zero != null)
            {
                _counter_zero.Execute();
            }

            //Note: ctrl == nullは異常な状態だが、とりあえず終了にしておく
            _state = CMSystemCheckState.Ready;

            // The report is read from the result action's own resource. Each failed lookup still
            // marks the check as completed and leaves _reportXML unchanged.
            IUCResourcesProvider provider = ctrl as IUCResourcesProvider;
            if (provider == null)
            {
                _isCompleted = true;
                return ;
            }
            //際に気をつけること、レポートの取得が終わる前にIsCompleted()に影響を与えてはいけない。
            //レポートの取得が終わった後、IsCompleted()がtrueであること
            IUCResources reportResource;
            provider.GetResourceInterface("system_check_report", out reportResource);
            if (reportResource == null)
            {
                _isCompleted = true;
                return;
            }
            IUCKeyValue reportKeyValue;
            reportResource.GetResourceProperty("Report", out reportKeyValue);
            IUCKeyValueString reportString = reportKeyValue as IUCKeyValueString;
            if (reportString == null)
            {
                _isCompleted = true;
                return;
            }
            _reportXML = reportString.Value;
            _isCompleted = true;
        }

        /// <summary>
        /// マーク文RequestResponseの処理。counter_zero
        /// </summary>
        void counterzeroCtrl_RequestResponse(string xmlData)
        {
            // This is forwarded like the start and stop requests. Unlike the result handler, it
            // changes no state.
            string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
            IUCGenericIFCommonControl ctrl = _counter_zero as IUCGenericIFCommonControl;
            if (ctrl != null)
            {
                ctrl.ReturnedRequestResponse(result);
            }
        }

        /// <summary>
        /// マーク文RequestResponseの処理。merge
        /// </summary>
        void mergeCtrl_RequestResponse(string xmlData)
        {
            string result = _controlIFList.ExecuteRequestResponse(_ifID, xmlData);
            IUCGenericIFCommonControl ctrl = _merge as IUCGenericIFCommonControl;
            if (ctrl != null)
            {
                ctrl.ReturnedRequestResponse(result);
            }
            // This uses the same lookup chain as the result handler, but on the merge action. Any
            // missing link returns without setting _mergeResult, so MergeReport keeps waiting
            // until its timeout.
            IUCResourcesProvider provider = ctrl as IUCResourcesProvider;
            if (provider == null)
            {
                return;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if (resource == null)
            {
                return;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("Report", out keyValue);
            IUCKeyValueString str = keyValue as IUCKeyValueString;
            if (str == null)
            {
                return;
            }
            _mergeResult = str.Value;
        }

        #endregion

        /// <summary>
        /// StatusのProviderから、システムチェッUnitのStateを更新する。
        /// Statusの取得に失敗した場合は、ユニットの状態はそのまま。
        /// </summary>
        public void UpdateStatus()
        {
            //Note: インターフェースが足りない場合はフレームワーク側で警告を出して、UpdateStatus() が呼ばれない
            if (_statusFactory == null)
            {
                return;
            }
            IUCResources resource = _controlIFList.GetStatusResourceInterface(_ifID);
            if (resource == null)
            {
                //Statusがない場合は、initializeできないとか、pre isReadyできないとか、とにかくUpdateしない
                return;
            }

            // The status is rebuilt from the resource on every call. GetNewState is given the
            // current state and returns the next one.
            UCSystemCheckStatus status = _statusFactory.Create(resource);

            CMSystemCheckState newState = status.GetNewState(_state);
            // Progress and the times are refreshed even when the state does not change.
            _progressRate = status.Progress;
            _expectedTimeInMin = status.ExpectedTimeInMin;
            _remainInMin = status.RemainInMin;

            if (newState == _state)
            {
                return;
            }

            // This branch does not assign newState. _state keeps its old value until
            // resultCtrl_RequestResponse sets it, so a later poll that again gives WaitForReport
            // executes the result action again.
            if (newState == CMSystemCheckState.WaitForReport)
            {
                //Resultアクションをここでだす。
                //このStateがWaitForReportならば、resultCtrl.RequestResponseが呼ばれるまでは、レポートが返ってきていないので
                //新たにresult actionを呼んでもよい。
                //NOTE: resultが失敗した場合は　Ready？，失敗しかもresultがない場合はとりあえず_ready
                if (_result == null)
                {
                    // Without a result action there is no report to wait for, so the check ends
                    // here as completed and idle.
                    _isCompleted = true;
                    _state = CMSystemCheckState.Ready;
                    return;
                }
                _result.Execute();
                return;
            }

            // A cancel that reaches Ready ends without fetching a report and without setting
            // _isCompleted.
            if (_state == CMSystemCheckState.WaitForCanceled && newState == CMSystemCheckState.Ready)
            {
                //カウンターをゼロにして、アイドルに戻るだけの処理を実行
                if (_counter_zero != null)
                {
                    _counter_zero.Execute();
                }

                _state = newState;
                return;
            }

            //Note: 他は突然Readyに遷移したりするか？その場合はSystemCheckUnitをでているはず
            _state = newState;
        }

        /// <summary>
        /// システムチェッの初期化を行う。
        /// </summary>
        public void Initialize()
        {
            // Only the completion flag is cleared; the state, the report text and the figures keep
            // their values.
            _isCompleted = false;
        }

        /// <summary>
        /// システムチェックの開始を行う。
        /// </summary>
        public void Start()
        {
            // The report is cleared even when the check cannot start, so ReportXML is empty after
            // any Start call until a new result arrives.
            _reportXML = String.Empty;
            // Starting is allowed only from Ready. WaitForRun is set before Execute, so a status
            // poll or handler that runs during the action sees the unit as running.
            if (_state != CMSystemCheckState.Ready || _start == null)
            {
                return;
            }
            _state = CMSystemCheckState.WaitForRun;
            _start.Execute();
        }

        /// <summary>
        /// システムチェックの停止を行う。
        /// </summary>
        public void Stop()
        {
            // Stop acts in any state except Ready, including WaitForRun and WaitForReport. The
            // WaitForCanceled state lets UpdateStatus reset the counter when the status returns to
            // Ready.
            if (_state == CMSystemCheckState.Ready || _stop == null)
            {
                return;
            }
            _state = CMSystemCheckState.WaitForCanceled;
            _stop.Execute();
        }

        /// <summary>
        /// カウンターのゼロクリアを行う。
        /// </summary>
        public void ResetCounter()
        {
            // This resets at once, whatever the value of _state.
            if (_counter_zero == null)
            {
                return;
            }
            _counter_zero.Execute();
        }

        /// <summary>
        /// システムチェックが実行中かを判定する。
        /// </summary>
        /// <returns>アイドル状態でなければTrue, アイドル状態ならばFalse。</returns>
        public bool IsRunning()
        {
            // Every phase other than Ready counts as running, including waiting for the cancel or
            // for the report.
            return _state != CMSystemCheckState.Ready;
        }

        /// <summary>
        /// システムチェックが完了しているかを判定する。
        /// </summary>
        /// <returns>完了ならばTrue, そうでなければFalse。</returns>
        public bool IsCompleted()
        {
            return _isCompleted;
        }

        /// <summary>
        /// 他のシステムチェック状態と、このオブジェクトの状態をマージして、全体的なシステムチェック状態を判定する。
        /// 1つでもRunning状態のステータスが存在する場合はRunningを返す。次にWaitForCanceled状態のステータスがあればWaitForCanceledを返す。
        /// 次にWaitForRun状態があればWaitForRunを返す。WaitForRun状態が1つもなければWaitForReportがあるかを確認して、存在すればWaitForReport
        /// なければReadyを返す。
        /// </summary>
        /// <param name="otherState"></param>
        /// <returns></returns>
        public CMSystemCheckState MergeState(CMSystemCheckState otherState)
        {
            // For example, if the other state is WaitForRun and this unit is in WaitForReport, the
            // result is WaitForRun. Folding this call over several units gives the highest-ranked
            // state among them.
            if (otherState == CMSystemCheckState.Running || _state == CMSystemCheckState.Running)
            {
                return CMSystemCheckState.Running;
            }
            if (otherState == CMSystemCheckState.WaitForCanceled || _state == CMSystemCheckState.WaitForCanceled)
            {
                return CMSystemCheckState.WaitForCanceled;
            }
            if (otherState == CMSystemCheckState.WaitForRun || _state == CMSystemCheckState.WaitForRun)
            {
                return CMSystemCheckState.WaitForRun;
            }
            if (otherState == CMSystemCheckState.WaitForReport || _state == CMSystemCheckState.WaitForReport)
            {
                return CMSystemCheckState.WaitForReport;
            }
            return CMSystemCheckState.Ready;
        }

        /// <summary>
        /// Adds this unit's last polled expected time to a running total. For example, 12.5 passed
        /// in with 7.5 here returns 20.
        /// </summary>
        public double MergeExpectedTime(double expectedTime)
        {
            return _expectedTimeInMin + expectedTime;
        }

        /// <summary>
        /// Adds this unit's last polled remaining minutes to the value passed in.
        /// </summary>
        public double MergeRemainInMin(double remain)
        {
            return _remainInMin + remain;
        }

        /// <summary>
        /// Progress rates are summed, not averaged. For example, 40 passed in with 30 here returns
        /// 70.
        /// </summary>
        public int MergeProgressRate(int progressRate)
        {
            return _progressRate + progressRate;
        }

        /// <summary>
        /// Writes one argument into the start action's "args" resource. It does nothing when the
        /// action or the resource is missing.
        /// </summary>
        public void UpdateStartArg(IUCKeyValue keyValue)
        {
            IUCResourcesProvider provider =_start as IUCResourcesProvider;
            if (provider == null)
            {
                return;
            }
            IUCResources resource;
            provider.GetResourceInterface("args", out resource);
            if(resource==null)
            {
                return;
            }
            resource.SetResourceProperty(keyValue);
        }

        /// <summary>
        /// Reads an argument back from the same "args" resource. It returns null when the action or
        /// the resource is missing; otherwise it returns whatever GetResourceProperty yields.
        /// </summary>
        public IUCKeyValue GetStartArg(string ucKeyValueID)
        {
            IUCResourcesProvider provider = _start as IUCResourcesProvider;
            if (provider == null)
            {
                return null;
            }
            IUCResources resource;
            provider.GetResourceInterface("args", out resource);
            if (resource == null)
            {
                return null;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty(ucKeyValueID, out keyValue);
            return keyValue;
        }

        /// <summary>
        /// Empty until a result reply supplies report text.
        /// </summary>
        public string ReportXML
        {
            get { return _reportXML; }
        }

        /// <summary>
        /// True when the merge item given to the constructor is an IUCGenericItemAction.
        /// </summary>
        public bool CanMergeReport()
        {
            return _merge != null;
        }

        /// <summary>
        /// Fills the merge action's arguments, executes it and waits for the reply text. It returns
        /// empty when merging is unavailable, the args resource or ReportList is missing, or no
        /// reply arrives in time. ReportList is required, while Store, CheckedDate and Performer
        /// are set only when present.
        /// </summary>
        public string MergeReport(List<string> reportList, DateTime utcStartDate, string performer)
        {
            if (CanMergeReport() == false)
            {
                return string.Empty;
            }
            //レポートを追加
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return string.Empty;
            }
            IUCResources resource;
            provider.GetResourceInterface("args", out resource);
            if (resource == null)
            {
                return string.Empty;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("ReportList", out keyValue);
            IUCKeyValueCollection arg_reportList = keyValue as IUCKeyValueCollection;
            if (arg_reportList == null)
            {
                return string.Empty;
            }
            // The collection is cleared first so that only the given reports are sent. Each string
            // becomes a new "Report" entry; an entry that is not a string is added but left unset.
            arg_reportList.Clear();
            foreach ( string str in reportList )
            {
                IUCKeyValueString reportString = arg_reportList.AddNewEntry("Report") as IUCKeyValueString;
                if ( reportString != null )
                {
                    reportString.Value = str;
                }
            }
            resource.SetResourceProperty(arg_reportList);

            //storeを更新
            resource.GetResourceProperty("Store", out keyValue);
            IUCKeyValueBool arg_store = keyValue as IUCKeyValueBool;
            if (arg_store != null)
            {
                arg_store.Value = true;
                resource.SetResourceProperty(arg_store);
            }

            //checkedDate，Performerを更新
            resource.GetResourceProperty("CheckedDate", out keyValue);
            IUCKeyValueString arg_checkedDate = keyValue as IUCKeyValueString;
            if ( arg_checkedDate != null )
            {
                // The start time is written as an XML dateTime in UTC form, ending in Z.
                string xmlDateTime = XmlConvert.ToString(utcStartDate, XmlDateTimeSerializationMode.Utc);
                arg_checkedDate.Value = xmlDateTime;
                resource.SetResourceProperty(arg_checkedDate);
            }
            resource.GetResourceProperty("Performer", out keyValue);
            IUCKeyValueString arg_performer = keyValue as IUCKeyValueString;
            if ( arg_performer != null )
            {
                arg_performer.Value = performer;
                resource.SetResourceProperty(arg_performer);
            }

            //mergeアクションを実行
            _mergeResult = null;
            // _mergeResult was cleared just before Execute, so only a reply that arrives after
            // this point ends the wait.
            _merge.Execute();
            // The loop allows up to 900000 sleeps of at least one millisecond each, so it waits at
            // least about fifteen minutes before giving up.
            int waitCount = 900000;
            while ( _mergeResult == null && 0 < waitCount)
            {
                System.Threading.Thread.Sleep(1);
                waitCount--;
            }

            //結果を返す
            string report = _mergeResult != null ? _mergeResult : string.Empty;
            // Cleared again so that the next merge starts from the not-arrived state.
            _mergeResult = null;
            return report;

        }

        /// <summary>
        /// Reads one field of row rowNo from the "Items" collection in the merge action's report
        /// resource. The field is the entry whose ID equals the enum member's name. Any missing
        /// piece gives an empty string.
        /// </summary>
        public string GetMergedReportItem(int rowNo, SysChkReportItem itemType)
        {
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return string.Empty;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if ( resource == null )
            {
                return string.Empty;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("Items", out keyValue);
            IUCKeyValueCollection col = keyValue as IUCKeyValueCollection;
            // For example, with 3 rows, rowNo 3 or above returns empty.
            if ( col == null || col.Entries.Count() <= rowNo )
            {
                return string.Empty;
            }
            IUCKeyValueCollection row = col.Entries[rowNo] as IUCKeyValueCollection;
            if ( row == null )
            {
                return string.Empty;
            }
            IUCKeyValueString strValue = row.Entries.FirstOrDefault(one => one.ID == itemType.ToString()) as IUCKeyValueString;
            if ( strValue != null )
            {
                return strValue.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like GetMergedReportItem, but over the "Modules" collection with SysChkModuleItem
        /// names.
        /// </summary>
        public string GetMergedReportModule(int rowNo, SysChkModuleItem itemType)
        {
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return string.Empty;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if (resource == null)
            {
                return string.Empty;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("Modules", out keyValue);
            IUCKeyValueCollection col = keyValue as IUCKeyValueCollection;
            if (col == null || col.Entries.Count() <= rowNo)
            {
                return string.Empty;
            }
            IUCKeyValueCollection row = col.Entries[rowNo] as IUCKeyValueCollection;
            if (row == null)
            {
                return string.Empty;
            }
            IUCKeyValueString strValue = row.Entries.FirstOrDefault(one => one.ID == itemType.ToString()) as IUCKeyValueString;
            if (strValue != null)
            {
                return strValue.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads a single top-level string property of the merged report by its ID, or empty when
        /// it is absent or not a string.
        /// </summary>
        public string GetMergedReportInfo(string keyValueID)
        {
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return string.Empty;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if (resource == null)
            {
                return string.Empty;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty(keyValueID, out keyValue);
            IUCKeyValueString strValue = keyValue as IUCKeyValueString;
            if ( strValue != null )
            {
                return strValue.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gives the row count for GetMergedReportItem. It is 0 when any part of the lookup is
        /// missing.
        /// </summary>
        public int GetMergedReportLines()
        {
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return 0;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if (resource == null)
            {
                return 0;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("Items", out keyValue);
            IUCKeyValueCollection col = keyValue as IUCKeyValueCollection;
            if ( col == null )
            {
                return 0;
            }
            return col.Entries.Count();
        }

        /// <summary>
        /// Gives the row count for GetMergedReportModule, with the same fallback to zero.
        /// </summary>
        public int GetMergedModuleLines()
        {
            IUCResourcesProvider provider = _merge as IUCResourcesProvider;
            if (provider == null)
            {
                return 0;
            }
            IUCResources resource;
            provider.GetResourceInterface("system_check_report", out resource);
            if (resource == null)
            {
                return 0;
            }
            IUCKeyValue keyValue;
            resource.GetResourceProperty("Modules", out keyValue);
            IUCKeyValueCollection col = keyValue as IUCKeyValueCollection;
            if (col == null)
            {
                return 0;
            }
            return col.Entries.Count();
        }

    }
}
