/*
 * Drives one instrument for a host control framework by turning its interface calls into calls on
 * the device control object held in _gczCtrl. It also turns device events back into host states,
 * log messages and queued trace data. SetConfigSettings loads the configuration shared by
 * _statusData, _methodData and _commandProvider, and builds the signal queue, command executer and
 * external senders that later methods use. InitializeDevice then creates the device object,
 * subscribes to its events, opens the port, sends the configuration and starts the status monitor.
 * A run goes through DownloadSettings, InitializeDeviceForRun, then PerformInjection or StartRun;
 * the DataAcquired event fills the queue read by the Get*TraceData methods until
 * IsDeviceRunComplete closes the run, and PerformTermination undoes initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.GC2030.GCControl;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCInfrastructureServices;
using ELogLevel = Calvetix.GCInfrastructureServices.ELogLevel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// GC2030用 ドライバコントロールクラス.
    /// </summary>
    public class GC2030ControlIF : ControlIFRunEvents,
        IUCControlDeviceStatus,
        IUCControlRun,
        IUCControlBasicRunStatesEvents,
        IUCControlChromTraces,
        IUCControlAuxTraces,
        IUCControlMonitorTrace,
        IUCControlDeviceGroupRuntime,
        IUCControlDeviceControl,
        IUCControlMethodUpload,
        IUCControlPreSequencePhase,
        IUCControlPostSequencePhase,
        IUCControlAutosampler,
        IUCControlDeviceActivityState,
        IUCControlExtendRun,
        IUCControlGetConfig,
        IGCZCallIFCommandHandler,
        IUCResourcesProvider,
        IControlIFLogMessage,
        ICDSStateSender,
        IAppControlIF,
        IAppControlIFCompatibleConfig,
        IAppControlIFCompatibleMethod,
        IAppControlIFNextOverlap,
        IAppControlIFRunInstInfo
    {
        /// <summary>
        /// Fixed codes used by the warning and communication-error handlers. The first two select
        /// messages from the hardware error resource provider, and all three are stored in the
        /// status error list with a false first argument.
        /// </summary>
        private readonly ushort CODE_DISALBE_START_TIME = 1;
        private readonly ushort CODE_NEED_SAFETY_DIADNOSIS = 2;
        private readonly ushort CODE_COMMUNICATION_ERROR = 1001; // 研究通信エラー

        /// <summary>
        /// Resource holders searched by GetResourceInterface. _networkInfo receives the MAC address
        /// on each full initialization, and _loggingInfo receives the system and model names in
        /// SetConfigSettings.
        /// </summary>
        private readonly NetworkInfo _networkInfo = new NetworkInfo();
        private readonly LoggingInfo _loggingInfo = new LoggingInfo();

        /// <summary>
        /// _statusData owns the configuration read through ConfigData. _methodData and
        /// _commandProvider keep their own copies, so every config update in this class feeds the
        /// same XML to all three.
        /// </summary>
        private readonly GCZStatusData _statusData = new GCZStatusData();
        private readonly GCZCommandProvider _commandProvider = new GCZCommandProvider();
        private readonly GCZMethodData _methodData = new GCZMethodData();

        /// <summary>
        /// Built in the constructor from _commandProvider and handed to _controlStatus; it is also
        /// the last holder GetResourceInterface searches.
        /// </summary>
        private GCZSystemCheckResourceData _systemCheck;
        private IUCConnectionInfo _connectionInfo = new UCConnectionInfo();

        private ILogger _logger;
        private IControlExceptionFactory _ctrlExFactory;

        /// <summary>
        /// Device control object. It is null until PerformInitialization creates it and null again
        /// after PerformTermination, which is how the finalizer and TerminateDevice tell whether
        /// there is anything to release. Many methods here call it without a null check, so they
        /// need initialization to have run first.
        /// </summary>
        private CBMObjZ _gczCtrl;
        private GCZStatusUpdateThreaad _statusUpdater;
        private GCZControlStatus _controlStatus;
        private GCZSignalDataQueueList _signalDataQueue;
        private GCZCommandExecuter _commandExecuter;
        private NCBMZExtAPCSender _extAPCDataSender;
        private NCBMZExtSampleSender _extSampleSender;

        /// <summary>
        /// Set by PerformInjection from the injection arguments and cleared by AbortRun;
        /// CleanUpNextOverlap aborts only while it is true.
        /// </summary>
        private bool _hasNextInjection = false;
        /// <summary>
        /// True once SendConfigToGC has called SetConfig, and false after any config update.
        /// DownloadConfigSettings can skip an unchanged configuration only while it is true; while
        /// it is false, every download is sent to the device even if nothing changed.
        /// </summary>
        private bool _hasDownloaded;

        /// <summary>
        /// Raw acquisition log builder fed by the DataAcquired handler. It is replaced in
        /// SetConfigSettings, at the start of each run and when a run completes, so each run starts
        /// with fresh state.
        /// </summary>
        private GCZAcqLogCreator _creator;
        /// <summary>
        /// ExtendRun subtracts this value from a detector's current acquisition end time before
        /// comparing the result with the elapsed run time.
        /// </summary>
        private float EXTENDRUN_COMMUNICATION_DELAY = 0.167f; // (sec)コンフィグファイル送信するまでの通信遅延時間

        /// <summary>インストルメント制御I/F クラスのコンストラクタです. GDDrvContr のみ使用.</summary> 
        public GC2030ControlIF()
        {
            // The order matters. The logger is created first because every other helper takes it,
            // and _systemCheck must exist before _controlStatus, which receives it. The device
            // object is not created here; PerformInitialization does that.
            this._logger = new GC2030Logger();
            this.SetLogger(_logger);

            this._statusUpdater = new GCZStatusUpdateThreaad(this._logger, this);

            this._ctrlExFactory = new DefaultControlExceptionFactory(this._logger);
            this._systemCheck = new GCZSystemCheckResourceData(this._commandProvider, this._logger);
            this._controlStatus = new GCZControlStatus(this._logger, this._ctrlExFactory, this, this._systemCheck);
        }

        /// <summary>デストラクタです.</summary> 
        ~GC2030ControlIF()
        {
            // Full termination runs only if a device object is still held, so an instance that was
            // never initialized, or was already terminated, does nothing here.
            if (this._gczCtrl != null)
            {
                this.TerminateDevice();
            }
        }

        #region IUCControlDeviceStatus メンバ

        /// <summary>
        /// デバイスのステータスを取得します.
        /// </summary>
        /// <param name="xmlStatus">デバイスのステータス(格納先)</param>
        public void GetDeviceStatus(out string xmlStatus)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Returns the cached status XML from _statusData, to which the error handlers also
                // add records, and writes it to the settings log. No device call is made.
                xmlStatus = this._statusData.GetXmlValue();
                new GCStatusXMLMsg(xmlStatus, GC2030Logger.SETTINGS_FILE).WriteLog();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// The single source of the active configuration. SetConfigSettings and
        /// DownloadConfigSettings change what it returns through _statusData.UpdateConfig.
        /// </summary>
        private GCZConfigData ConfigData
        {
            get
            {
                return this._statusData.ConfigData;
            }
        }

        #endregion

        #region IUCControlRun メンバ

        /// <summary>ランを停止します.</summary> 
        public void AbortRun()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // These resets run before the connection check. This clears next-injection,
                // pseudo-run and preview state even when the device is offline or was never
                // initialized.
                this._hasNextInjection = false; // ランごとにクリアされなければならない
                this._controlStatus.EndPseudoRun();
                this._statusUpdater.ReleasePreview();

                if (this._gczCtrl == null || !this._gczCtrl.IsConnect())
                {
                    // デバイスが正しく初期化されていないので、何もしない.
                    this._logger.LogMessage(ELogLevel.Error, "NCBMZ did not work.");
                    return;
                }

                if (this._extSampleSender != null)
                {
                    this._extSampleSender.Terminate();
                }

                // Aborts the analysis, then clears the ready-to-run flag in both the status
                // monitor and _controlStatus. While the monitor's flag stays set, IsTotalEndOfData
                // reports false, so trace readers would not see end of data.
                this._gczCtrl.Stop(AnalysisStopMode.Abort);
                this._statusUpdater.ResetReadyToRun();
                this._controlStatus.ResetReadyToRun();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>コンフィグ情報を設定します.</summary> 
        /// <param name="xmlConfigSettings">コンフィグ情報(XML)</param>
        public void DownloadConfigSettings(string xmlConfigSettings)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, GC2030Logger.SETTINGS_FILE).WriteLog();

                if (this._gczCtrl == null || !this._gczCtrl.IsConnect())
                {
                    // デバイスが正しく初期化されていないので、何もしない.
                    this._logger.LogMessage(ELogLevel.Error, "Not configured. NCBMZ did not work.");
                    return;
                }

                // The current config value must be able to build a changed copy from XML. If it
                // cannot, the download is refused and nothing is sent.
                IValueXelementCreator creator = this._statusData.ConfigData.GetValue() as IValueXelementCreator;
                if (creator == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Invalid Config Data.");
                    return;
                }

                // XElement.Parse throws on malformed XML. There is only a finally block here, so
                // that exception reaches the caller before any device call.
                XElement newConfigXElement = XElement.Parse(xmlConfigSettings);
                IValueAbstruct xvalue;
                bool valueCreated = creator.TryCreateChanged(newConfigXElement, out xvalue);
                // An unchanged configuration is skipped only after one has been sent. If
                // TryCreateChanged fails, or the created value differs, the full stop, update,
                // send and start sequence runs.
                if (this._hasDownloaded)
                {
                    if (valueCreated && xvalue.AreSame((IValueAbstruct)creator))
                    {
                        // 変更が無かった場合は何もしない
                        return;
                    }
                }

                // AD：Preamp/Detelectorの電源オフ
                this._gczCtrl.StopAD();

                // All three config holders get the new XML, and _hasDownloaded is cleared before
                // sending; SendConfigToGC sets it again once it calls SetConfig.
                this._statusData.UpdateConfig(xmlConfigSettings);
                this._methodData.UpdateConfig(xmlConfigSettings);
                this._hasDownloaded = false;
                this._commandProvider.UpdateConfig(xmlConfigSettings);

                // A rejected config logs an abort-sequence error and terminates the device. The
                // return also skips StartAD, so AD stays stopped until a later initialization
                // starts it.
                bool ret = this.SendConfigToGC();
                if (!ret)
                {
                    this.LogMessage(
                        ELogErrorCodes.eLogAndAbortSequence,
                        ErrorMessage.Inst_ConfigNotCorrect,
                        ErrorMessage.ResourceManager.GetString("Inst_ConfigNotCorrect", System.Globalization.CultureInfo.InvariantCulture));
                    this.PerformTermination();
                    return;
                }

                // AD：Preamp/Detelectorの電源オン
                this._gczCtrl.StartAD();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>デバイスを初期化します.</summary> 
        public void InitializeDevice()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // PerformInitialization reports failures as a result object instead of throwing. A
                // failed result is turned here into a UCControlException that carries the
                // formatted localized message and the abort-sequence action.
                var result = this.PerformInitialization();
                if (!result.IsOK)
                {
                    string formatted;
                    string formattedInvariant;
                    this.CreateFormattedMessage(result.ErrorMsg, result.ErrorMsgInvariant, out formatted, out formattedInvariant);
                    throw new UCControlException((UCControlException.UCActions)ELogErrorCodes.eLogAndAbortSequence, formatted);
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>コンフィグ情報を設定します.</summary> 
        /// <param name="xmlConfigSettings">コンフィグ情報(XML)</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, GC2030Logger.SETTINGS_FILE).WriteLog();

                // Loads the configuration without contacting the device and rebuilds every
                // config-dependent helper. The command executer and both external senders are
                // replaced with new instances. PerformInitialization later hands the device object
                // to the new APC sender.
                this._statusData.UpdateConfig(xmlConfigSettings);
                this._methodData.UpdateConfig(xmlConfigSettings);
                this._hasDownloaded = false;

                // A new log creator is bound to the configuration just loaded.
                this._creator = new GCZAcqLogCreator(this.ConfigData);

                this._loggingInfo.DefaultSystemName.UpdateByStringValue(this.ConfigData.GetConnectionPort());

                GCZEnumResourceProvider provider = new GCZEnumResourceProvider();
                string name;
                string invariantName;
                // Model names come from the resource provider in localized and invariant form,
                // matching the localized and invariant message pairs used for logging.
                provider.GetGCModelName(this.ConfigData.GetGCmodel(), out name, out invariantName);
                this._loggingInfo.InstName.UpdateByStringValue(name);
                this._loggingInfo.InstNameInvariant.UpdateByStringValue(invariantName);

                this._commandProvider.UpdateConfig(xmlConfigSettings);

                string deviceName = this.ConfigData.GetDeviceName();
                this._controlStatus.SetDeviceName(deviceName);

                bool demoMode = this.ConfigData.CommunicationSettings.Demo.GetBoolValue();
                this._controlStatus.SetDemoMode(demoMode);

                // _signalDataQueue is created only here. InitializeDeviceForRun,
                // SystemIsReadyForRun, the DataAcquired handler and the trace getters use it
                // without a null check, so this method has to run before them.
                this._signalDataQueue = new GCZSignalDataQueueList(this._statusData.ConfigData);
                this._commandExecuter = new GCZCommandExecuter(this._commandProvider, this, this._logger);
                this._extAPCDataSender = new NCBMZExtAPCSender(this.ConfigData.GetAssociationID(), this._logger);
                this._extSampleSender = new NCBMZExtSampleSender(
                    this.ConfigData.GetAssociationID(),
                    this._ctrlExFactory,
                    this._logger);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>connection infoを設定します</summary>
        /// <param name="connectionInfo">connection info</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                this._connectionInfo = connectionInfo;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// 自社インストゥルメント情報を設定する.
        /// </summary>
        /// <param name="tempPath">テンポラリパス</param>
        /// <param name="instID">自社識別ID</param>
        public void SetInstrumentInfo(string tempPath, string instID)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCInstrumentInfoArgMsg(tempPath, instID, GC2030Logger.SETTINGS_FILE).WriteLog();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>ランを開始します.</summary> 
        public void StartRun()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Does nothing when not connected. Preview runs take the separate preview path.
                // Otherwise the method's injection data is downloaded as a blank and the run is
                // started, since StartRun receives no injection information of its own.
                if (!this._controlStatus.IsConnected())
                {
                    return;
                }

                if (this._statusUpdater.IsInPreview())
                {
                    this.StartAsPreview();
                    return;
                }

                InjectionInfoDownloader downloader = new InjectionInfoDownloader(this._gczCtrl, this._logger, this._ctrlExFactory);
                downloader.DownloadAsBlank(this._methodData);
                this._gczCtrl.Start();
            }
            catch (Exception e)
            {
                // Any exception from the download or the start is logged and swallowed, so
                // StartRun returns normally to the caller.
                this._logger.LogException(ELogLevel.Error, string.Format(ErrorMessage.FailedToTerminate_Format, this.ConfigData.GetDeviceName()), e);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void StartAsPreview()
        {
            // The optional settings are read fresh on each call. With PseudoRunOnPreviewRun set,
            // nothing is downloaded. Otherwise a blank injection is downloaded and the run is
            // started with StartImmediately rather than Start.
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
            if (optionalSettings.PseudoRunOnPreviewRun)
            {
                // ドライバの擬似ランしか行わない
                this._controlStatus.StartPseudoRunning();
                this._gczCtrl.StartPseudoRun();
                return;
            }

            InjectionInfoDownloader downloader = new InjectionInfoDownloader(this._gczCtrl, this._logger, this._ctrlExFactory);
            downloader.DownloadAsBlank(this._methodData);
            this._gczCtrl.StartImmediately();
        }

        /// <summary>デバイスを終了処理します.</summary> 
        public void TerminateDevice()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // Delegates to PerformTermination, which returns early when no device object is
                // held, so repeated calls are harmless.
                this.PerformTermination();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>データ収集が終了したことを通知します.</summary> 
        public void AcquisitionIsComplete()
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            // Only the external sample sender is stopped. Acquisition queues and run state are
            // left for IsDeviceRunComplete.
            if (this._extSampleSender != null)
            {
                this._extSampleSender.Terminate();
            }
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCControlRunStatesEvents メンバ

        /// <summary>メソッドをダウンロードします.</summary> 
        /// <param name="method">メソッド(XML)</param>
        /// <param name="downloadInfo">ダウンロード情報</param>
        public void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCDownloadInfoMsg(downloadInfo, GC2030Logger.SETTINGS_FILE).WriteLog();
                new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, method, GC2030Logger.SETTINGS_FILE).WriteLog();

                string downloadMsg;
                string downloadNgMsgInv;

                ELogErrorCodes elogerrcodes;
                // The control status decides whether a method may be downloaded now, and supplies
                // the error code and messages. A refusal is logged and the method is not stored.
                if (!this._controlStatus.CanDownloadMethod(out elogerrcodes, out downloadMsg, out downloadNgMsgInv))
                {
                    this.LogMessage(elogerrcodes, downloadMsg, downloadNgMsgInv);
                    return;
                }
                this._methodData.UpdateMethod(method);

                GC2GasFlowCalc flowCalc = new GC2GasFlowCalc(this._methodData);
                Dictionary<ELineNo, float> velocities = new Dictionary<ELineNo, float>();
                Dictionary<ELineNo, short> lines = new Dictionary<ELineNo, short>
                {
                    { ELineNo.Line1, (short)1 },
                };
                if (1 < this._methodData.ConfigData.Modules.NumberOfLines.GetIntValue())
                {
                    lines.Add(ELineNo.Line2, (short)2);
                }

                foreach (var line in lines)
                {
                    float velocity;
                    // Velocity comes from a flow calculator built on the method just stored, so
                    // the column arguments sent below match that method.
                    flowCalc.GetParameter(line.Value, GasFlowParamID.ID_VELOCITY, out velocity, false, 0.0001f);
                    velocities.Add(line.Key, velocity);
                }

                ColumnMethodDLArgs args = new ColumnMethodDLArgs(velocities);
                // Sends the stored method, together with the per-line velocities, to the device
                // object.
                this._methodData.SendBy(this._gczCtrl, args);

                // ext-server 経由の DataAcqApc から外部プログラムに投げる
                if (this.ConfigData.Modules.GCAutoSamplers.ExtHSS.IsAvailableModule()
                    && this._extAPCDataSender != null)
                {
                    this._logger.LogMessage(ELogLevel.Trace, "Started ExtServer.");
                    this._extAPCDataSender.Start();
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// デバイスのランのための前準備を行います.
        /// 例:キャピラリ流量計算結果をオートサンプラーに通知するなど.
        /// </summary>
        /// <param name="flags">デバイス前準備情報</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCInitializeDeviceForRunArgMsg(flags, GC2030Logger.SETTINGS_FILE).WriteLog();

                // Returns silently when _controlStatus refuses. Only a configuration that fails
                // CanStartRun raises an abort-sequence log.
                if (!this._controlStatus.CanInitializeDeviceForRun())
                {
                    return;
                }

                if (!this.ConfigData.CanStartRun())
                {
                    string logMsg = ErrorMessage.Inst_NotConnectedTargetGC;
                    string logMsgInvariant = ErrorMessage.ResourceManager.GetString("Inst_NotConnectedTargetGC", System.Globalization.CultureInfo.InvariantCulture);
                    this.LogMessage(ELogErrorCodes.eLogAndAbortSequence, logMsg, logMsgInvariant);
                    return;
                }

                // ランの開始時は新しく生成しなおす
                this._creator = new GCZAcqLogCreator(this.ConfigData);
                this._controlStatus.EndPseudoRun();

                // Turns the system on only if it is off. It then clears the device's end-of-data
                // flag, so a flag left over from the previous run cannot end the new traces at
                // once through IsEndOfData.
                if (!this._gczCtrl.IsSystemOn())
                {
                    this._gczCtrl.SystemOn();
                }
                this._gczCtrl.ResetEndOfData();

                // Preview and shutdown-after-run come from the host flags. The shutdown flag is
                // acted on in IsDeviceRunComplete, which turns the system off once the run
                // finishes.
                this._statusUpdater.InitializePreview(flags.Preview);
                this._controlStatus.SetAfterRunFlag(flags.Shutdown);

                // 繰り返しサンプリングする際の設定
                this._signalDataQueue.ClearChromAUXTraces();
                // Clears traces left from earlier runs and records the method's chrom offsets,
                // which GetChromTraceDataStartOffset later reports.
                this._signalDataQueue.SetMethodChromOffset(this._methodData);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>ランのためのデバイスの初期化が終わったか返します.</summary> 
        /// <returns>true:終了/false:未終了</returns>
        public bool IsDeviceInitializedForRun()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                return this._controlStatus.IsDeviceInitializedforRun();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        /// <summary>インジェクションの準備ができているか返します.</summary> 
        /// <returns>true:準備OK/false:準備NG</returns>
        public EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // Each ready answer also sets the status monitor's ready-to-run flag. That flag
                // makes IsTotalEndOfData false. It is cleared again by IsDeviceRunComplete, by
                // AbortRun, or by a status change outside the four ready-related states.
                var result = this._controlStatus.IsDeviceReadyForInjection() ?
                    EDeviceReadyForInjection.eDeviceReady :
                    EDeviceReadyForInjection.eDeviceNotReady;

                if (result == EDeviceReadyForInjection.eDeviceReady)
                {
                    this._statusUpdater.SetReadyToRun();
                }

                return result;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>ランが終わったか返します.</summary> 
        /// <returns>true:終了/false:未終了</returns>
        public bool IsDeviceRunComplete()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Polled by the host. While the run is not complete, it returns false with no side
                // effects.
                bool result = this._controlStatus.IsDeviceRunComplete();
                if (!result)
                {
                    return result;
                }

                // On completion, a fresh log creator and a cleared ready-to-run flag prepare for
                // the next run. If InitializeDeviceForRun received the shutdown flag, the system
                // is turned off and the flag is cleared, so the switch-off happens once per
                // request.
                this._creator = new GCZAcqLogCreator(this.ConfigData);
                this._statusUpdater.ResetReadyToRun();

                if (this._controlStatus.IsSystemOffAfterRunMode())
                {
                    this._gczCtrl.SystemOff();
                    this._controlStatus.SetAfterRunFlag(false);
                }

                // Preview mode is released last, after the shutdown handling.
                this._statusUpdater.ReleasePreview();
                return result;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region IUCControlGroupRuntimeEvents メンバ

        /// <summary>ランがトリガされたことを通知します.</summary> 
        public void RunHasBeenTriggered()
        {
            // Notification only; nothing on the device changes.
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>システムがランされる準備ができたことを通知します.</summary> 
        public void SystemIsReadyForRun()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Stops the external APC sender started in DownloadSettings and clears queued
                // chrom and AUX traces. When the external HSS module is available, it starts the
                // sample sender with the configured number of lines and the device object.
                if (this._extAPCDataSender != null)
                {
                    this._extAPCDataSender.Stop();
                }

                this._signalDataQueue.ClearChromAUXTraces();

                ExtHSSModuleConfig extHSS = this.ConfigData.Modules.GCAutoSamplers.ExtHSS;
                if (extHSS.IsAvailableModule() && this._extSampleSender != null)
                {
                    int numberOfLines = this._methodData.ConfigData.Modules.NumberOfLines.GetIntValue();
                    this._extSampleSender.Start(numberOfLines, this._gczCtrl);
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region IUCControlChromTraces メンバ
        /// <summary>
        /// A trace block is the final one only when its own end flag is set and the run as a whole
        /// has ended.
        /// </summary>
        private bool IsEndOfData(bool tracedEnd)
        {
            if (!tracedEnd)
            {
                return false;
            }
            return this.IsTotalEndOfData();
        }

        /// <summary>
        /// The run has ended when the device reports end of data and the ready-to-run flag is
        /// clear. For example, end of data true with ready-to-run still set by
        /// IsDeviceReadyForInjection gives false.
        /// </summary>
        private bool IsTotalEndOfData()
        {
            return this._gczCtrl.GetEndOfData() && !this._statusUpdater.IsReadyToRun();
        }

        /// <summary>クロマトグラフのトレースを取得します.</summary> 
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">時間</param>
        /// <param name="chromData">クロマトグラフトレース</param>
        /// <param name="traceDataInfo">データポイント数取得</param>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Takes the next queued block for this trace. A null block is logged as an invalid
                // trace number and answered with empty arrays and null info, rather than by
                // throwing.
                GCZSignalData data = this._signalDataQueue.DequeueChromTrace(traceNumber);
                if (data == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Invalid trace No:" + traceNumber);

                    traceDataInfo = null;
                    time = new double[0];
                    chromData = new double[0];
                    return;
                }

                bool tracedEnd = false;
                data.GetAsAcq(out bool tracedStart, out tracedEnd, out time, out chromData);

                // EndOfData combines the block's own end flag with the run-wide check, so it is
                // true only for the final block once the device's end-of-data flag is set.
                bool endData = this.IsEndOfData(tracedEnd);
                traceDataInfo = new UCChromTraceDataInfo { EndOfData = endData };
                this._logger.LogMessage(ELogLevel.Trace, "End of data is " + endData);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary> クロマトグラフのトレースの開始オフセット時間(秒)を取得します. </summary>
        /// <param name="traceNumber"> トレース番号 </param>
        /// <param name="offsetTime"> オフセット時間(秒) </param>
        public void GetChromTraceDataStartOffset(int traceNumber, out double offsetTime)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Reports the offset stored per trace by SetMethodChromOffset during
                // InitializeDeviceForRun.
                offsetTime = this._signalDataQueue.GetChromeOffsetSec(traceNumber);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region IUCControlAuxTraces メンバ

        /// <summary>補助トレース情報を取得します.</summary> 
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">時間</param>
        /// <param name="data">補助トレース情報</param>
        /// <param name="traceDataInfo">データポイント数取得</param>
        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out IUCAuxTraceDataInfo traceDataInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Uses the same dequeue and end-of-data handling as GetChromTraceData, applied to
                // the AUX queue.
                GCZSignalData signalData = this._signalDataQueue.DequeueAUXTrace(traceNumber);
                if (signalData == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Invalid trace No:" + traceNumber);

                    traceDataInfo = null;
                    time = new double[0];
                    data = new double[0];
                    return;
                }

                bool tracedEnd;
                bool tracedStart;
                signalData.GetAsAcq(out tracedStart, out tracedEnd, out time, out data);
                bool endData = this.IsEndOfData(tracedEnd);
                traceDataInfo = new UCAuxTraceDataInfo { EndOfData = endData };
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>Asks the plugin to record extra information about a auxilary trace.</summary>
        /// <param name="traceNum">The AUX trace number.</param>
        /// <param name="auxRunTime">The time at which the AUX trace was received.</param>
        public void SetCollectAuxTraceInfo(int traceNum, double auxRunTime)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }
        #endregion
        #region IUCControlMonitorTrace メンバ

        /// <summary>モニタートレース情報を取得します.</summary> 
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="signalInfo">モニタートレース情報</param>
        /// <param name="time">時間</param>
        /// <param name="data">モニタートレース値</param>
        public void GetMonitorTraceData(
                int traceNumber, out IUCMonitorTraceDataInfo signalInfo, out double[] time, out double[] data)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Monitor traces carry no end-of-data flag. The block is converted with
                // GetAsMonitor, which also fills in the signal info.
                GCZSignalData signalData = this._signalDataQueue.DequeueMonitorTrace(traceNumber);
                if (signalData == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Invalid trace No:" + traceNumber);

                    signalInfo = null;
                    time = new double[0];
                    data = new double[0];
                    return;
                }

                signalData.GetAsMonitor(out signalInfo, out time, out data);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region IUCControlDeviceGroupRuntime メンバ

        /// <summary>デバイスランタイムを送信します.</summary> 
        /// <param name="deviceRuntime">デバイスランタイム</param>
        public void SetDeviceRuntime(double deviceRuntime)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);

            // Only logs the runtime value; it is not stored or sent to the device.
            new UCDeviceRunTimeArgMsg(deviceRuntime, GC2030Logger.SETTINGS_FILE).WriteLog();

            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCControlDeviceControl メンバ

        /// <summary>デバイスの直接制御を実行します.</summary> 
        /// <param name="xmlDirectInfo">直接制御情報（XML）</param>
        public void DoDirectControl(string xmlDirectInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCXMLArgMsg(UCXMLArgMsg.XMLType.DirectControl, xmlDirectInfo, GC2030Logger.SETTINGS_FILE).WriteLog();

                // _commandExecuter exists only after SetConfigSettings. Before that, the request
                // is logged and dropped.
                if (this._commandExecuter == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Command executer was null.");
                    return;
                }
                this._commandExecuter.PerformControl(xmlDirectInfo, this._controlStatus, this);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>デバイスからのリクエスト情報を取得します.</summary> 
        /// <param name="xmlRequest">直接制御情報（XML）</param>
        /// <param name="xmlResponse">制御レスポンス(XML)</param>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                new UCXMLArgMsg(UCXMLArgMsg.XMLType.Request, xmlRequest, GC2030Logger.SETTINGS_FILE).WriteLog();

                if (this._commandExecuter == null)
                {
                    this._logger.LogMessage(ELogLevel.Error, "Command executer was null.");
                    xmlResponse = string.Empty;
                    return;
                }

                // The executer's result supplies the response object, which is serialized to XML.
                // With no executer, the response is an empty string.
                var result = this._commandExecuter.PerformControl(xmlRequest, this._controlStatus, this);
                var response = result.GetResponse();
                xmlResponse = response.ToXML();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// Builds localized and invariant versions of a message with the same format resource. When
        /// LogSystemName is set, the arguments are system name, model name and message. Otherwise
        /// they are model name, the configured editable name and message. Only the model name and
        /// message differ between the two versions.
        /// </summary>
        private void CreateFormattedMessage(string commandMessage, string commandMessageInvariant, out string msgFormatted, out string msgInvariantFormatted)
        {
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();
            string gcName;
            string gcNameInvariant;
            provider.GetGCModelName(this.ConfigData.GetGCmodel(), out gcName, out gcNameInvariant);

            if (this._loggingInfo.LogSystemName.GetBoolValue())
            {
                msgFormatted = string.Format(ErrorMessage.DirectControlLog_Format, this._loggingInfo.GetSystemName(), gcName, commandMessage);
                msgInvariantFormatted = string.Format(ErrorMessage.DirectControlLog_Format, this._loggingInfo.GetSystemName(), gcNameInvariant, commandMessageInvariant);
            }
            else
            {
                string instrumentAnalysisName = this.ConfigData.GCInfo.EditableName.GetStringValue();
                msgFormatted = string.Format(ErrorMessage.DirectControlLog_Format, gcName, instrumentAnalysisName, commandMessage);
                msgInvariantFormatted = string.Format(ErrorMessage.DirectControlLog_Format, gcNameInvariant, instrumentAnalysisName, commandMessageInvariant);
            }
        }

        public void LogMessage(ELogErrorCodes errorCode, string commandMessage, string commandMessageInvariant)
        {
            // Null or empty localized text suppresses the whole log, even when invariant text is
            // present. Otherwise the pair is formatted and raised through FireLogError with the
            // given code.
            if (string.IsNullOrEmpty(commandMessage))
            {
                return;
            }

            string formatted;
            string formattedInvariant;
            this.CreateFormattedMessage(commandMessage, commandMessageInvariant, out formatted, out formattedInvariant);

            this.FireLogError(errorCode, formatted, formattedInvariant);
        }
        #endregion

        #region IUCControlMethodUpload メンバ

        /// <summary>メソッド（MCS）をアップロードします.</summary> 
        /// <param name="xmlMethod">メソッド(XML)</param>
        public void UploadSettings(out string xmlMethod)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // When uploading is not allowed at the moment, the method XML held from the last
                // download or upload is returned unchanged, without reading the device.
                if (this._controlStatus.CanUploadMethod())
                {
                    // Update method data
                    this._methodData.UpdateBy(this._gczCtrl);
                }

                xmlMethod = this._methodData.GetXmlValue();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region IUCControlPreSequencePhase メンバ

        /// <summary>Event invoked to initialize the device for pre sequence phase.</summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// デバイスがプレシーケンスの実行の準備完了か問う.
        /// </summary>
        /// <returns>True, if device is now ready, false otherwise</returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // Always true, so the host's poll ends on the first call.
                return true;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// デバイスがプレシーケンスの実行が終了したか問う.
        /// </summary>
        /// <returns>True, if pre-sequence phase is complete, false otherwise</returns>
        public bool IsPreSequencePhaseComplete()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                return this._controlStatus.IsPreSequencePhaseComplete();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// プレシーケンスの実行
        /// </summary>
        public void PerformPreSequencePhase()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // The system is switched on only when connected and currently off; completion is
                // polled through IsPreSequencePhaseComplete.
                if (!this._controlStatus.IsConnected())
                {
                    return;
                }

                if (this._gczCtrl.IsSystemOn())
                {
                    return;
                }

                // システムスタート
                this._gczCtrl.SystemOn();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #endregion

        #region IUCControlPostSequencePhase メンバ

        /// <summary>
        /// ポストシーケンスを実行するためのデバイス初期化.
        /// ex. ランプ消灯、AFC の省エネモード、など..
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// ポストシーケンスの実行の準備は完了したか。
        /// True ならデバイスは準備が出来ている。
        /// False のとき、このメソッドは再び呼ばれる。
        /// </summary>
        /// <returns>true if the device has completed its initialization,<br />
        /// false to to poll again.</returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                return true;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// ポストシーケンスの実行は終了したか。
        /// True ならデバイスは実行は終了している。
        /// False のとき、このメソッドは再び呼ばれる。
        /// </summary>
        /// <returns>true if the device has completed its post-sequence,<br />
        /// false to to poll again.</returns>
        public bool IsPostSequencePhaseComplete()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // Calls _controlStatus directly rather than IsDeviceRunComplete, so polling here
                // has none of that method's side effects, such as turning the system off or
                // replacing the log creator.
                return this._controlStatus.IsDeviceRunComplete();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// ポストシーケンスの実行.
        /// </summary>
        public void PerformPostSequencePhase()
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCControlPreRun メンバ

        /// <summary>
        /// 注入前の処理情報をダウンロードします.
        /// </summary>
        /// <param name="xmlPretreat">注入前の処理情報(XML)</param>
        public void DownloadPretreatSettings(string xmlPretreat)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCControlAutosampler メンバ
        private bool IsThisInjection(IUCInjectionInfo injectInfo)
        {
            // True when every injector's type ID is valid for this driver. With no injectors, All
            // returns true, so an empty list counts as this device's injection.
            return injectInfo.Injectors.All(one =>
                {
                    GC2030InjectorID id = new GC2030InjectorID(one.InjectorTypeID);
                    return id.IsValid();
                });
        }

        private bool IsBlank(IUCInjectionInfo injectInfo)
        {
            // Blank means every injector has injection data, a specified volume and an absolute
            // volume below DOUBLE_EPSILON. A missing Injection or an unspecified volume makes the
            // result false, and an empty injector list makes it true. For example, volumes 0.0 and
            // 0.0 give true, while 0.0 and 1.0 give false.
            return injectInfo.Injectors.All(
                        one =>
                        {
                            return
                                one.Injection != null &&
                                (one.Injection.VolumeSpecified &&
                                Math.Abs(one.Injection.InjectionVolume) < DecimalPlacesService.DOUBLE_EPSILON);
                        });
        }

        /// <summary>
        /// トレースの実行情報を送信します.
        /// </summary>
        /// <param name="injectInfo">トレースの実行情報</param>
        public void PerformInjection(IUCInjectionInfo injectInfo)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                new UCInjectionInfoMsg(injectInfo, GC2030Logger.SETTINGS_FILE).WriteLog();

                ExtHSSModuleConfig config = this.ConfigData.Modules.GCAutoSamplers.ExtHSS;
                // Applies when the external HSS module is in use and some injector is not valid
                // for this device. The sample sender is told whether the injection is blank, and
                // the method returns. No data is downloaded, the device is not started, and
                // _hasNextInjection keeps its old value.
                if (config.IsAvailableModule()
                    && this._extSampleSender != null
                    && !this.IsThisInjection(injectInfo))
                {
                    // HSS により注入している場合は問い合わせない
                    this._logger.LogMessage(ELogLevel.Info, "HSS injection.");
                    bool isBlank = this.IsBlank(injectInfo);
                    this._extSampleSender.NotifyGCIsNotInjected(isBlank);
                    return;
                }

                PerformInjectionArgument argument = new PerformInjectionArgument(injectInfo);
                // Recorded before the connection check, so it reflects the latest injection even
                // when the start below is skipped.
                this._hasNextInjection = argument.HasNextinjection();

                if (!this._controlStatus.IsConnected())
                {
                    this._logger.LogMessage(ELogLevel.Info, "Not connected.");
                    return;
                }

                // Preview injections go through StartAsPreview and ignore injectInfo.
                if (this._statusUpdater.IsInPreview())
                {
                    this._logger.LogMessage(ELogLevel.Info, "Started as preview.");
                    this.StartAsPreview();
                    return;
                }

                // Downloads the injection data, then starts the run with Start rather than
                // StartImmediately.
                this.DownloadInjectInfo(injectInfo);
                this._gczCtrl.Start();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// In preview, the method's blank injection replaces the host data; otherwise injectInfo is
        /// downloaded together with the method.
        /// </summary>
        private void DownloadInjectInfo(IUCInjectionInfo injectInfo)
        {
            InjectionInfoDownloader downloader = new InjectionInfoDownloader(this._gczCtrl, this._logger, this._ctrlExFactory);
            if (this._statusUpdater.IsInPreview())
            {
                this._logger.LogMessage(ELogLevel.Info, "Downloaded as Preview (Blank)");
                downloader.DownloadAsBlank(this._methodData);//調整注入
                return;
            }

            this._logger.LogMessage(ELogLevel.Info, "Downloaded");
            downloader.Download(injectInfo, this._methodData);//正式注入
        }

        /// <summary>
        /// トレースの実行情報を送信する前に処理情報を送信します.
        /// </summary>
        /// <param name="injectInfo">処理情報</param>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCControlGetConfig メンバ

        /// <summary>
        /// リソースインターフェイスを取得する。
        /// </summary>
        /// <param name="identifier">リソースのロケータに該当する「一意の識別子」</param>
        /// <param name="resources">取得したインスタンス</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                this._logger.LogValue(ELogLevel.Trace, "Requested resources ID", identifier);

                // Holders are searched in a fixed order: status, method, network, logging, system
                // check. The first holder that lists the identifier wins, and an unknown
                // identifier returns null.
                if (this._statusData.GetIdentifiers().Contains(identifier))
                {
                    resources = this._statusData.GetResources(identifier);
                    return;
                }
                if (this._methodData.GetIdentifiers().Contains(identifier))
                {
                    resources = this._methodData.GetResources(identifier);
                    return;
                }
                if (this._networkInfo.GetIdentifiers().Contains(identifier))
                {
                    resources = this._networkInfo.GetResources(identifier);
                    return;
                }
                if (this._loggingInfo.GetIdentifiers().Contains(identifier))
                {
                    resources = this._loggingInfo.GetResources(identifier);
                    return;
                }
                if (this._systemCheck.GetIdentifiers().Contains(identifier))
                {
                    resources = this._systemCheck.GetResources(identifier);
                    return;
                }

                resources = null;
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>デバイス稼働状況を設定します.</summary> 
        /// <param name="eState">デバイス稼働状況</param>
        public void SetDeviceActivityState(ERCDeviceActivityState eState)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // eActive starts the device up, and any other state turns the system off. Failures
                // are logged, not rethrown.
                if (eState == ERCDeviceActivityState.eActive)
                {
                    this._gczCtrl.StartUp();
                    return;
                }
                this._gczCtrl.SystemOff();
            }
            catch (Exception e)
            {
                string text = (eState == ERCDeviceActivityState.eActive) ? "On" : "Off";
                this._logger.LogException(ELogLevel.Error, "Failde to System " + text, e);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>ランの延長を設定します.</summary>
        /// <param name="extendTime">延長時間（秒)</param>
        public void ExtendRun(double extendTime)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                new UCExtendRunArgMsg(extendTime, GC2030Logger.SETTINGS_FILE).WriteLog();

                DoubleFloatConverter converter = new DoubleFloatConverter();
                // extendTime is in seconds while the driver works in minutes, so 30 s becomes 0.5.
                // MonitRT gives the elapsed run time used below to decide whether a detector can
                // still be extended.
                float dAcqTimeIncrement = converter.ToFloat(extendTime / 60.0f); // (秒 -> 分)変換

                // ドライバ内部で扱う時間は分
                float dMonitRT = this._gczCtrl.MonitRT(); // ランの開始からの経過時間を取得

                // Each chrom trace's detector is handled on its own. A missing detector, detector
                // method or detector module config skips it silently. ChangeAnalysisTime is called
                // after the loop whether or not any detector was extended.
                foreach (GCZChromTraceInfo oneTraceInfo in this.ConfigData.GetChromTraceInfoList())
                {
                    DetNo detNo = oneTraceInfo.GetTraceID().GetDetID();
                    var detector = this._gczCtrl.GetIGCDetector(detNo);
                    if (detector == null)
                    {
                        continue;
                    }

                    DetMethod detMethod = this._methodData.DetsMethod.GetAvailableMethods()
                        .FirstOrDefault(oneDet => oneDet.GetPortNo() == detNo);
                    if (detMethod == null)
                    {
                        continue;
                    }

                    var detModuleConfig = this._methodData.ConfigData.Modules.GCDets.GetDets()
                        .FirstOrDefault(oneDet => oneDet.Port.GetEnumValue() == detNo);
                    if (detModuleConfig == null)
                    {
                        continue;
                    }
                    string detectorName = detModuleConfig.Name.GetStringValue();

                    float dCurrentRunTime = detector.GetDataAcqTime(); // 現在の測光終了時間
                    // Worked case for a 30 s extension: a current end of 10.0 gives a new end of
                    // 10.5. If the method's EndTime maximum is 10.5 or less, only a warning is
                    // logged. Otherwise, with the delay 0.167, the end is set when 10.0 - 0.167 =
                    // 9.833 is not below the elapsed time. An elapsed time of 9.5 extends the end
                    // to 10.5, while 9.9 leaves the detector unchanged with no message.
                    float dAcqTime = dCurrentRunTime + dAcqTimeIncrement; // 新しい測光終了時間

                    // エラーチェック
                    if (detMethod.AcqInfo.EndTime.GetMax() <= dAcqTime)
                    {
                        // 設定された終了時刻が定義の最大値を超えたとき。
                        string message = ErrorMessage.ResourceManager.GetString("ExtendTimeExceeded", System.Globalization.CultureInfo.InvariantCulture);
                        string invMessage = ErrorMessage.ExtendTimeExceeded;
                        string formatted = string.Format(message, detectorName);
                        string invFormatted = string.Format(invMessage, detectorName);
                        this.LogMessage(ELogErrorCodes.eLogWarningMessage, invFormatted, formatted);
                    }
                    else if (!(dCurrentRunTime - this.EXTENDRUN_COMMUNICATION_DELAY < dMonitRT))
                    {
                        // 正しくランの延長が実行された時
                        detector.SetDataAcqTime(dAcqTime);

                        string message = ErrorMessage.ResourceManager.GetString("ExtendRunExecuted", System.Globalization.CultureInfo.InvariantCulture);
                        string invMessage = ErrorMessage.ExtendRunExecuted;
                        string formatted = string.Format(message, detectorName, dAcqTime);
                        string invFormatted = string.Format(invMessage, detectorName, dAcqTime);
                        this.LogMessage(ELogErrorCodes.eLogWarningMessage, invFormatted, formatted);
                    }
                }

                // 全ての測光の延長設定
                this._gczCtrl.ChangeAnalysisTime();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary> コンフィグ情報を取得します.</summary>
        /// <param name="xmlConfig">コンフィグ情報(XML)</param>
        public void GetConfigSettings(out string xmlConfig)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                xmlConfig = this.ConfigData.GetXmlValue();
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region プライベート メソッド

        /// <summary>
        /// initializes the device through the NCBM interface
        /// </summary>
        public InitializationResult PerformInitialization()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // The device object is created and its events subscribed only when none is held,
                // so repeated calls do not subscribe twice.
                if (this._gczCtrl == null)
                {
                    this._gczCtrl = new CBMObjZ();
                    this._commandProvider.SetGCZCtrl(this._gczCtrl);

                    IGCZInstrumentEvents gczEvent = this._gczCtrl;
                    if (gczEvent != null)
                    {
                        gczEvent.GCStatusChanged += this.gczEvent_GCStatusChanged;
                        gczEvent.GCError += this.gczEvent_GCError;
                        gczEvent.CommunicationError += this.gczEvent_CommunicationError;
                        gczEvent.DataAcquired += this.gczEvent_DataAcquired;
                        gczEvent.StoppedAdhocRun += this.gczEvent_StoppedAdhocRun;
                        gczEvent.ReadBarcode += this.gczEvent_ReadBarcode;
                        gczEvent.SafetyCheckRequired += this.gczEvent_SafetyCheckRequired;
                        gczEvent.WarningStartTimeInfiniteOnStart += this.gczEvent_WarningStartTimeInfiniteOnStart;
                    }
                }

                // APC SerialDriverSetting.GCC プロセス を作成する
                if (this._extAPCDataSender != null)
                {
                    // The sender is given the device object on each call; it exists only if
                    // SetConfigSettings ran first.
                    this._extAPCDataSender.Initialize(this._gczCtrl);
                }

                // Already connected: only the connection, error and status states are refreshed
                // before success is returned. No config is sent and the status monitor is not
                // re-initialized.
                if (this._gczCtrl.IsConnect())
                {
                    this._controlStatus.UpdateConnectionState(EDeviceConnectionStates.eOnline);
                    this._controlStatus.UpdateErrorState(EDeviceErrorStates.eNoError);
                    this._controlStatus.UpdateByConnected(true);

                    this.InitializeUCState();
                    return new InitializationResult();
                }

                // Before the port is opened, the method and command holders are refreshed from the
                // current status configuration XML, so all three match.
                string xml = this.ConfigData.GetXmlValue();
                this._methodData.UpdateConfig(xml);
                this._commandProvider.UpdateConfig(xml);

                bool portOpened = this.OpenPort();

                EDeviceConnectionStates state = portOpened ? EDeviceConnectionStates.eOnline : EDeviceConnectionStates.eOffline;
                this._controlStatus.UpdateConnectionState(state);

                EDeviceErrorStates errorState = portOpened ? EDeviceErrorStates.eNoError : EDeviceErrorStates.eError;
                this._controlStatus.UpdateErrorState(errorState);

                // A port that failed to open leaves the states offline and in error. The device is
                // then terminated, which nulls the device object, and the failure is returned for
                // InitializeDevice to throw.
                if (!portOpened)
                {
                    string message = string.Format(ErrorMessage.FailedToConnect_Format, this.ConfigData.GetDeviceName());
                    string invMessage = string.Format(ErrorMessage.ResourceManager.GetString("FailedToConnect_Format", System.Globalization.CultureInfo.InvariantCulture), this.ConfigData.GetDeviceName());
                    this.PerformTermination();
                    return new InitializationResult(ELogErrorCodes.eLogAndAbortSequence, message, invMessage);
                }

                // Reads the device's current status into _controlStatus with ready-to-run false.
                this.InitializeUCState();

                this._controlStatus.UpdateByConnected(true);

                //　初期化に必須なコマンドがここから呼び出されるため、同時にPre-Amp及びDetectorの電源投入要求を出すと、誤差情報が取れず初期化エラーが発生します。
                //　→後から戻しますが、いったんPre-Amp及びDetectorの電源を切った状態で初期化処理を行います。
                this._gczCtrl.StopAD();

                // SendConfigToGC returns false when the device is not connected, or when it
                // reports a config difference that NeedTermination rejects. In either case the
                // device is terminated and the abort result is returned.
                bool ret = this.SendConfigToGC();
                if (!ret)
                {
                    this.PerformTermination();
                    return new InitializationResult(
                        ELogErrorCodes.eLogAndAbortSequence,
                        ErrorMessage.Inst_ConfigNotCorrect,
                        ErrorMessage.ResourceManager.GetString("Inst_ConfigNotCorrect", System.Globalization.CultureInfo.InvariantCulture));
                }

                // ROM version and serial number are read back only after the config is accepted,
                // and are passed to the command provider for the system check.
                this.UpdateDeviceInfo();

                // The status monitor receives the device and the holders only after the config has
                // been accepted.
                this._statusUpdater.Initialize(this._gczCtrl, this._statusData, this._controlStatus);

                // クロマトが取れない条件でアクセサリーの状態取得が可能な MAC アドレス
                // 接続した時一度だけ取る
                try
                {
                    // A failed MAC read is logged as a warning and stored as an empty string; it
                    // does not fail initialization.
                    var macAddress = this._gczCtrl.GetMACAddress();
                    this._networkInfo.MACAddress.UpdateByStringValue(macAddress);
                }
                catch (Exception e)
                {
                    this._logger.LogException(ELogLevel.Warn, "Failed to GetMACAddress", e);
                    this._networkInfo.MACAddress.UpdateByStringValue(string.Empty);
                }

                // AD：Preamp/Detelectorの電源投入
                this._gczCtrl.StartAD();

                return new InitializationResult();
            }
            catch (Exception e)
            {
                // Any exception in the sequence is logged, the device is terminated, and a failure
                // result is returned instead of rethrowing.
                this._logger.LogException(ELogLevel.Error, string.Format(ErrorMessage.NotConnected_Format, this.ConfigData.GetDeviceName()), e);
                this.PerformTermination();
                string message = string.Format(ErrorMessage.FailedToConnect_Format, this.ConfigData.GetDeviceName());
                string invMessage = string.Format(ErrorMessage.ResourceManager.GetString("FailedToConnect_Format", System.Globalization.CultureInfo.InvariantCulture), this.ConfigData.GetDeviceName());
                return new InitializationResult(ELogErrorCodes.eLogAndAbortSequence, message, invMessage);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void UpdateDeviceInfo()
        {
            // Reads back the configuration held by the device object, not the one built from
            // ConfigData.
            GCZConfig ncbmConfig = this._gczCtrl.GetConfig();

            GCZGeneralConfig gcConfig;
            ncbmConfig.GetGCConfig(out gcConfig);
            string rom = gcConfig.GCType.ROMVersion;// ROM Version
            string serialNo = gcConfig.GCType.SerialNo;// シリアルナンバー
            this._commandProvider.UpdateSystemCheckSystemInfo(rom, serialNo);
        }

        private void InitializeUCState()
        {
            if (this._gczCtrl == null || !this._gczCtrl.IsConnect())
            {
                return;
            }

            // Pushes the device's current status into _controlStatus with ready-to-run false.
            // Nothing happens when there is no connected device.
            GCStatus status = this._gczCtrl.MonitGCStatus();
            this._controlStatus.Update(status, false);
        }

        private bool OpenPort()
        {
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();

            GCCommunicationSettings commSettings = this.ConfigData.CommunicationSettings;
            // Demo mode is on if either the optional settings or the configuration asks for it.
            // Any exception from OpenPort is logged at Info and reported as false, the same as a
            // port that opened but did not connect.
            bool isDemo = optionalSettings.DemoMode || commSettings.Demo.GetBoolValue();
            try
            {
                this._gczCtrl.OpenPort(
                    commSettings.SystemID.GetStringValue(),
                    commSettings.GetNCBMConnectionType(),
                    commSettings.GetNCBMTarget(), isDemo);

                bool ret = this._gczCtrl.IsConnect();

                return ret;
            }
            catch (Exception e)
            {
                this._logger.LogException(ELogLevel.Info, "Error in Port-Opening", e);
                return false;
            }
        }

        private void gczEvent_StoppedAdhocRun(object sender, EventArgs e)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Raises the Inst_Start_NotStandby warning only when no valid preview is active.
                if (!this._statusUpdater.IsValidPreview())
                {
                    this.LogMessage(ELogErrorCodes.eLogWarningMessage, ErrorMessage.Inst_Start_NotStandby, ErrorMessage.ResourceManager.GetString("Inst_Start_NotStandby", System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_GCStatusChanged(GCStatus status)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // notReady is true for any status other than NotReady, Preparing, Prep_NotReady
                // and Ready. For example, a Ready event keeps the ready-to-run flag, while any
                // other status clears it before the update.
                bool notReady = status != GCStatus.NotReady
                    && status != GCStatus.Preparing
                    && status != GCStatus.Prep_NotReady
                    && status != GCStatus.Ready;
                if (notReady)
                {
                    this._statusUpdater.ResetReadyToRun();
                }
                bool readyToRun = this._statusUpdater.IsReadyToRun();
                this._controlStatus.Update(status, readyToRun);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_GCError(ushort errCode, float errVal, long utcDateTimeFileTime)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                GCZHwErrorResourceProvider resource = new GCZHwErrorResourceProvider();

                // The error code yields both a localized and an invariant message and selects the
                // log action. The error is then stored in the status error list with the device's
                // timestamp.
                string message = resource.Get(true, errCode, errVal);
                string invariantMessage = resource.Get(true, errCode, errVal, System.Globalization.CultureInfo.InvariantCulture);
                ELogErrorCodes eLogErrorCode = resource.GetLogErrorCodes(errCode);
                this.LogMessage(eLogErrorCode, message, invariantMessage);

                this._statusData.SystemStatus.ErrorMessages.AddError(true, errCode, errVal, utcDateTimeFileTime);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_WarningStartTimeInfiniteOnStart(object sender, EventArgs e)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                GCZHwErrorResourceProvider resource = new GCZHwErrorResourceProvider();

                string message = resource.Get(false, this.CODE_DISALBE_START_TIME, 0.0f);
                string invariantMessage =
                    resource.Get(false, this.CODE_DISALBE_START_TIME, 0.0f, System.Globalization.CultureInfo.InvariantCulture);
                // The event carries no timestamp, so the error record is stamped with the current
                // time as a UTC file time.
                long dateTime = DateTime.Now.ToFileTimeUtc();

                this.LogMessage(ELogErrorCodes.eLogWarningMessage, message, invariantMessage);

                this._statusData.SystemStatus.ErrorMessages.AddError(false, this.CODE_DISALBE_START_TIME, 0.0f, dateTime);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_CommunicationError(ushort errCode)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // A communication error is always logged with abort-sequence and recorded under
                // CODE_COMMUNICATION_ERROR. It is reported to the host as offline, not ready,
                // unknown run and unknown error through the asynchronous Notify methods. The
                // device object is not terminated here.
                string message = ErrorMessage.Inst_CommunicationError;
                string invariantMessage = ErrorMessage.ResourceManager.GetString("Inst_CommunicationError", System.Globalization.CultureInfo.InvariantCulture);
                ELogErrorCodes eLogErrorCode = ELogErrorCodes.eLogAndAbortSequence;
                this.LogMessage(eLogErrorCode, message, invariantMessage);

                long dateTime = DateTime.Now.ToFileTimeUtc();

                //eErrorID:1001:研究通信エラー
                this._statusData.SystemStatus.ErrorMessages.AddError(false, this.CODE_COMMUNICATION_ERROR, 0.0f, dateTime);

                this.NotifyDeviceConnectionState(EDeviceConnectionStates.eOffline);

                this.NotifyDeviceReadyState(EDeviceReadyStates.eNotReady);

                this.NotifyDeviceRunState(EDeviceRunStates.eUnknown);

                this.NotifyDeviceErrorState(EDeviceErrorStates.eUnknown);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_DataAcquired(GCAcquiredData acqData)
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // Every block is queued for the trace getters, including during preview.
                this._signalDataQueue.Enqueue(acqData);

                // The raw log is updated only outside a valid preview and once a creator exists.
                // isEnd uses the same run-wide end check as the trace getters.
                if (this._creator != null && !this._statusUpdater.IsValidPreview())
                {
                    bool isEnd = this.IsTotalEndOfData();
                    this._creator.UpdateStates(acqData, isEnd);

                    // インプロセスで生ログのみを出力する
                    this._creator.Output(this);
                }
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        private void gczEvent_SafetyCheckRequired(SafetyCheckRequiredEventArgs e)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);

            GCZHwErrorResourceProvider resource = new GCZHwErrorResourceProvider();

            string message = resource.Get(false, this.CODE_NEED_SAFETY_DIADNOSIS, 0.0f);
            string invariantMessage = resource.Get(false, this.CODE_NEED_SAFETY_DIADNOSIS, 0.0f, System.Globalization.CultureInfo.InvariantCulture);
            long dateTime = DateTime.Now.ToFileTimeUtc();
            this.LogMessage(ELogErrorCodes.eLogWarningMessage, message, invariantMessage);

            this._statusData.SystemStatus.ErrorMessages.AddError(false, this.CODE_NEED_SAFETY_DIADNOSIS, 0.0f, dateTime);

            // Marks the request as handled after the warning and the error record are logged.
            e.Processed = true;
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        private void gczEvent_ReadBarcode(ReadBarcodeEventArgs e)
        {
            this._logger.LogFunctionEnter(ELogLevel.Trace);
            this._logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// Termnates the device through the LCMS-NC Manager.
        /// </summary>
        public void PerformTermination()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);

                // The APC sender is terminated first, whether or not a device object exists.
                if (this._extAPCDataSender != null)
                {
                    this._extAPCDataSender.Terminate();
                }

                // A null device object means termination already ran or initialization never
                // created one, so states are left untouched.
                if (this._gczCtrl == null)
                {
                    this._logger.LogMessage(ELogLevel.Info, "Already treminated (NCBMZ was null).");
                    return;
                }

                // Host-visible state is set to offline, not ready, unknown run and unknown error
                // before the monitor thread is stopped and the device closed.
                this._controlStatus.UpdateConnectionState(EDeviceConnectionStates.eOffline);
                this._controlStatus.UpdateReadyState(EDeviceReadyStates.eNotReady);
                this._controlStatus.UpdateRunState(EDeviceRunStates.eUnknown);
                this._controlStatus.UpdateErrorState(EDeviceErrorStates.eUnknown);
                this._controlStatus.UpdateByConnected(false);
                this._statusUpdater.Terminate();

                IGCZInstrumentEvents gczEvent = this._gczCtrl;
                if (gczEvent != null)
                {
                    gczEvent.GCStatusChanged -= this.gczEvent_GCStatusChanged;
                    gczEvent.GCError -= this.gczEvent_GCError;
                    gczEvent.CommunicationError -= this.gczEvent_CommunicationError;
                    gczEvent.DataAcquired -= this.gczEvent_DataAcquired;
                    gczEvent.StoppedAdhocRun -= this.gczEvent_StoppedAdhocRun;
                    gczEvent.ReadBarcode -= this.gczEvent_ReadBarcode;
                    gczEvent.SafetyCheckRequired -= this.gczEvent_SafetyCheckRequired;
                }

                // Stop and StopAD are tried together. A failure in either is logged, and ClosePort
                // still runs in the finally block.
                try
                {
                    this._gczCtrl.Stop(AnalysisStopMode.Abort);
                    this._gczCtrl.StopAD();
                }
                catch (Exception e)
                {
                    this._logger.LogException(ELogLevel.Error, string.Format(ErrorMessage.FailedToTerminate_Format, this.ConfigData.GetDeviceName()), e);
                }
                finally
                {
                    this._gczCtrl.ClosePort();
                }

                // The device object is disposed when it implements IDisposable, then released.
                // Nulling it makes later terminations return early and makes the next
                // PerformInitialization create a new one.
                IDisposable disposable = this._gczCtrl as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }

                this._gczCtrl = null;
            }
            catch (Exception e)
            {
                this._logger.LogException(ELogLevel.Error, string.Format(ErrorMessage.FailedToTerminate_Format, this.ConfigData.GetDeviceName()), e);
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// NCBMZにコンフィグ情報を送信する.
        /// </summary>
        /// <returns></returns>
        private bool SendConfigToGC()
        {
            if (this._gczCtrl == null || !this._gczCtrl.IsConnect())
            {
                // デバイスが正しく初期化されていないので、何もしない.
                this._logger.LogMessage(ELogLevel.Error, "Not configured. NCBMZ did not work.");
                return false;
            }

            // Note: Receive onlyのため、Statusは送信しない.

            // 送信するConfigの作成
            GCZConfig ncbm3Config = this.ConfigData.CreateNCBM3Config();

            // レディ状態をつぶすためにConfig送信時はMonitorを一時停止しないといけない
            this._statusUpdater.Pause();

            // SetConfig reports which parts differ between the sent config and the device.
            // _hasDownloaded is set even when those differences later lead to termination.
            DifferentConfigFlags differentFlags;
            this._gczCtrl.SetConfig(ncbm3Config, out differentFlags);
            this._hasDownloaded = true;
            if (differentFlags != DifferentConfigFlags.None)
            {
                // Note : ランの実行時に行われるケースなど
                // 呼び出し側がRUN中かどうかにより正確にはログに差が出ない
                this._logger.LogMessage(ELogLevel.Warn, differentFlags.ToString());
            }

            // The monitor resumes only when the config is accepted. On rejection it stays paused,
            // and the callers then terminate the device.
            bool needTermination = this.NeedTermination(differentFlags);
            if (!needTermination)
            {
                this._statusUpdater.Resume();
            }

            return !needTermination;
        }

        private bool NeedTermination(DifferentConfigFlags flags)
        {
            // An empty difference set is accepted. So is any set that includes GCRomVersion,
            // GCSerialNo or AOCRomVersion, even when other flags are also set; for example,
            // GCRomVersion alone or with another flag gives false. Only a non-empty set containing
            // none of those three requires termination.
            if (flags == DifferentConfigFlags.None)
            {
                return false;
            }

            if ((flags & DifferentConfigFlags.GCRomVersion) == DifferentConfigFlags.GCRomVersion ||
                (flags & DifferentConfigFlags.GCSerialNo) == DifferentConfigFlags.GCSerialNo ||
                (flags & DifferentConfigFlags.AOCRomVersion) == DifferentConfigFlags.AOCRomVersion)
            {
                return false;
            }

            return true;
        }

        private delegate void NotifyStateDelegate<T>(T state);
        public void NotifyDeviceConnectionState(EDeviceConnectionStates connectionState)
        {
            // BeginInvoke runs FireSetDeviceConnectionState on a thread-pool thread and returns at
            // once, so the caller does not wait for the host handler. The other three Notify
            // methods follow the same pattern.
            NotifyStateDelegate<EDeviceConnectionStates> notify
                = new NotifyStateDelegate<EDeviceConnectionStates>(this.FireSetDeviceConnectionState);
            notify.BeginInvoke(connectionState, null, null);
        }

        public void NotifyDeviceErrorState(EDeviceErrorStates state)
        {
            NotifyStateDelegate<EDeviceErrorStates> notify
                 = new NotifyStateDelegate<EDeviceErrorStates>(this.FireSetDeviceErrorState);
            notify.BeginInvoke(state, null, null);
        }

        public void NotifyDeviceReadyState(EDeviceReadyStates readyState)
        {
            NotifyStateDelegate<EDeviceReadyStates> notify
                 = new NotifyStateDelegate<EDeviceReadyStates>(this.FireSetDeviceReadyState);
            notify.BeginInvoke(readyState, null, null);
        }

        public void NotifyDeviceRunState(EDeviceRunStates runState)
        {
            NotifyStateDelegate<EDeviceRunStates> notify
                 = new NotifyStateDelegate<EDeviceRunStates>(this.FireSetDeviceRunState);
            notify.BeginInvoke(runState, null, null);
        }
        #endregion

        #region IAppControlIF メンバ

        public bool AreCompatibleConfig(string oldConfigXML, string newConfigXML)
        {
            GeneralXMLCompatibilityChecker checker = new GeneralXMLCompatibilityChecker();
            // Compatibility is judged by the checker against _methodData.ConfigData as the
            // reference; AreCompatibleMethod does the same against _methodData.
            return checker.AreCompatible(this._methodData.ConfigData, oldConfigXML, newConfigXML);
        }

        public bool AreCompatibleMethod(string oldMethodXML, string newMethodXML)
        {
            GeneralXMLCompatibilityChecker checker = new GeneralXMLCompatibilityChecker();
            return checker.AreCompatible(this._methodData, oldMethodXML, newMethodXML);
        }

        public void CleanUpNextOverlap()
        {
            try
            {
                this._logger.LogFunctionEnter(ELogLevel.Trace);
                // The run is aborted only when overlap is enabled in the method and the last
                // injection reported a next one. AbortRun then clears _hasNextInjection, so a
                // second call does nothing.
                if (this._methodData.AOCsMethod.Overlap.Activate.GetEnumValue() == AOC_ActivateOverlap.Off
                    || !this._hasNextInjection)
                {
                    // Overlap が有効に設定されていない場合と
                    // 現在のランで設定された時刻を過ぎていない場合はオーバーラップ開始時刻に達していないので
                    // このタイミングで Stop を行うと次の Run がキャンセルされる。この場合は処理をしない。
                    this._logger.LogMessage(ELogLevel.Trace, "NextInjection Overlap is not executed. No need to cleanup.");
                    return;
                }

                this.AbortRun();

                this._logger.LogMessage(ELogLevel.Trace, "Cleanuped NextInjection Overlap.");
            }
            finally
            {
                this._logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public RunInstInfo CreateRunInstInfo()
        {
            // Builds the run instrument info from the configuration read back from the device
            // object, so PerformInitialization must have created that object.
            var config = this._gczCtrl.GetConfig();
            GCZRunInstInfoFactory factory = new GCZRunInstInfoFactory();
            return factory.CreateRunInstInfo(config);
        }

        public IRunInstInfoDisplayProvider GetRunInfoResourceProvider()
        {
            return new GCRunInstDisplayProvider();
        }
        #endregion
    }
}
