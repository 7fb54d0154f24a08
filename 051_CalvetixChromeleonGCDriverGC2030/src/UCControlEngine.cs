/*
 * Serves the sample, sequence and general control-engine interfaces by forwarding each call to a
 * collection of configured control interfaces. A shared unified-state object records the DDK run
 * and connection states. The constructor only keeps the config and creates a logger. Initialize
 * must run before anything else, because it builds the interface collection from the config and
 * hands it the unified state, which the state queries, Connect and Disconnect also use. Beyond
 * plain forwarding, the engine adds its own logic in four places: choosing between the injection
 * and full-run start paths, filtering acquired data by each channel's acquisition flag, taking the
 * longest method runtime, and assembling system-check units per configured interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
    internal class UCControlEngine : IControlEngineSample, IControlEngineSequence, IControlEngine {
        /// <summary>
        /// AddinのBuilder.
        /// </summary>
        private GCDriverConfig _config;

        /// <summary>
        /// 設定された制御IFの一覧.
        /// </summary>
        private ControlIFCollection _configuredControlIFList = new ControlIFCollection();

        /// <summary>
        /// logger.
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// 状態遷移情報.
        /// </summary>
        private UnifiedControlState _unifiedState;

        /// <summary>
        /// Initializes a new instance of the <see cref="UCControlEngine"/> class.
        /// </summary>
        /// <param name="config">設定値.</param>
        public UCControlEngine(GCDriverConfig config) {
            _config = config;
            // The logger is created from the config once and reused for the Start, Acquire and
            // StartSequence traces.
            _logger = _config.CreateLogger();
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        /// <param name="unifiedState">状態管理.</param>
        public void Initialize(UnifiedControlState unifiedState) {
            _unifiedState = unifiedState;
            // This replaces the empty collection set at field initialisation. Before Initialize,
            // collection calls reach that empty collection, while calls that use _unifiedState
            // find it null.
            _configuredControlIFList = _config.CreateControlIFCollection();
            // The collection gets the same state object the engine keeps, so both work on one set
            // of run and connection states.
            _configuredControlIFList.SetUnifiedState(_unifiedState);
        }


        /// <summary>
        /// DDKに関係するRunStateを更新する.
        /// </summary>
        /// <param name="ddkRunState">DDK Run State.</param>
        public void UpdateDDKRunState(DDKRunState ddkRunState) {
            // すべてのDevicesに対して、同じDDK Run Stateを設定する.
            _unifiedState.SetDDKRunStateAll(ddkRunState);
        }

        /// <summary>
        /// デバイスがStarted状態になっているかをチェックする.
        /// </summary>
        /// <returns>デバイスがStarted状態になっているとき、true.</returns>
        public bool IsUCDeviceRunStatusStarted() {
            // Answers from the unified state, not by querying the devices.
            return _unifiedState.IsInActualStarted();
        }

        /// <summary>
        /// デバイスがRun状態になっているかをチェックする.
        /// </summary>
        /// <returns>デバイスがRun状態になっているとき、true.</returns>
        public bool IsUCDeviceRunStateRun() {
            return _unifiedState.IsInActualRunning();
        }

        /// <summary>
        /// Runのために、デバイスを初期化する.
        /// </summary>
        /// <param name="initializeDeviceFlag">InitializeDeviceForRun に渡されるフラグ.</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlag) {
            // The flag is passed through unchanged to the collection.
            _configuredControlIFList.InitializeDeviceForRunAll(initializeDeviceFlag);
        }

        /// <summary>
        /// InitializeDeviceForRunが実行されたかをチェックする.
        /// </summary>
        /// <returns>正常終了時はtrue.</returns>
        public bool IsDeviceInitializedForRun() {
            return _configuredControlIFList.IsDeviceInitializedForRunAll();
        }

        /// <summary>
        /// デバイスがインジェクション準備状態になるかどうか判定する.
        /// </summary>
        /// <returns>デバイスがインジェクション準備状態になった場合はtrue.</returns>
        public bool IsReadyForInjection() {
            return _configuredControlIFList.IsReadyForInjectionAll();
        }

        /// <summary>
        /// システムはRun可能..
        /// </summary>
        public void SystemIsReadyForRun() {
            _configuredControlIFList.SystemIsReadyForRunAll();
        }

        /// <summary>
        /// Runを開始する.
        /// </summary>
        /// <param name="sampleEntry">SystemMethod情報を含むサンプルの値.</param>
        public void Start(SampleEntry sampleEntry) {
            // Injected samples and blank samples take the injection path (the samplers inject, the
            // other devices start their run) and never call StartRunAll; a manual run starts a
            // full run on all devices.
            if (sampleEntry.SampleType == SampleType.Injection || sampleEntry.SampleType == SampleType.BlankRun) {
                _logger.Trace("Execute PerformInjection.");
                _configuredControlIFList.PerformInjection(sampleEntry);

                // SystemChange command are sent to all devices in the system, whether or not
                // they are involved in run preparation. So,
                // all devices must also receive the Run Has Been Triggered message.
                _logger.Trace("Run has been triggered. (all the other devices)");
                _configuredControlIFList.RunHasBeenTriggeredAll();

            } else {
                _logger.Trace("Execute StartRun().");
                // Any SampleType other than Injection and BlankRun takes this full-run path.
                _configuredControlIFList.StartRunAll(sampleEntry);

                // SystemChange command are sent to all devices in the system, whether or not
                // they are involved in run preparation. So,
                // all devices must also receive the Run Has Been Triggered message.
                _logger.Trace("Run has been triggered. (all the devices)");
                _configuredControlIFList.RunHasBeenTriggeredAll();
            }
        }

        /// <summary>
        /// Acquisitionが完了した.
        /// </summary>
        public void AcquisitionIsComplete() {
            _configuredControlIFList.AcquisitionIsCompleteAll();
        }

        /// <summary>
        /// Runが完了しているかどうか.
        /// </summary>
        /// <returns>デバイスがRun状態であればfalse、それ以外はtrue.</returns>
        public bool IsDeviceRunComplete() {
            return _configuredControlIFList.IsDeviceRunCompleteAll();
        }

        /// <summary>
        /// Runを中止する.
        /// </summary>
        public void AbortRun() {
            _configuredControlIFList.AbortRunAll();
        }

        /// <summary>
        /// Acquisition データを取得する.
        /// </summary>
        /// <param name="currentSample">Acquisition Rangeの情報を含むSample情報.</param>
        /// <param name="channelIDs">DDKのチャネル情報リスト.</param>
        /// <returns>データと時間の配列.</returns>
        public List<AcquireResult> Acquire(SampleEntry currentSample, List<ControlChannelID> channelIDs) {
            try {
                _logger.Trace("==> Acquire Sample ID:" + currentSample.ID);

                // Raw results are not returned directly; only those passing the checks below are
                // kept.
                List<AcquireResult> allAcquiredResults = _configuredControlIFList.Acquire(channelIDs);
                _logger.Trace("Raw Result count: " + allAcquiredResults.Count.ToString());
                List<AcquireResult> correctAcquiredResults = new List<AcquireResult>();
                // Output order follows channelIDs. A channel is kept only if its acquisition info
                // exists, its AcquisitionFlag is set, and a raw result with the same ID exists.
                // For example, with requested A, B and C, where B's flag is false and C has no
                // result, only A's result is returned. If several raw results share an ID, the
                // first one is used.
                foreach (ControlChannelID oneCh in channelIDs) {
                    AcquisitionInfo acqInfo = currentSample.SystemMethodInfo.GetAcquisitionInfo(oneCh);
                    var oneResult = allAcquiredResults.FirstOrDefault(one => (one.ID.AreSame(oneCh)));
                    if (acqInfo != null && acqInfo.AcquisitionFlag) {
                        if (oneResult != null) {
                            correctAcquiredResults.Add(oneResult);
                        }
                    }
                }
                _logger.Trace("Filtered Result count: " + correctAcquiredResults.Count.ToString());
                return correctAcquiredResults;

            } finally {
                // This runs on the exception path too, so every entry trace gets a matching exit
                // trace.
                _logger.Trace("Acquire <==");
            }
        }

        /// <summary>
        /// デバイスの設定画面のRuntimeの値を取得する.
        /// </summary>
        /// <param name="systemMethodInfo">システムメソッドの情報.</param>
        /// <returns>デバイスのRuntimeの値.</returns>
        private double GetDeviceRuntime(SystemMethodInfo systemMethodInfo) {
            // Each method XML is paired with the unique ID of its interface, and the config turns
            // each pair into a runtime.
            List<KeyValuePair<UCIFUniqueID, string>> methods = systemMethodInfo.GetAllMethodXML();

            List<double> runtimes = new List<double>();
            foreach (KeyValuePair<UCIFUniqueID, string> methodPair in methods) {
                double runtime = _config.GetMethodRunTime(methodPair.Key, methodPair.Value);
                runtimes.Add(runtime);
            }
            // With no methods, Max would throw on the empty list, so a fixed 0.01 is returned
            // instead.
            if (runtimes.Count() <= 0) {
                return 0.01;
            }

            // The longest runtime wins; for example, runtimes 12.0 and 30.5 give 30.5.
            return runtimes.Max();
        }

        /// <summary>
        /// デバイスからSampleの情報を更新する
        /// </summary>
        /// <param name="deviceSymbols">デバイスのシンボル情報.</param>
        /// <param name="targetSampleEntry">更新対象Sample情報.</param>
        public void UpdateRunInfo(ISystemDeviceControl deviceSymbols, SampleEntry targetSampleEntry) {

            double maxRuntimeAllDevices = GetDeviceRuntime(targetSampleEntry.SystemMethodInfo);

            List<KeyValuePair<UCIFUniqueID, string>> mapedMethodXMLs = targetSampleEntry.SystemMethodInfo.GetAllMethodXML();
            foreach (KeyValuePair<UCIFUniqueID, string> oneDeviceInfo in mapedMethodXMLs) {

                DeviceMethodInfo dmInfo
                    = targetSampleEntry.SystemMethodInfo.GetDeviceMethodInfo(oneDeviceInfo.Key);

                // ChannelIDごとのIUCTraceRunInfoを取得.
                List<ControlChannelID> channelIDs = deviceSymbols.GetControlChannelIDs();
                // Every device is offered the same channel list from deviceSymbols, and the config
                // decides which channels get a trace-run info for this device's method XML.
                List<KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>> traceRunInfos
                    = _config.CreateTraceRunInfoList(oneDeviceInfo.Key, oneDeviceInfo.Value, channelIDs);

                // ChannelIDごとにtraceRunInfoをUpdateする.
                foreach (KeyValuePair<ControlChannelID, IUCTraceRunInfoBase> kvanswer1 in traceRunInfos) {
                    // Each returned pair updates this device's method info for that channel.
                    dmInfo.UpdateRuninfo(kvanswer1.Key, kvanswer1.Value);
                }
            }
        }

        /// <summary>
        /// デバイスからSampleの情報を更新する.
        /// </summary>
        /// <param name="sampleEntry">更新するSampleの情報.</param>
        public void SetDeviceRuntime(SampleEntry sampleEntry) {
            double maxRuntimeAllDevices = GetDeviceRuntime(sampleEntry.SystemMethodInfo);
            // The collection receives one value, the longest runtime across all methods in the
            // sample's system method.
            _configuredControlIFList.SetDeviceRuntime(maxRuntimeAllDevices);
        }

        /// <summary>
        /// 接続する.
        /// </summary>
        /// <returns>接続に成功したかいなか.</returns>
        public bool Connect() {
            // Connectingに設定.
            _unifiedState.SetDDKConnectionStateAll(DDKConnectionState.Connecting);
            // The state is set to Connecting before the attempt and is not changed here
            // afterwards. The return value is the collection's overall result.
            return _configuredControlIFList.ConnectAll();
        }

        /// <summary>
        /// 切断する.
        /// </summary>
        public void Disconnect() {
            // Disconnectingに設定.
            _unifiedState.SetDDKConnectionStateAll(DDKConnectionState.Disconnecting);
            // Disconnecting is set before the disconnect, just as Connect sets Connecting first.
            _configuredControlIFList.DisconnectAll();
        }

        /// <summary>
        /// セッション終了時の後始末処理.
        /// </summary>
        public void Terminate() {
            Disconnect();
            // Disconnect runs before DisposeAll, so the interfaces are disconnected while they are
            // still usable.
            _configuredControlIFList.DisposeAll();
        }

        /// <summary>
        /// メソッドをダウンロードする.
        /// </summary>
        /// <param name="systemMethodInfo">システムメソッド情報.</param>
        /// <param name="downloadInfo">Downloadの典型情報.</param>
        public void Download(SystemMethodInfo systemMethodInfo, IUCDownloadInfo downloadInfo) {
            _configuredControlIFList.Download(systemMethodInfo, downloadInfo);
        }

        /// <summary>
        /// StartSequence, EndSequenceを同期的に実行するように、制御している場合に、処理を止める.
        /// </summary>
        public void StopWaitForReadyToStartSequence() {
            _configuredControlIFList.StopWaitReadyToFullSequence();
        }

        /// <summary>
        /// Full Sequenceの開始.<br/>
        /// PreSequence系のコマンドを完了するまで、実行しない.
        /// </summary>
        /// <param name="targetEntries">Sequenceに含まれるSample Entry.</param>
        /// <returns>開始できたか.</returns>
        public bool StartSequence(SampleEntries targetEntries) {

            // Pre-process Subsequence finish
            if (!_configuredControlIFList.WaitReadyToFullSequence()) {
                // If the wait fails, full-sequence mode is never started, and false tells the
                // caller the sequence could not begin.
                _logger.Trace("Failed to wait until ready to start full-sequence mode.");
                return false;
            }

            // This is only reached after the wait for readiness succeeded.
            _configuredControlIFList.StartFullSequneceMode(targetEntries);

            return true;
        }
        /// <summary>
        /// Full Sequenceの終了.
        /// </summary>
        /// <param name="isAborted">終了理由が、中止によるものかいなか.</param>
        public void EndSequence(bool isAborted) {

            // Sequenceの終わるタイミング
            ESequenceModeEndReason reason = isAborted ? ESequenceModeEndReason.SequenceAborted : ESequenceModeEndReason.NormalCompletion;

            // Post-process Subsequence start
            _configuredControlIFList.EndFullSequenceMode(reason);
        }

        /// <summary>
        /// InitializeDevicePreSequence を呼び出す.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase() {
            _configuredControlIFList.InitializeDeviceForPreSequencePhaseAll();
        }

        /// <summary>
        /// InitializeDevicePostSequence を呼び出す.
        /// </summary>
        public void InitializeDeviceForPostSequencePhase() {
            _configuredControlIFList.InitializeDeviceForPostSequencePhaseAll();
        }

        /// <summary>
        /// InitializeDevicePreSequenceの結果を取得する.
        /// </summary>
        /// <returns>InitializeDevicePreSequenceが成功したかいなか.</returns>
        public bool IsDeviceInitializedForPreSequencePhase() {
            return _configuredControlIFList.IsDeviceInitializedForPreSequencePhaseAll();
        }

        /// <summary>
        /// InitializeDevicePostSequenceの結果を取得する.
        /// </summary>
        /// <returns>InitializeDevicePostSequenceが成功したかいなか.</returns>
        public bool IsDeviceInitializedForPostSequencePhase() {
            return _configuredControlIFList.IsDeviceInitializedForPostSequencePhaseAll();
        }

        /// <summary>
        /// PreSequenceを実行する.
        /// </summary>
        public void PerformPreSequencePhase() {
            _configuredControlIFList.PerformPreSequencePhase();
        }

        /// <summary>
        /// PostSequenceを実行する.
        /// </summary>
        public void PerformPostSequencePhase() {
            _configuredControlIFList.PerformPostSequencePhase();
        }

        /// <summary>
        /// PreSequenceフェーズが終わったか確認する.
        /// </summary>
        /// <returns>フェーズが終了したか.</returns>
        public bool IsPreSequencePhaseComplete() {
            return _configuredControlIFList.IsPreSequencePhaseComplete();
        }

        /// <summary>
        /// PostSequenceフェーズが終わったか確認する.
        /// </summary>
        /// <returns>フェーズが終了したか.</returns>
        public bool IsPostSequencePhaseComplete() {
            return _configuredControlIFList.IsPostSequencePhaseComplete();
        }

        /// <summary>
        /// DDKデバイス固有情報を入力する.
        /// </summary>
        /// <param name="ddkDeviceControlSymbol">DDK ControlSymbol.</param>
        public void InitializeDDKDevice(DDKDeviceControlSymbol ddkDeviceControlSymbol) {
            // The DDK symbol receives the same collection and state object the engine uses, so its
            // properties act on shared objects.
            ddkDeviceControlSymbol.InitializeProperties(_configuredControlIFList, _unifiedState);
        }

        /// <summary>
        /// CMStatusControlを作成する.
        /// </summary>
        /// <param name="statusProperties">管理対象のステータスプロパティ.</param>
        /// <returns>CMStatusControlの情報.</returns>
        public CMStatusControl CreateStatusControl(List<ICMProperty> statusProperties) {
            // Each call creates a new status control, but every one of them shares the engine's
            // unified state.
            return new CMStatusControl(statusProperties, _unifiedState);
        }

        /// <summary>
        /// グローバルに再接続を実行できるか.<br/>
        /// 実行中のRequestよりの要求時に使用する.
        /// </summary>
        /// <returns>切断可能かどうか.<br/>trueの場合は切断可能.</returns>
        public bool CanDisconnectForRest() {
            return _configuredControlIFList.CanDisconnectForRest();
        }

        /// <summary>
        /// システムチェック処理を作成する.
        /// </summary>
        /// <returns>作成したシステムチェック処理.</returns>
        public CMSystemCheck CreateSystemCheckController() {

            // インスタンスリストの作成とconfigファイルから生成したインスタンスの取得

            List<CMSystemCheckUnit> systemCheckUnits = new List<CMSystemCheckUnit>();

            // Only interfaces in the configured collection are considered, and a unit is built
            // only for an ID from which the config can create a generic interface.
            List<UCIFUniqueID> ifIDs = _configuredControlIFList.GetIDs();
            foreach (UCIFUniqueID id in ifIDs) {

                // idから対応するインスタンスを取得
                IUCGenericIF ucdev = _config.CreateGenericIF(id);

                // IDs without a generic interface are skipped and get no system-check unit.
                if (ucdev != null) {

                    // The five items are looked up by fixed names and passed to the unit exactly
                    // as GetItem sets them, with no check here.
                    IUCGenericItemBase sys_Perform, sys_Stop, sys_Req, sys_Ready, sys_Merge;
                    ucdev.GetItem("SystemCheck_Perform", out sys_Perform);
                    ucdev.GetItem("SystemCheck_Stop", out sys_Stop);
                    ucdev.GetItem("SystemCheck_RequestResult", out sys_Req);
                    ucdev.GetItem("SetSystemCheckReady", out sys_Ready);
                    ucdev.GetItem("SystemCheckMergeReport", out sys_Merge);

                    // For a module ID other than the three handled below, this is null, and the
                    // unit is still built with it.
                    IUCSystemCheckStatusFactory stFactory = CreateStatusFactory(id);

                    // インスタンスを保存
                    CMSystemCheckUnit cmSysCheckUnit = new CMSystemCheckUnit(id, _configuredControlIFList, stFactory, sys_Perform, sys_Stop, sys_Req, sys_Ready, sys_Merge);
                    systemCheckUnits.Add(cmSysCheckUnit);
                }
            }
            // The list is empty when no configured ID yields a generic interface.
            return new CMSystemCheck(systemCheckUnits);
        }

        /// <summary>
        /// モジュールタイプ毎のFactoryを生成する.
        /// </summary>
        /// <param name="id">モジュールID.</param>
        /// <returns>モジュールタイプ毎のFactory.</returns>
        private IUCSystemCheckStatusFactory CreateStatusFactory(UCIFUniqueID id) {

            // Matching is an exact string comparison on the module ID. GC2030 gets the GC factory,
            // while HS10 and HS20 share the HSS factory.
            if (id.GetModuleID() == "GC2030") {
                return GCSystemCheckStateFactory.CreateGC();
            } else if (id.GetModuleID() == "HS10" || id.GetModuleID() == "HS20") {
                return GCSystemCheckStateFactory.CreateHSS();
            }

            // Any other module ID falls through to null.
            return null;
        }
    }
}
