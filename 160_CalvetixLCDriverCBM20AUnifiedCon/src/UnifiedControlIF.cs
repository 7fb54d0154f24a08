/*
 * Gathers a set of per-device control modules behind one unified-control interface and passes each
 * host call on to them. A call goes either to the single module named by a device number or to
 * every module in ascending device-number order; starting and terminating use the reverse order.
 * SetConfigSettings loads each module from a DLL chosen by the Type element of its XML config and
 * routes the module's events to this object's public events. It also binds the module to the
 * shared CBM link, a shared DemoEngine, or one of two PDA links. InitializeDevice then needs a
 * configured system-controller module and resolvable addresses before it connects and initializes
 * the modules. Activation and shutdown are paced by tick-count timestamps kept across repeated
 * polling calls, and download and activation commands are held back until every registered device
 * has reported in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.CBM20A.UnifiedControl.Properties;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using UCActions = Calvetix.UniversalControl.Types.UCControlException.UCActions;

namespace Calvetix.LCDriver.CBM20A.UnifiedControl
{
    /// <summary>
    ///     UnifiedControlインタフェースの実装クラス
    /// </summary>
    public class UnifiedControlIF : IUCUnifiedControlIFBase, IUCUnifiedControlIFBaseEvents, IUCIFBase,
                                    IUCUnifiedControlBasicRunStatesEvents, IUCUnifiedControlDeviceStatus,
                                    IUCUnifiedControlRun, IUCUnifiedControlChromTraces, IUCUnifiedControlAuxTraces,
                                    IUCUnifiedControlUVSpectrumTraces, IUCUnifiedControlMonitorTrace,
                                    IUCUnifiedControlSpectraMonitorTrace, IUCUnifiedControlAutosampler,
                                    IUCUnifiedControlPreSequencePhase, IUCUnifiedControlPostSequencePhase,
                                    IUCUnifiedControlDeviceGroupRuntime, IUCUnifiedControlResourcesProvider,
                                    IUCUnifiedControlDeviceControl, IUCUnifiedControlMethodUpload,
                                    IUCUnifiedControlDeviceActivityState, IDisposable
    {
        #region fields
        /// <summary>
        ///     Cbmオブジェクト
        /// </summary>
        private CbmConnection _cbm;

        /// <summary>
        ///     DemoEngine
        /// </summary>
        private DemoEngine _cbmDemo;

        /// <summary>
        ///     シスコン
        /// </summary>
        private UCControl _syscon;

        /// <summary>
        ///     各デバイス(ユニット)のコンポーネントIDとUriからなるハンドル.
        /// </summary>
        private SortedList<int, UCControl> _rcControls;

        /// <summary>
        ///     Sequence管理の為、一時格納しておく
        /// </summary>
        private string _tempPath;

        /// <summary>
        ///     自身のインスタンス名（ログ用）
        /// </summary>
        private string _instID;

        /// <summary>
        ///     Injectionエンジン
        /// </summary>
        private InjectionEngine _injEngine;

        /// <summary>
        ///     Identifierの値とクラスの情報を持つDictionary
        /// </summary>
        private Dictionary<string, ComponentControlInfo> _compControlInfo;

        /// <summary>
        ///     プレビュー状態かの情報、Shutdown指示を受けたと記憶しておく。 <para/>
        ///     プレビュー分析と判定出来ず、クロマトファインダーがきかなくなるのでプレビュー用フラグが必要 Interval:0607
        /// </summary>
        private bool _previewRun;

        /// <summary>
        ///     Shutdown指示を受けたと記憶しておく(シグナル監視用で使用)
        /// </summary>
        private bool _shutdownAfterRun;

        /// <summary>
        ///     Sequence測定中
        /// </summary>
        private bool _sequenceRunning;

        /// <summary>
        ///     Activate待機用カウンタ(TickCount)
        /// </summary>
        private int _waitActivate;

        /// <summary>
        ///     Shutdown待機用カウンタ(TickCount)
        /// </summary>
        private int _waitShutdown;

        /// <summary>
        ///     BELRARO/D(PDA)を使用する設定がされているかの情報を持つ。<para/>
        ///     true:BELRARO/D使用, false:未使用
        /// </summary>
        private bool _useBELRARO;

        /// <summary>
        ///     M20A/D(PDA)を使用する設定がされているかの情報を持つ。<para/>
        ///     true:M20A/D使用, false:未使用
        /// </summary>
        private bool _useM20A;

        /// <summary>
        ///     BELRARO/D通信クラス
        /// </summary>
        private PdaConnection_M20A _belraRo;

        /// <summary>
        ///     M20A/D通信クラス
        /// </summary>
        private PdaConnection_M20A _m20A;

        /// <summary>
        ///     Download指示を受けたデバイスを一時的に格納しておく
        /// </summary>
        private List<int> _downloadDeviceList;

        /// <summary>
        ///     Activate指示を受けたデバイスを一時的に格納しておく
        /// </summary>
        private List<int> _activateDeviceList;
        #endregion

        #region constructor and finalizer
        /// <summary>
        ///     Initializes a new instance of the <see cref="UnifiedControlIF" /> class.
        /// </summary>
        public UnifiedControlIF()
        {
            // Both PDA connection objects are created here even though SetConfigSettings binds at
            // most one of them. SetConnectionInfo can therefore assign addresses to both before,
            // or without, any PDA config arriving.
            _cbm = new CbmConnection();
            _belraRo = new PdaConnection_M20A();
            _m20A = new PdaConnection_M20A();
            _rcControls = new SortedList<int, UCControl>();
            _previewRun = false;
            _shutdownAfterRun = false;
            _sequenceRunning = false;
            // -1 means no activation or shutdown timestamp is pending. Stored timestamps are
            // TickCount masked with int.MaxValue, so they are always 0 or more, and the sign alone
            // separates the two states.
            _waitActivate = -1;
            _waitShutdown = -1;
            _downloadDeviceList = new List<int>();
            _activateDeviceList = new List<int>();
            // The identifier-to-DLL table must exist before the first SetConfigSettings call,
            // because CreateComponentControl looks up each config's Type string in it.
            InitializeComponentControlInfo();
        }

        /// <summary>
        ///     Finalizer
        /// </summary>
        ~UnifiedControlIF()
        {
            // ファイナライザがGCから呼ばれることは保証されていない
            // データベースなど他のリソースへの参照を保持していた場合、もうこのデータを解放されてる可能性もあるので、
            // disposingにfalseを指定し、他のリソースへの参照はしてはならない。
            Dispose(false);
        }
        #endregion

        #region Public Methods
        #region IOUCUnifiedControlIFBase
        /// <summary>
        ///     装置を切断する。
        /// </summary>
        /// <param name="disposing">管理リソースを解放する</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false and returns here, so modules and links are disconnected
            // and disposed only when Dispose() is called explicitly.
            if (!disposing)
            {
                return;
            }
            // 切断は先
            TerminateDevice();
            // Each module's handlers are detached before it is disposed, so a notification raised
            // while the module is shutting down no longer reaches this object's public events. The
            // handlers pair with the subscriptions made in CreateComponentControl.
            if (_rcControls != null)
            {
                for (var idx = 0; idx < _rcControls.Values.Count; idx++)
                {
                    var control = _rcControls.Values[idx];
                    control.DeviceNotification -= UnifiedDeviceNotificationEH;
                    control.DriverRequest -= UnifiedDriverRequestEH;
                    control.LogError -= UnifiedLogErrorEH;
                    control.SetDeviceConnectionState -= UnifiedConnectionStateEH;
                    control.SetDeviceErrorState -= UnifiedErrorStateEH;
                    control.SetDeviceReadyState -= UnifiedReadyStateEH;
                    control.SetDeviceRunState -= UnifiedRunStateEH;
                    control.Dispose();
                }
                // Clearing and nulling the list also drops the system-controller reference. A
                // second Dispose skips this loop and the disposed links because each one is
                // checked for null first.
                _rcControls.Clear();
                _rcControls = null;
                _syscon = null;
            }
            // The links are disposed only after TerminateDevice has disconnected the modules and
            // the links above. Their fields are set to null even when they already were null, so
            // later null checks skip them.
            if (_cbm != null)
            {
                _cbm.Dispose();
            }
            _cbm = null;
            if (_m20A != null)
            {
                _m20A.Dispose();
            }
            _m20A = null;
            if (_belraRo != null)
            {
                _belraRo.Dispose();
            }
            _belraRo = null;
        }

        /// <summary>
        ///     分析を中断する
        /// </summary>
        public void AbortRun()
        {
            // The injection engine stops first, then the CBM link, then both PDA links. Each step
            // is skipped when its object is null, as the engine is before InitializeDevice and the
            // links are after Dispose.
            if (_injEngine != null)
            {
                _injEngine.Stop();
            }
            if (_cbm != null)
            {
                _cbm.Stop();
            }
            if (_belraRo != null)
            {
                _belraRo.AbortRun();
            }
            if (_m20A != null)
            {
                _m20A.AbortRun();
            }
        }

        /// <summary>
        ///     指定された装置にConfigファイルをダウンロードする。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="xmlConfigSettings">デバイスのConfigまたは構成の設定（XML Document）</param>
        public void DownloadConfigSettings(int deviceNum, string xmlConfigSettings)
        {
            // GetControl returns null for an unregistered number. That null becomes a
            // sequence-aborting exception whose message includes the number.
            UCControl control = GetControl(deviceNum);
            if (control == null)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                    string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // The config is passed through the UCControl wrapper, not straight to its module
            // interface.
            control.DownloadConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        ///     デバイスの初期化
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void InitializeDevice()
        {
            // A device whose SetConfigSettings threw stays in _rcControls with HasConfiguration
            // false. That one device blocks initialization of the whole system, even when every
            // other device is configured.
            if (_rcControls.Any(x => !x.Value.HasConfiguration))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            // The real link checks its unit table only when no module runs on the DemoEngine.
            if (_cbmDemo == null && !_cbm.CheckConfig())
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            // CheckConnectionInfo first fills empty addresses from the system controller's config.
            // It fails when no system controller was configured, when the CBM address stays empty,
            // or when the address of the bound PDA stays empty.
            if (!CheckConnectionInfo())
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            // 初期化
            _injEngine = new InjectionEngine(this, _cbm);
            // When any module runs on the DemoEngine, no real CBM connection is attempted.
            // Otherwise a failed connect logs the link's key message, if it has one, before
            // aborting.
            if (_cbmDemo == null && !_cbm.Connect())
            {
                var message = _cbm.GetConnectKeyMessage();
                if (!string.IsNullOrEmpty(message))
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, message);
                }
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.FailToConnect, true);
            }
            // BELRARO is checked first, and SetConfigSettings keeps both flags from being true at
            // once.
            if (_useBELRARO)
            {
                // Only the PDA link chosen in SetConfigSettings is connected. The other PDA object
                // stays idle, and with no PDA module neither link is touched.
                if (!_belraRo.Connect())
                {
                    throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.FailToConnect, true);
                }
            }
            else if (_useM20A)
            {
                if (!_m20A.Connect())
                {
                    throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, MessageString.FailToConnect, true);
                }
            }
            try
            {
                // Modules are initialized in ascending device-number order because
                // SortedList.Values is ordered by key. For example, devices 0, 2 and 5 are
                // initialized as 0, then 2, then 5.
                int size = _rcControls.Values.Count;
                for (int i = 0; i < size; i++)
                {
                    _rcControls.Values[i].ControlIF.InitializeDevice();
                }
            }
            catch (UCControlException)
            {
                // 初期化に失敗した場合は、接続を切って上位に例外を投げなくてはならない。
                TerminateDevice();
                // The caught exception is rethrown unchanged after TerminateDevice has run. By
                // then the modules, the engine and the links opened above have been disconnected.
                throw;
            }
            // The demo instrument connects once the modules are initialized, so its first monitor
            // frame brings them online.
            if (_cbmDemo != null)
            {
                _cbmDemo.ConnectInstrument();
            }
            // The injection engine is initialized last, after every module and, in demo mode, the
            // demo instrument are up.
            _injEngine.InitializeEngine();
        }

        /// <summary>
        ///     指定された装置にConfigの設定を送信する。
        /// </summary>
        /// <param name="deviceNum"> 装置番号 </param>
        /// <param name="xmlConfigSettings"> 装置のConfigや構成の設定（XML Document） </param>
        public void SetConfigSettings(int deviceNum, string xmlConfigSettings)
        {
            // Each device number may be configured only once per instance. A repeated number
            // aborts before any XML is parsed or any module is loaded.
            if (_rcControls.ContainsKey(deviceNum))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   Resources.Message_DuplicateDeviceNumber, true);
            }
            // CreateComponentControl parses the XML and loads the module class. A Type missing
            // from the table gives a UCControl whose module interface is null.
            UCControl control = CreateComponentControl(deviceNum, xmlConfigSettings);
            if (control == null)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence, Resources.Message_LoadFail, true);
            }
            // The control is registered before its configuration is applied. A failed apply
            // therefore still leaves it in the list, where Dispose releases it and
            // InitializeDevice rejects it.
            _rcControls[deviceNum] = control;
            try
            {
                control.ControlIF.SetConfigSettings(xmlConfigSettings);
            }
            catch
            {
                // The failure is recorded on the control while the exception still propagates to
                // the caller. InitializeDevice checks HasConfiguration across all controls before
                // doing anything.
                control.HasConfiguration = false;
                throw;
            }
            control.HasConfiguration = true;
            // Modules on the CBM bus share one link. Demo-mode modules share a single DemoEngine
            // created by the first of them, and all others share _cbm. Once a DemoEngine exists,
            // InitializeDevice skips the real link's config check and connect.
            var cbmModule = control.ControlIF as ICbmModule;
            if (cbmModule != null)
            {
                if (cbmModule.DemoMode)
                {
                    if (_cbmDemo == null)
                    {
                        _cbmDemo = new DemoEngine();
                    }
                    cbmModule.SetCbm(_cbmDemo);
                }
                else
                {
                    cbmModule.SetCbm(_cbm);
                }
                // Only one module may report itself as the system controller. A second one aborts
                // configuration, but it stays registered in _rcControls with HasConfiguration
                // already true.
                if (cbmModule.IsSyscon)
                {
                    if (_syscon != null)
                    {
                        throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                                                                       MessageString.IllegalConfig, true);
                    }
                    _syscon = control;
                }
            }
            // Modules that do not implement IPdaModule are fully configured at this point.
            var pdaModule = control.ControlIF as IPdaModule;
            if (pdaModule == null)
            {
                return;
            }
            // A PDA module is rejected once an earlier PDA has set either flag. At most one of the
            // two PDA links is ever bound, which is what InitializeDevice's if/else relies on.
            if (_useBELRARO || _useM20A)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                                                               MessageString.IllegalConfig, true);
            }
            // A model other than BELRARO or M20A sets neither flag and gets no PDA connection.
            switch (pdaModule.Model)
            {
                // SPDM30A is bound to the BELRARO link and SPDM20A to the M20A link. Setting the
                // flag is what makes InitializeDevice connect that link and CheckConnectionInfo
                // demand an address for it.
                case EnumPDAType.SPDM30A:
                    _useBELRARO = true;
                    pdaModule.SetPda(_belraRo);
                    break;
                case EnumPDAType.SPDM20A:
                    _useM20A = true;
                    pdaModule.SetPda(_m20A);
                    break;
            }
        }

        /// <summary>
        ///     装置のアドレスを変更する
        /// </summary>
        /// <param name="deviceNum"> 装置番号 </param>
        /// <param name="connectionInfo"> 変更するアドレス </param>
        public void SetConnectionInfo(int deviceNum, IUCConnectionInfo connectionInfo)
        {
            UCControl control;
            // Connection info may be set only for a device that SetConfigSettings already
            // registered; an unknown number aborts the sequence.
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                                                               string.Format(Resources.Message_DeviceNotPresent,
                                                                             deviceNum), true);
            }
            // For TCP/IP, the shared CBM and PDA addresses come from whichever device's info
            // arrives, so the last such call wins. Both PDA links receive the same address, parsed
            // from SubAddress.
            if (connectionInfo.Type == CbmConnectionType.TCPIP)
            {
                _cbm.Address = connectionInfo.Address;
                // For example, a SubAddress of "PDA:abc;xyz" gives "abc", while a SubAddress whose
                // first segment lacks the "PDA:" prefix gives an empty string. An empty string
                // lets CheckConnectionInfo refill the address later.
                _belraRo.Address = GetPdaAddress(connectionInfo.SubAddress);
                _m20A.Address = GetPdaAddress(connectionInfo.SubAddress);
            }
            // The connection info is passed to the module for every connection type, not only
            // TCP/IP.
            control.ControlIF.SetConnectionInfo(connectionInfo);
        }

        /// <summary>
        ///     一時フォルダ名、インスタンス名を送信。一時フォルダ：.M1Dデータを保存する。インスタンス名：ログ出力用。
        /// </summary>
        /// <param name="tempPath">一時フォルダ名</param>
        /// <param name="instID">インスタンス名</param>
        public void SetInstrumentInfo(string tempPath, string instID)
        {
            // The two values are only stored here. This method calls no module.
            _tempPath = tempPath;
            _instID = instID;
        }

        /// <summary>
        ///     分析開始
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void StartRun()
        {
            // Modules start only when every module reports it is initialized for run. Otherwise
            // the call returns without starting anything and without raising an error.
            if (IsDeviceInitializedForRun())
            {
                // I/F層の分析開始を、装置順序と等しく呼び出される
                // 同期動作を前提としているため、どの装置がマスターとなるか不明。
                // 今は、ISO(実際にはSyscon)が最後に呼び出されることを想定。
                // この順序のままだと、0番スロットが先に呼び出されてしまう
                int to = _rcControls.Values.Count - 1;
                // The loop runs from the highest index down. With devices 0, 1 and 3 it starts 3,
                // then 1, then 0, so the lowest-numbered module is started last.
                for (int i = to; i >= 0; i--)
                {
                    _rcControls.Values[i].ControlIF.StartRun();
                }
                // The injection engine starts after every module. It is created in
                // InitializeDevice, so StartRun depends on that call having succeeded.
                _injEngine.Start();
            }
        }

        /// <summary>
        ///     切断処理
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void TerminateDevice()
        {
            // Shutdown order is the injection engine, then the modules, then the links. Every step
            // checks for null, so this is callable before initialization and from Dispose.
            if (_injEngine != null)
            {
                _injEngine.TerminateEngine();
            }
            if (_rcControls != null)
            {
                // 終了処理ぱぱっと行わないと、CBM切断後PDA切断で50秒要してしまう
                var size = _rcControls.Values.Count - 1;
                // The walk goes from the highest device number down to the lowest, the same
                // reverse order StartRun uses.
                for (int slot = size; 0 <= slot; slot--)
                {
                    _rcControls.Values[slot].ControlIF.TerminateDevice();
                }
            }
            if (_cbm != null)
            {
                // The real CBM link and the demo engine are both released. The demo engine exists
                // only if a demo-mode module was configured.
                _cbm.Disconnect();
            }
            if (_cbmDemo != null)
            {
                _cbmDemo.DisconnectInstrument();
            }
            if (_belraRo != null)
            {
                _belraRo.Disconnect();
            }
            if (_m20A != null)
            {
                _m20A.Disconnect();
            }
        }
        #endregion

        #region event handler
        /// <summary>
        ///     デバイスに通知
        /// </summary>
        public event UnifiedDeviceNotificationEventHandler DeviceNotification;

        /// <summary>
        ///     ドライバーの要求
        /// </summary>
        public event UnifiedDriverRequestEventHandler DriverRequest;

        /// <summary>
        ///     エラー通知
        /// </summary>
        public event UnifiedLogErrorEventHandler LogError;

        /// <summary>
        ///     接続状態通知
        /// </summary>
        public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;

        /// <summary>
        ///     装置の状態変化通知
        /// </summary>
        public event UnifiedErrorStateEventHandler SetDeviceErrorState;

        /// <summary>
        ///     分析準備状態変化通知
        /// </summary>
        public event UnifiedReadyStateEventHandler SetDeviceReadyState;

        /// <summary>
        ///     分析状態変化通知
        /// </summary>
        public event UnifiedRunStateEventHandler SetDeviceRunState;
        #endregion

        #region IUCIFBase Member
        /// <summary>
        ///     指定したデバイスの状態を取得する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="xmlStatus">装置情報</param>
        public void GetDeviceStatus(int deviceNum, out string xmlStatus)
        {
            // An unregistered device number aborts the sequence. Otherwise the status XML comes
            // from the UCControl wrapper.
            var control = GetControl(deviceNum);
            if (control == null)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                     string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            control.GetDeviceStatus(out xmlStatus);
        }
        #endregion

        #region IUCUnifiedControlBasicRunStatesEvents
        /// <summary>
        ///     分析終了を送信
        /// </summary>
        public void AcquisitionIsComplete()
        {
            // Every module must implement IUCControlRun. The first one that does not stops the
            // loop with a not-implemented exception, and modules before it have already been
            // notified.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                dev.AcquisitionIsComplete();
            }
        }

        /// <summary>
        ///     指定された装置に,Methodの設定及びDownloadInfoを送信
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="xmlMethod">装置のMethodの設定（XML Document）</param>
        /// <param name="downloadInfo">指定された装置へのダウンロード制御情報（XML Document）</param>
        public void DownloadSettings(int deviceNum, string xmlMethod, IUCDownloadInfo downloadInfo)
        {
            UCControl control;
            // An unknown device number aborts the whole sequence, and a module without
            // IUCControlRun raises not-implemented before anything is batched.
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var run = control.ControlIF as IUCControlRun;
            if (run == null)
            {
                throw ExceptionHelper.CreateNotImplementedException(true);
            }
            run.DownloadSettings(xmlMethod, downloadInfo);
            // DownloadOnly calls and activating calls are collected in separate lists. A call of
            // one kind discards any partial batch of the other kind, so a batch completes only
            // when every device reports with the same kind.
            if (downloadInfo.DownloadOnly)
            {
                if (_activateDeviceList.Count > 0)
                {
                    _activateDeviceList.Clear();
                }
                if (!_downloadDeviceList.Contains(deviceNum))
                {
                    _downloadDeviceList.Add(deviceNum);
                }
                // The batch fires when the list holds every registered device. With three devices,
                // DownloadOnly calls for 0, 1 and 2 grow the list to [0], [0,1], [0,1,2]. The
                // count 3 then matches, so one Download is sent and the list is emptied, and a
                // repeated number is not added twice.
                if (_downloadDeviceList.Count == _rcControls.Count)
                {
                    _cbm.Download();
                    _downloadDeviceList.Clear();
                }
            }
            else
            {
                if (_downloadDeviceList.Count > 0)
                {
                    _downloadDeviceList.Clear();
                }
                if (!_activateDeviceList.Contains(deviceNum))
                {
                    _activateDeviceList.Add(deviceNum);
                }
                if (_activateDeviceList.Count == _rcControls.Count)
                {
                    // The activating batch downloads once, then sends Activate only if ActOn does
                    // not already report the link active.
                    _cbm.Download();
                    if (!_cbm.ActOn)
                    {
                        _cbm.Activate(true);
                    }
                    // The timestamp is set even when Activate was skipped.
                    // IsDeviceReadyForInjection keeps reporting not ready until 2000 ticks have
                    // passed since this point.
                    _waitActivate = Environment.TickCount & int.MaxValue;
                    _activateDeviceList.Clear();
                }
            }
        }

        /// <summary>
        ///     分析開始に備えて、デバイスの初期化を行う
        /// </summary>
        /// <param name="flags">メソッド実行制御フラグ</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            // Each module gets the flags in ascending device order. A module without IUCControlRun
            // raises not-implemented before the link is touched.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                dev.InitializeDeviceForRun(flags);
            }
            // エラーを表示させると警告画面が出るので暗黙的にクリアする(WS仕様より)
            _cbm.ClearError();
            // Errors and buffers are reset only after every module has accepted the flags, so a
            // module exception leaves the link state as it was.
            _cbm.ResetBuffer();
            // Resetting both timestamps restarts the activation wait and the shutdown handshake
            // for this run.
            _waitActivate = -1;
            _waitShutdown = -1;
            // The preview and shutdown flags are latched here. SystemIsReadyForRun and
            // IsDeviceRunComplete read them later.
            _previewRun = flags.Preview;
            _shutdownAfterRun = flags.Shutdown;
            // When the optional setting enables method stop times, StopTime is left unchanged.
            // Otherwise it is forced to 1, or to 60000 for a preview run.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // 測定停止時間はデバイス設定優先
                _cbm.StopTime = 1;
                if (_previewRun)
                {
                    // プレビューであれば停止させない
                    _cbm.StopTime = 60000;
                }
            }
        }

        /// <summary>
        ///     各デバイスが,InitializeDeviceForRunメソッドにより,分析開始に備えて初期化完了しているかを返す
        /// </summary>
        /// <returns>true: 全デバイスの初期化が完了 false: 未完了かｴﾗｰ発生</returns>
        public bool IsDeviceInitializedForRun()
        {
            // The result starts false, so an empty device list reports not initialized, and
            // StartRun then does nothing.
            bool isDeviceInitializedForRun = false;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev != null)
                {
                    // The loop stops at the first module that is not ready, so the result is true
                    // only if all modules answered true.
                    isDeviceInitializedForRun = dev.IsDeviceInitializedForRun();
                    if (!isDeviceInitializedForRun)
                    {
                        break;
                    }
                }
                else
                {
                    // A module lacking IUCControlRun makes the whole system report not
                    // initialized.
                    return false;
                }
            }
            return isDeviceInitializedForRun;
        }

        /// <summary>
        ///     注入の準備状態を返す。
        /// </summary>
        /// <returns>全デバイスを合わせた注入の準備状態</returns>
        public EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            // A disconnected CBM link means not ready, whatever the modules report.
            if (!_cbm.Connected)
            {
                return EDeviceReadyForInjection.eDeviceNotReady;
            }
            // While the link is inactive, each poll resends Activate if no timestamp is pending,
            // or if 2000 ticks have passed since the last attempt. Every poll in this state
            // reports not ready.
            if (!_cbm.ActOn)
            {
                if (_waitActivate < 0)
                {
                    _cbm.Activate(true);
                    _waitActivate = Environment.TickCount & int.MaxValue;
                }
                else
                {
                    var tick = Environment.TickCount & int.MaxValue;
                    // The elapsed time allows for the masked counter wrapping past int.MaxValue.
                    // For example, _waitActivate 2147483000 with tick 500 gives lap = 2147483647 -
                    // 2147483000 + 500 = 1147, still under 2000.
                    var lap = tick >= _waitActivate
                                  ? tick - _waitActivate
                                  : int.MaxValue - _waitActivate + tick;
                    if (lap >= 2000)
                    {
                        _cbm.Activate(true);
                        _waitActivate = Environment.TickCount & int.MaxValue;
                    }
                }
                return EDeviceReadyForInjection.eDeviceNotReady;
            }
            // Even after ActOn turns true, readiness is held back until 2000 ticks have passed
            // since the last Activate. The timestamp is then cleared, so later polls skip this
            // wait until the next Activate.
            if (_waitActivate >= 0)
            {
                var tick = Environment.TickCount & int.MaxValue;
                var lap = tick >= _waitActivate
                              ? tick - _waitActivate
                              : int.MaxValue - _waitActivate + tick;
                if (lap < 2000)
                {
                    return EDeviceReadyForInjection.eDeviceNotReady;
                }
                _waitActivate = -1;
            }
            // Any not-ready module decides the result first, then any ready-but-injectable one,
            // then ready modules. For example, states Ready, NotReadyButInjectable, Ready count 2,
            // 1, 0 and give NotReadyButInjectable. With no modules every count is 0 and the
            // initial NotReady is returned.
            var result = EDeviceReadyForInjection.eDeviceNotReady;
            var readyCount = 0;
            var notReadyCount = 0;
            var airPushersCount = 0;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev != null)
                {
                    var state = dev.IsDeviceReadyForInjection();
                    switch (state)
                    {
                        case EDeviceReadyForInjection.eDeviceReady:
                            ++readyCount;
                            break;
                        case EDeviceReadyForInjection.eDeviceNotReadyButInjectable:
                            ++airPushersCount;
                            break;
                        default:
                            ++notReadyCount;
                            break;
                    }
                }
                else
                {
                    // A module without IUCControlRun forces not ready at once, before the rest are
                    // asked.
                    return EDeviceReadyForInjection.eDeviceNotReady;
                }
            }
            if (notReadyCount > 0)
            {
                result = EDeviceReadyForInjection.eDeviceNotReady;
            }
            else if (airPushersCount > 0)
            {
                result = EDeviceReadyForInjection.eDeviceNotReadyButInjectable;
            }
            else if (readyCount > 0)
            {
                result = EDeviceReadyForInjection.eDeviceReady;
            }
            return result;
        }

        /// <summary>
        ///     spcファイル作成、印刷完了を返す
        /// </summary>
        /// <returns>true : 終了</returns>
        public bool IsDeviceRunComplete()
        {
            // The result starts false and stops at the first module that is not complete. An empty
            // device list therefore reports not complete.
            bool isDeviceRunComplete = false;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev != null)
                {
                    isDeviceRunComplete = dev.IsDeviceRunComplete();
                    if (!isDeviceRunComplete)
                    {
                        break;
                    }
                }
                else
                {
                    return false;
                }
            }
            // 0524Intervalシャットダウン指示があればsyscon(CBM)に断る
            if (isDeviceRunComplete && _shutdownAfterRun)
            {
                // The first poll that sees completion with a shutdown request sends Shutdown,
                // records the time and reports not complete. Later polls report complete only once
                // the link's Sleep flag is true. The recorded time is used only as the
                // pending-shutdown marker here.
                if (_waitShutdown < 0)
                {
                    isDeviceRunComplete = false;
                    _cbm.Shutdown();
                    _waitShutdown = Environment.TickCount & int.MaxValue;
                }
                else
                {
                    isDeviceRunComplete = _cbm.Sleep;
                }
            }
            // Once the run is complete, the preview and shutdown flags and the shutdown timestamp
            // are reset, so the next run starts from the defaults.
            if (isDeviceRunComplete)
            {
                _previewRun = false;
                _shutdownAfterRun = false;
                _waitShutdown = -1;
            }
            return isDeviceRunComplete;
        }

        /// <summary>
        ///     分析開始コマンド受信を送信
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RunHasBeenTriggered()
        {
            // The trigger is passed on in ascending device order. A module without IUCControlRun
            // stops the loop with a not-implemented exception.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                dev.RunHasBeenTriggered();
            }
        }

        /// <summary>
        ///     すべて構成されたInjectスケジュールの送信が完了した。 分析開始準備完了を送信
        /// </summary>
        public void SystemIsReadyForRun()
        {
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlRun;
                if (dev == null)
                {
                    throw ExceptionHelper.CreateNotImplementedException(true);
                }
                dev.SystemIsReadyForRun();
            }
            // Standby goes to the CBM only after every module has been told. It carries the
            // preview flag latched in InitializeDeviceForRun.
            _cbm.Standby(_previewRun);
        }

        /// <summary>
        ///     指定された装置からMethodデータを読み込む。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="xmlMethod">装置のMethodの設定（XML Document）</param>
        public void UploadSettings(int deviceNum, out string xmlMethod)
        {
            // xmlMethod starts as null and stays null for a module without upload support, which
            // is not treated as an error.
            xmlMethod = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var upload = control.ControlIF as IUCControlMethodUpload;
            if (upload == null)
            {
                return;
            }
            upload.UploadSettings(out xmlMethod);
        }
        #endregion

        #region IUCUnifiedControlChromTraces
        /// <summary>
        ///     指定された装置から、クロマトトレース結果データを取得する
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">時間データ配列の参照渡し</param>
        /// <param name="chromData">データ配列の参照渡し</param>
        /// <param name="traceDataInfo">Uriにより指定された装置のトレースデータインフォメーション（XML Document）</param>
        public void GetChromTraceData(int deviceNum, int traceNumber, out double[] time,
                                      out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            // All outputs are preset, so a module without chromatogram traces returns nulls
            // instead of throwing. An unknown device aborts only the current run, not the
            // sequence.
            time = null;
            chromData = null;
            traceDataInfo = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlChromTraces;
            if (dev != null)
            {
                dev.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
            }
        }

        /// <summary>
        ///     指定された装置から、クロマトトレースオフセットタイムを取得する
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="offsetTime">オフセットタイム</param>
        public void GetChromTraceDataStartOffset(int deviceNum, int traceNumber, out double offsetTime)
        {
            // The offset defaults to 0.0 when the module does not implement IUCControlChromTraces.
            offsetTime = 0.0;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlChromTraces;
            if (dev != null)
            {
                dev.GetChromTraceDataStartOffset(traceNumber, out offsetTime);
            }
        }
        #endregion

        #region IUCUnifiedControlAuxTraces
        /// <summary>
        ///     ユニット（デバイス）により収集されたチャンネルテストデータを取得する
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">測定中収集データ番号</param>
        /// <param name="time">取得する測定中収集データの時間データ配列</param>
        /// <param name="data">取得する測定中収集データのデータ配列</param>
        /// <param name="traceDataInfo">取得する測定中収集データのSignal情報（XML Document）</param>
        public void GetAuxTraceData(int deviceNum, int traceNumber, out double[] time, out double[] data,
                                    out IUCAuxTraceDataInfo traceDataInfo)
        {
            // Outputs are preset to null, so a module without aux traces yields null arrays and
            // info without an error.
            time = null;
            data = null;
            traceDataInfo = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlAuxTraces;
            if (dev != null)
            {
                dev.GetAuxTraceData(traceNumber, out time, out data, out traceDataInfo);
            }
        }

        /// <summary>
        ///     測定開始からAux機能を開始する最大経過時間を、収取済みのAuxTrace機能を実装するユニット（デバイス）に送信する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNum">トレースが属しているデバイスで使われるAuxトレース番号</param>
        /// <param name="auxRunTime">Auxトレースが要求された時間 (秒)</param>
        public void SetCollectAuxTraceInfo(int deviceNum, int traceNum, double auxRunTime)
        {
            // A module without aux-trace support ignores the collection time without reporting an
            // error.
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlAuxTraces;
            if (dev != null)
            {
                dev.SetCollectAuxTraceInfo(traceNum, auxRunTime);
            }
        }
        #endregion

        #region IUCUnifiedControlUVSpectrumTraces
        /// <summary>
        ///     UV、PDA等から、スペクトル測定データを取得する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="UVSpectraArray">スペクトル測定データ</param>
        /// <param name="traceDataInfo">Uriにより指定された装置のトレースデータインフォメーション（XML Document）</param>
        public void GetUVSpectrumRunTraceData(int deviceNum, int traceNumber,
                                              out IUCUVSpectra[] UVSpectraArray,
                                              out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Both outputs stay null when the module does not implement
            // IUCControlUVSpectrumTraces; an unknown device aborts only the current run.
            UVSpectraArray = null;
            traceDataInfo = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlUVSpectrumTraces;
            if (dev != null)
            {
                dev.GetUVSpectrumRunTraceData(traceNumber, out UVSpectraArray, out traceDataInfo);
            }
        }

        /// <summary>
        ///     分析開始から、UV等のスペクトル測定を開始するまでの時間offsetの取得
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">スペクトル測定データ番号</param>
        /// <param name="offSetTime">測定開始までの時間</param>
        public void GetUVSpectrumRunTraceDataStartOffset(int deviceNum, int traceNumber,
                                                         out double offSetTime)
        {
            // The offset defaults to 0.0 for modules without UV spectrum traces.
            offSetTime = 0.0;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlUVSpectrumTraces;
            if (dev != null)
            {
                dev.GetUVSpectrumRunTraceDataStartOffset(traceNumber, out offSetTime);
            }
        }
        #endregion

        #region IUCUnifiedControlSpectraMonitorTrace
        /// <summary>
        ///     UV、PDA等から、スペクトル測定データを取得する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="signalInfo">Uriにより指定された装置の信号情報（XML Document）</param>
        /// <param name="data">スペクトル測定データ</param>
        public void GetSpectraMonitorTraceData(int deviceNum, int traceNumber,
                                               out IUCMonitorTraceDataInfo signalInfo,
                                               out IUCMonitoringSpectra[] data)
        {
            // Both outputs stay null for modules without spectra monitoring, so callers must
            // expect nulls.
            signalInfo = null;
            data = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlSpectraMonitorTrace;
            if (dev != null)
            {
                dev.GetSpectraMonitorTraceData(traceNumber, out signalInfo, out data);
            }
        }
        #endregion

        #region IUCUnifiedControlMonitorTrace
        /// <summary>
        ///     UV、PDA等から、モニター信号データを取得する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="signalInfo">Uriにより指定された装置の信号情報（XML Document）</param>
        /// <param name="time">モニター信号の時間データ配列</param>
        /// <param name="data">モニター信号データ配列</param>
        public void GetMonitorTraceData(int deviceNum, int traceNumber, out IUCMonitorTraceDataInfo signalInfo,
                                        out double[] time, out double[] data)
        {
            // All three outputs are preset to null for modules that do not implement
            // IUCControlMonitorTrace.
            time = null;
            data = null;
            signalInfo = null;
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlMonitorTrace;
            if (dev != null)
            {
                dev.GetMonitorTraceData(traceNumber, out signalInfo, out time, out data);
            }
        }
        #endregion

        #region IUCUnifiedControlAutosampler
        /// <summary>
        ///     pretreatメソッドを装置に送信する。
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="xmlPretreat">Pretreatメソッド</param>
        public void DownloadPretreatSettings(int deviceNum, string xmlPretreat)
        {
            // An unknown device aborts the current run. A module that is not an autosampler
            // ignores the pretreat method without an error.
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            var dev = control.ControlIF as IUCControlAutosampler;
            if (dev != null)
            {
                dev.DownloadPretreatSettings(xmlPretreat);
            }
        }

        /// <summary>
        ///     分析を実行する
        /// </summary>
        /// <param name="InjectInfo">実行されるInjectionと一致する、構成するInjectionの情報（Index、注入量、リアルタイムのイベント）</param>
        public void PerformInjection(IUCInjectionInfo InjectInfo)
        {
            // Injection info without injectors returns before any module is called and before the
            // run is started.
            if (InjectInfo.Injectors == null || InjectInfo.Injectors.Length == 0)
            {
                return;
            }
            // Only the first module in device-number order that implements IUCControlAutosampler
            // performs the injection, and the loop breaks after it.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlAutosampler;
                if (dev != null)
                {
                    try
                    {
                        dev.PerformInjection(InjectInfo);
                    }
                    catch (UCControlException ex)
                    {
                        // A failed injection stops the CBM link before the exception is passed on,
                        // so StartRun is not reached.
                        _cbm.Stop();
                        throw ex;
                    }
                    break;
                }
            }
            // The run starts after the injection. StartRun still runs when no module implements
            // the autosampler interface.
            StartRun();
        }

        /// <summary>
        ///     PerformPretreatInjectionメソッドを装置に送信する
        /// </summary>
        /// <param name="injectInfo">実行されるInjectionと一致する、構成するInjectionの情報</param>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            // An empty injector list returns before any module is called.
            if (injectInfo.Injectors == null || injectInfo.Injectors.Length == 0)
            {
                return;
            }
            // As with PerformInjection, only the first autosampler module is used. No run is
            // started, and the link is not stopped on failure.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlAutosampler;
                if (dev != null)
                {
                    dev.PerformPretreatInjection(injectInfo);
                    break;
                }
            }
        }
        #endregion

        #region IUCUnifiedControlPreSequencePhase
        /// <summary>
        ///     シークエンスフェーズの実行に備え、デバイスを初期化する
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            // Modules without the pre-sequence interface are skipped. The flag set afterwards
            // marks a sequence as in progress until IsPostSequencePhaseComplete clears it.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPreSequencePhase;
                if (dev != null)
                {
                    dev.InitializeDeviceForPreSequencePhase();
                }
            }
            _sequenceRunning = true;
        }

        /// <summary>
        ///     装置とメインPCとの接続が確立されシークエンスPreフェーズの実行に備え、デバイスの初期化が完了していることを確認する
        /// </summary>
        /// <returns>True: ＯＫ False: else</returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            // The result starts from _sequenceRunning, so it is false before
            // InitializeDeviceForPreSequencePhase or after the post phase has completed, whatever
            // the modules report.
            var ret = _sequenceRunning;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPreSequencePhase;
                if (dev != null)
                {
                    if (!dev.IsDeviceInitializedForPreSequencePhase())
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///     Pretreatシークエンスフェーズは保執を含むデバイスで完了しているかを判断する
        /// </summary>
        /// <returns>True: 終了， False: 未完</returns>
        public bool IsPreSequencePhaseComplete()
        {
            // The result starts true, so with no pre-sequence modules the phase counts as
            // complete.
            var ret = true;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPreSequencePhase;
                if (dev != null)
                {
                    if (!dev.IsPreSequencePhaseComplete())
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///     デバイスにpretreatシークエンスフェーズの実行コマンドを送信する
        /// </summary>
        public void PerformPreSequencePhase()
        {
            // The command goes only to modules that implement the pre-sequence interface, in
            // ascending device order.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPreSequencePhase;
                if (dev != null)
                {
                    dev.PerformPreSequencePhase();
                }
            }
        }
        #endregion

        #region IUCUnifiedControlPostSequencePhase
        /// <summary>
        ///     PostSequenceフェーズの実行に備え、デバイスを初期化する
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
            // Modules without the post-sequence interface are skipped. No flag changes here,
            // unlike the pre-sequence initialization.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPostSequencePhase;
                if (dev != null)
                {
                    dev.InitializeDeviceForPostSequencePhase();
                }
            }
        }

        /// <summary>
        ///     装置とメインPCとの接続が確立されシークエンスPostフェーズの実行に備え、デバイスの初期化が完了していることを確認する
        /// </summary>
        /// <returns>True: ＯＫ， False: else</returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            // The result starts true, so a system without post-sequence modules reports
            // initialized at once.
            var ret = true;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPostSequencePhase;
                if (dev != null)
                {
                    if (!dev.IsDeviceInitializedForPostSequencePhase())
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///     Postシークエンスフェーズの初期化状態を返す
        /// </summary>
        public bool IsPostSequencePhaseComplete()
        {
            // The loop stops at the first module whose post phase is still running.
            var ret = true;
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPostSequencePhase;
                if (dev != null)
                {
                    if (!dev.IsPostSequencePhaseComplete())
                    {
                        ret = false;
                        break;
                    }
                }
            }
            // Only a completed post phase ends the sequence state that
            // IsDeviceInitializedForPreSequencePhase depends on.
            if (ret)
            {
                _sequenceRunning = false;
            }
            return ret;
        }

        /// <summary>
        ///     デバイスにPostシークエンスフェーズの実行コマンドを送信する
        /// </summary>
        public void PerformPostSequencePhase()
        {
            // The command goes only to modules that implement the post-sequence interface, in
            // ascending device order.
            foreach (var control in _rcControls.Values)
            {
                var dev = control.ControlIF as IUCControlPostSequencePhase;
                if (dev != null)
                {
                    dev.PerformPostSequencePhase();
                }
            }
        }
        #endregion

        #region IUCUnifiedControlDeviceGroupRuntime
        /// <summary>
        ///     ポンプがRun時間、RunT分の処理の後で、それがＴＡＰフェーズに入る前に呼び出されます。
        /// </summary>
        /// <param name="nDeviceNum">チャネル</param>
        /// <param name="deviceRuntime">ポンプがRun時間、RunT分経過したら</param>
        public void SetDeviceRuntime(int nDeviceNum, double deviceRuntime)
        {
            // An unknown device aborts the current run. A module without group-runtime support
            // ignores the runtime.
            UCControl control;
            if (!_rcControls.TryGetValue(nDeviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortCurrentRunOnly,
                   string.Format(Resources.Message_DeviceNotPresent, nDeviceNum), true);
            }
            var signal = control.ControlIF as IUCControlDeviceGroupRuntime;
            if (signal != null)
            {
                signal.SetDeviceRuntime(deviceRuntime);
            }
        }
        #endregion

        #region IUCUnifiedControlResourcesProvider
        /// <summary>
        ///     リソース参照を取得する
        /// </summary>
        /// <param name="deviceNum">装置番号</param>
        /// <param name="identifier">デバイス名(Ex)CHROMATO_AD_0)</param>
        /// <param name="resources">リソース参照</param>
        public void GetResourceInterface(int deviceNum, string identifier, out IUCResources resources)
        {
            resources = null;
            UCControl control = null;
            // The module is looked up with the SortedList indexer. resources stays null when the
            // module does not implement IUCResourcesProvider.
            control = _rcControls[deviceNum];
            var res = control.ControlIF as IUCResourcesProvider;
            if (res != null)
            {
                res.GetResourceInterface(identifier, out resources);
            }
        }
        #endregion

        #region IDisposable Member
        /// <summary>
        ///     デバイスの切断を行う
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Dispose()
        {
            // After the managed cleanup, SuppressFinalize stops the finalizer from running later,
            // where it would only call Dispose(false).
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IUCUnifiedControlDeviceControl
        /// <summary>
        ///     ダイレクトコントロール
        /// </summary>
        /// <param name="deviceNum">デバイス番号</param>
        /// <param name="xmlDirectInfo">ダイレクト情報</param>
        public void DoDirectControl(int deviceNum, string xmlDirectInfo)
        {
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // A module without device-control support is reported with the same device-not-present
            // message as an unregistered number.
            var dev = control.ControlIF as IUCControlDeviceControl;
            if (dev == null)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            dev.DoDirectControl(xmlDirectInfo);
        }

        /// <summary>
        ///     リクエストレスポンス
        /// </summary>
        /// <param name="deviceNum">デバイス番号</param>
        /// <param name="xmlRequest">リクエスト情報</param>
        /// <param name="xmlResponse">レスポンス情報</param>
        public void DoRequestResponse(int deviceNum, string xmlRequest, out string xmlResponse)
        {
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            // A missing IUCControlDeviceControl on the module is reported as if the device were
            // absent.
            var dev = control.ControlIF as IUCControlDeviceControl;
            if (dev == null)
            {
                throw ExceptionHelper.CreateUCControlException(UCActions.LogAndAbortSequence,
                   string.Format(Resources.Message_DeviceNotPresent, deviceNum), true);
            }
            dev.DoRequestResponse(xmlRequest, out xmlResponse);
        }
        #endregion

        #region IUCUnifiedControlDeviceActivityState
        /// <summary>
        ///     デバイスアクティビティを設定する
        /// </summary>
        /// <param name="deviceNum">デバイス番号</param>
        /// <param name="eState">デバイスアクティビティステータス</param>
        public void SetDeviceActivityState(int deviceNum, ERCDeviceActivityState eState)
        {
            // The device is looked up with the indexer. A module without activity-state support
            // ignores the new state.
            var devState = _rcControls[deviceNum].ControlIF as IUCControlDeviceActivityState;
            if (devState != null)
            {
                devState.SetDeviceActivityState(eState);
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        ///     Identifierの値とドライバーを初期化
        /// </summary>
        private void InitializeComponentControlInfo()
        {
            // The keys are the Type strings expected in config XML, matched case-sensitively by
            // the default comparer. Each value names the driver assembly file and the full class
            // name to load.
            _compControlInfo = new Dictionary<string, ComponentControlInfo>();
            _compControlInfo["SYSCON"] = new ComponentControlInfo(EnumComponentID.SYSCON,
                                                                  "Calvetix.LCDriver.CBM20A.SystemController.dll",
                                                                  "Calvetix.LCDriver.CBM20A.SystemController.ControlIF");
            // Several pump identifiers share one assembly and one class; only the component ID
            // differs between them.
            _compControlInfo["ISO"] = new ComponentControlInfo(EnumComponentID.ISO,
                                                               "Calvetix.LCDriver.CBM20A.Pump.dll",
                                                               "Calvetix.LCDriver.CBM20A.Pump.ControlIF");
            _compControlInfo["BGE"] = new ComponentControlInfo(EnumComponentID.BGE,
                                                               "Calvetix.LCDriver.CBM20A.Pump.dll",
                                                               "Calvetix.LCDriver.CBM20A.Pump.ControlIF");
            _compControlInfo["TGE"] = new ComponentControlInfo(EnumComponentID.TGE,
                                                               "Calvetix.LCDriver.CBM20A.Pump.dll",
                                                               "Calvetix.LCDriver.CBM20A.Pump.ControlIF");
            _compControlInfo["LPGE"] = new ComponentControlInfo(EnumComponentID.LPGE,
                                                                "Calvetix.LCDriver.CBM20A.Pump.dll",
                                                                "Calvetix.LCDriver.CBM20A.Pump.ControlIF");
            _compControlInfo["BINPUMP"] = new ComponentControlInfo(EnumComponentID.BINPUMP,
                                                                   "Calvetix.LCDriver.CBM20A.Pump.dll",
                                                                   "Calvetix.LCDriver.CBM20A.Pump.ControlIF");
            _compControlInfo["SAMPLER"] = new ComponentControlInfo(EnumComponentID.SAMPLER,
                                                                   "Calvetix.LCDriver.CBM20A.Autosampler.dll",
                                                                   "Calvetix.LCDriver.CBM20A.Autosampler.ControlIF");
            _compControlInfo["OVEN"] = new ComponentControlInfo(EnumComponentID.OVEN,
                                                                "Calvetix.LCDriver.CBM20A.Oven.dll",
                                                                "Calvetix.LCDriver.CBM20A.Oven.ControlIF");
            _compControlInfo["UV"] = new ComponentControlInfo(EnumComponentID.UV,
                                                              "Calvetix.LCDriver.CBM20A.UVD.dll",
                                                              "Calvetix.LCDriver.CBM20A.UVD.ControlIF");
            _compControlInfo["RF"] = new ComponentControlInfo(EnumComponentID.RF,
                                                              "Calvetix.LCDriver.CBM20A.FLD.dll",
                                                              "Calvetix.LCDriver.CBM20A.FLD.ControlIF");
            _compControlInfo["AD"] = new ComponentControlInfo(EnumComponentID.AD,
                                                              "Calvetix.LCDriver.CBM20A.Analog.dll",
                                                              "Calvetix.LCDriver.CBM20A.Analog.ControlIF");
            _compControlInfo["SUBCON"] = new ComponentControlInfo(EnumComponentID.SUBCON,
                                                                  "Calvetix.LCDriver.CBM20A.Subcontroller.dll",
                                                                  "Calvetix.LCDriver.CBM20A.Subcontroller.ControlIF");
            // SUBCONB uses the same assembly as SUBCON but a different control class.
            _compControlInfo["SUBCONB"] = new ComponentControlInfo(EnumComponentID.SUBCONB,
                                                                   "Calvetix.LCDriver.CBM20A.Subcontroller.dll",
                                                                   "Calvetix.LCDriver.CBM20A.Subcontroller.SubconbControlIF");
            _compControlInfo["PDA"] = new ComponentControlInfo(EnumComponentID.PDA,
                                                               "Calvetix.LCDriver.CBM20A.PDA.dll",
                                                               "Calvetix.LCDriver.CBM20A.PDA.ControlIF");
            _compControlInfo["RID"] = new ComponentControlInfo(EnumComponentID.RID,
                                                               "Calvetix.LCDriver.CBM20A.RID.dll",
                                                               "Calvetix.LCDriver.CBM20A.RID.ControlIF");
            _compControlInfo["FRC"] = new ComponentControlInfo(EnumComponentID.FRC,
                                                               "Calvetix.LCDriver.CBM20A.FractionCollector.dll",
                                                               "Calvetix.LCDriver.CBM20A.FractionCollector.ControlIF");
        }

        /// <summary>
        ///     指定したデバイスのUCコントロールを生成する
        /// </summary>
        /// <param name="deviceNum"> デバイス番号 </param>
        /// <param name="xmlConfigSettings"> デバイスのコンフィグ (XmlDocument) </param>
        /// <returns> 指定デバイスに対応したコントロールの参照 </returns>
        private UCControl CreateComponentControl(int deviceNum, string xmlConfigSettings)
        {
            IUCControlIFBase currentControl = null;
            // XmlからIdentifierを取得する
            var doc = new System.Xml.XmlDocument();
            // A null resolver keeps LoadXml from fetching any external DTD or entity the config
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(xmlConfigSettings);
            // The XPath //Type returns the first Type element anywhere in the document, at any
            // depth, and its text is the lookup key.
            var node = doc.DocumentElement.SelectSingleNode("//Type");
            var compId = node.InnerText;
            ComponentControlInfo compControlInfo;
            if (_compControlInfo.TryGetValue(compId, out compControlInfo))
            {
                // DLLとクラスを指定して、IUCControlインターフェイスを初期化
                var path = System.IO.Path.GetDirectoryName(
                                                           System.Reflection.Assembly.GetExecutingAssembly().Location)
                           +
                           @"\" + compControlInfo.AssemblyName;
                // The assembly is loaded from this assembly's directory using the file name from
                // the table. An instance that does not implement IUCControlIFBase becomes null
                // through the 'as' cast.
                var handle = Activator.CreateInstanceFrom(path, compControlInfo.ClassName);
                currentControl = (handle.Unwrap() as IUCControlIFBase);
            }
            // The wrapper is built even when no class was found, and its seven events are
            // subscribed to the forwarding handlers that Dispose later detaches.
            var control = new UCControl(deviceNum, currentControl);
            control.DeviceNotification += UnifiedDeviceNotificationEH;
            control.DriverRequest += UnifiedDriverRequestEH;
            control.LogError += UnifiedLogErrorEH;
            control.SetDeviceConnectionState += UnifiedConnectionStateEH;
            control.SetDeviceErrorState += UnifiedErrorStateEH;
            control.SetDeviceReadyState += UnifiedReadyStateEH;
            control.SetDeviceRunState += UnifiedRunStateEH;
            return control;
        }

        /// <summary>
        ///     装置の各接続情報チェック
        /// </summary>
        /// <returns> true : 正常, false : 異常 </returns>
        private bool CheckConnectionInfo()
        {
            // Without a system controller there is no source for the addresses, so the check fails
            // at once.
            if (_syscon == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(_cbm.Address))
            {
                // Addresses already set, for example by SetConnectionInfo, are kept; only empty
                // ones are filled. The cast to ICbmModule works because SetConfigSettings assigns
                // _syscon only from an ICbmModule.
                _cbm.Address = ((ICbmModule) _syscon.ControlIF).Address;
            }
            if (_useBELRARO && string.IsNullOrEmpty(_belraRo.Address))
            {
                _belraRo.Address = GetPdaAddress(((ICbmModule) _syscon.ControlIF).SubAddress);
            }
            if (_useM20A && string.IsNullOrEmpty(_m20A.Address))
            {
                _m20A.Address = GetPdaAddress(((ICbmModule) _syscon.ControlIF).SubAddress);
            }
            // Each address is checked again after filling, so a system controller config without
            // an address still fails the check.
            if (string.IsNullOrEmpty(_cbm.Address))
            {
                return false;
            }
            if (_useBELRARO && string.IsNullOrEmpty(_belraRo.Address))
            {
                return false;
            }
            if (_useM20A && string.IsNullOrEmpty(_m20A.Address))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     指定したデバイス番号のUCコントロールを取得する
        /// </summary>
        /// <param name="deviceNum">デバイス番号</param>
        /// <returns>UCコントロール、存在しない場合はnull</returns>
        private UCControl GetControl(int deviceNum)
        {
            // Unlike direct indexer access, a missing number here gives null, and the callers turn
            // that into their own exception.
            UCControl control;
            if (!_rcControls.TryGetValue(deviceNum, out control))
            {
                return null;
            }
            return control;
        }

        #region デリゲート生成 付属
        /// <summary>
        ///     デバイス通知
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="eNotifyID">デバイス通知ID</param>
        /// <param name="xmlNotify">通知するデータ</param>
        private void UnifiedDeviceNotificationEH(int nDeviceNum, EDeviceNotification eNotifyID, string xmlNotify)
        {
            // Each handler forwards to the matching public event only when it has subscribers.
            // With none, the notification is dropped.
            if (DeviceNotification != null)
            {
                DeviceNotification(nDeviceNum, eNotifyID, xmlNotify);
            }
        }

        /// <summary>
        ///     ドライバーリクエスト
        /// </summary>
        /// <param name="identifiers">IdentifierID群</param>
        /// <param name="DriverRequestList">ドライバー要求</param>
        private void UnifiedDriverRequestEH(string[] identifiers, ref IUCDriverRequest[] DriverRequestList)
        {
            if (DriverRequest != null)
            {
                // DriverRequestList is passed on by ref, so an array a subscriber replaces travels
                // back to the module that raised the request.
                DriverRequest(identifiers, ref DriverRequestList);
            }
        }

        /// <summary>
        ///     ログエラー
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="nErrorCode">エラーID</param>
        /// <param name="strErrorMessage">エラー詳細情報</param>
        /// <param name="strENErrorMessage">英語エラー詳細情報</param>
        private void UnifiedLogErrorEH(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, 
                                       string strENErrorMessage)
        {
            if (LogError != null)
            {
                // Both the localized and the English message are forwarded unchanged with the
                // device number.
                LogError(nDeviceNum, nErrorCode, strErrorMessage, strENErrorMessage);
            }
        }

        /// <summary>
        ///     接続状態通知
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="eState">接続状態</param>
        private void UnifiedConnectionStateEH(int nDeviceNum, EDeviceConnectionStates eState)
        {
            if (SetDeviceConnectionState != null)
            {
                // The device number comes from the module's own event, so callers can tell which
                // device changed.
                SetDeviceConnectionState(nDeviceNum, eState);
            }
        }

        /// <summary>
        ///     装置の状態変化通知
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="eState">状態</param>
        private void UnifiedErrorStateEH(int nDeviceNum, EDeviceErrorStates eState)
        {
            if (SetDeviceErrorState != null)
            {
                // The error state is forwarded with no change and no filtering.
                SetDeviceErrorState(nDeviceNum, eState);
            }
        }

        /// <summary>
        ///     分析準備状態変化通知
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="eState">状態</param>
        private void UnifiedReadyStateEH(int nDeviceNum, EDeviceReadyStates eState)
        {
            if (SetDeviceReadyState != null)
            {
                // Ready-state changes are forwarded as the module reports them.
                SetDeviceReadyState(nDeviceNum, eState);
            }
        }

        /// <summary>
        ///     分析状態変化通知
        /// </summary>
        /// <param name="nDeviceNum">デバイス番号</param>
        /// <param name="eState">状態</param>
        private void UnifiedRunStateEH(int nDeviceNum, EDeviceRunStates eState)
        {
            if (SetDeviceRunState != null)
            {
                // Run-state changes are forwarded as the module reports them.
                SetDeviceRunState(nDeviceNum, eState);
            }
        }

        /// <summary>
        ///     PDA Address取得
        /// </summary>
        /// <param name="subAddress">サブアドレス</param>
        /// <returns>PDAのIPアドレス</returns>
        private string GetPdaAddress(string subAddress)
        {
            // Null or empty input returns an empty string, which callers treat as an unset
            // address.
            if (string.IsNullOrEmpty(subAddress))
            {
                return string.Empty;
            }
            // Only the first ';'-separated segment is checked. "xyz;PDA:abc" therefore yields an
            // empty string even though a later segment carries the prefix.
            var addressArray = subAddress.Split(';');
            if (addressArray[0].StartsWith("PDA:"))
            {
                // PDA:の4文字を除いて返す
                return addressArray[0].Substring(4);
            }
            return string.Empty;
        }
        #endregion

        /// <summary>
        ///     Identifier毎のUCコントロールとドライバーの情報
        /// </summary>
        public class ComponentControlInfo
        {
            /// <summary>
            ///     Identifierに応じたEnumComponentIDを返す
            /// </summary>
            public EnumComponentID Type { get; set; }

            /// <summary>
            ///     Identifierに応じたドライバーのアセンブリ名を返す
            /// </summary>
            public string AssemblyName { get; set; }

            /// <summary>
            ///     Identifierに応じた各ユニット制御クラスの名前空間を含めたクラス名を返す
            /// </summary>
            public string ClassName { get; set; }

            /// <summary>
            ///     Identifier毎のUCコントロールとドライバーの情報のコンストラクタ
            /// </summary>
            /// <param name="type"> Identifierに応じたEnumComponentIDを返す </param>
            /// <param name="assemblyName"> Identifierに応じたドライバーのアセンブリ名を返す </param>
            /// <param name="className"> 各ユニットの制御クラスの名前空間を含めたクラス名を返す </param>
            public ComponentControlInfo(EnumComponentID type, string assemblyName, string className)
            {
                // The three values are stored as given; InitializeComponentControlInfo supplies
                // them for each identifier.
                Type = type;
                AssemblyName = assemblyName;
                ClassName = className;
            }
        }
        #endregion
    }
}
