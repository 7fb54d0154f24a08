/*
 * Drives a CBM-connected autosampler for the host control framework. Configuration, method, status
 * and trace data pass between the host and the sampler through the ICbmConnection that SetCbm
 * supplies. SetCbm must run before OnInitializeDevice, which checks that the connected unit
 * matches the configured model and then reads the unit's current method back. A method download or
 * a single property edit becomes a SILPAR parameter list plus pretreatment programs; these are
 * sent and then decoded back into _methodData. Each monitor-data event refreshes the run state and
 * status, and each injection request is parsed, checked against rack and volume limits, and
 * written as a sample table.
 */
using System;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.CbmNet;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Holds one sampler's connection, module number and run-state fields. Most per-model behaviour
    /// is chosen by switching on _configData.Model in many separate methods, so supporting another
    /// sampler type means visiting each of those switches, CheckSamplerType included, because its
    /// default case rejects unknown models.
    /// </summary>
    public class ControlIF : UCControlIFBase<
        ConfigData, MethodData, StatusData,
        ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
        IUCControlAutosampler,
        ICbmModule
    {
        #region コントラクト

        // トレースデータ、モニタトレースデータが使用するストリームバッファのインデックスです。
        private static readonly int[] STLOGTABLE_AC = { 5, 10 };
        /// <summary>
        /// GetStatusLogIndex indexes this table with the trace number minus one. For SIL30ACMP,
        /// trace 1 reads status-log buffer 5, trace 2 buffer 11 and trace 3 buffer 12. The
        /// two-entry table above serves SIL20A, SIL20ACXR and SIL30AC.
        /// </summary>
        private static readonly int[] STLOGTABLE_30ACMP = { 5, 11, 12 };

        // モニタトレースデータが使用するモニタトレースデータのインデックスです。
        private static readonly int[] MONITORTABLE_AC = { MDBufMon.INDEX_MONITOR_SILT, MDBufMon.INDEX_MONITOR_CHANGERT };
        /// <summary>
        /// GetMonitorTraceIndex indexes these tables the same way, by trace number minus one. The
        /// AC table is used for SIL20A, SIL20ACXR and SIL30AC, and the 30ACMP table for SIL30ACMP.
        /// A trace number past the end of the chosen table throws.
        /// </summary>
        private static readonly int[] MONITORTABLE_30ACMP = { MDBufMon.INDEX_MONITOR_SILT, MDBufMon.INDEX_MONITOR_MSILT, MDBufMon.INDEX_MONITOR_RSILT };

        // モニタデータインデックス
        private const int IDX_MON_SILST = 0x0013;
        private const int IDX_MON_STATUS1 = 0x024b;
        private const int IDX_MON_STATUS2 = 0x024f;
        private const int IDX_MON_STATUS3 = 0x0253;
        private const int IDX_MON_STATUS4 = 0x04af;

        // 試薬添加時のバイアル指定
        private const int DEFAULT_ADDREAGENT_SVIAL = 1;

        // 各リソース
        private ConfigResources _configResources;
        /// <summary>
        /// Each resource object wraps one of the base class's property managers. The method
        /// resources also route their checks and writes back into CheckSetMethodProperty and
        /// SetMethodProperty, as wired in the constructor.
        /// </summary>
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private NeedleStrokeSettingsResources _needleStrokeSettingsResources;
        private SolventSettingResources _solventSettingResources;
        /// <summary>
        /// The request handler forwards direct GetProperty and SetProperty requests to
        /// GetDirectControlProperty and SetDirectControlProperty. The action handler receives every
        /// other command name that OnDoRequestResponse decodes.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// トレースデータを保持するオブジェクトです。
        /// </summary>
        private TraceRunInfo _traceInfo;
        /// <summary>
        /// Re-initialised for the configured model in OnSetConfigData. On every monitor update,
        /// UpdateStatusData uses it to copy device values into _statusData.
        /// </summary>
        private StatusParams _statusParams;

        /// <summary>
        /// CBM 制御用
        /// </summary>
        private ICbmConnection _cbm;

        /// <summary>
        /// CBM側で付与される機器番号
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// 直前のユニットランモード
        /// </summary>
        private EDeviceRunStates _systemRunState;

        /// <summary>
        /// プロパティ表示に使用する名前のリソースマネージャです。
        /// </summary>
        private System.Resources.ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        /// <summary>
        /// CBM 接続オブジェクトのインスタンスを取得します。
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            // Null until SetCbm has stored a connection, and null again after Dispose, so callers
            // must allow for null.
            get
            {
                return _cbm;
            }
        }
        #endregion

        #region コントロール インターフェース

        /// <summary>
        /// <see cref="ControlIF"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ControlIF()
        {
            // Every helper object is built once here. The config and method resources receive the
            // base class's manager instances now, but their data sources are attached later by
            // OnConfigDataChanged and OnMethodDataChanged. Status resources get _statusData
            // straight away.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            // Because these delegates point back into this class, an edit made through the method
            // resources is first checked by CheckSetMethodProperty and then sent to the sampler by
            // SetMethodProperty.
            _methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
            _methodResources.SetValueHandle = new UCResourcesSetValueDelegate(SetMethodProperty);
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;
            _needleStrokeSettingsResources = new NeedleStrokeSettingsResources(this);
            _solventSettingResources = new SolventSettingResources(this);
            _resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
            _actionRequestHandler = new ActionRequestHandler(this);
            _traceInfo = new TraceRunInfo();
            _statusParams = new StatusParams();

            // A null connection and module number -1 mean "not connected yet", and SetCbm replaces
            // both. eUnknown makes the first running state that UpdateStatusData sees count as a
            // transition into running.
            _cbm = null;
            _cnfNo = -1;
            _systemRunState = EDeviceRunStates.eUnknown;
        }

        #region オーバーライド

        /// <summary>
        /// <see cref="Device.InitializeDevice"/> メソッドを実行します。
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // The order matters. CheckSamplerType throws before anything is read if the connected
            // unit differs from the configuration. UploadMethodData must fill _methodData before
            // SetAutoPurgeParam and OnMethodDataChanged use it. All three dereference _cbm, so
            // SetCbm must already have run.
            CheckSamplerType();
            UploadMethodData();

            // Purge の設定
            SetAutoPurgeParam(_methodData);

            // モニタデータのパースの準備をさせる
            OnMethodDataChanged();
        }

        /// <summary>
        /// <see cref="UCControlIFBase{ConfigData}.ValidateConfigData"/> メソッドを実行します。
        /// </summary>
        /// <param name="configData">検査する <see cref="ConfigData"/> データ。</param>
        /// <returns>読み込んだデータの正当性。</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Only the presence of a device configuration is checked here. Agreement between the
            // configured model or volumes and the connected hardware is checked later, in
            // CheckSamplerType.
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// <see cref="UCControlIFBase{ConfigData}.SetConfigData"/> メソッドを実行します。
        /// </summary>
        /// <param name="data">新しい <see cref="ConfigData"/> データ。</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // Property descriptions are reloaded only on the first call or when the model or
            // rack-changer use changes; these are the two values handed to the config manager
            // before the reload. Any other config edit keeps the descriptions already loaded.
            if (!_configManager.DescriptionLoaded ||
                data.Model != _configManager.Model ||
                data.UseRackChanger != _configManager.UseRackChanger)
            {
                _configManager.Model = data.Model;
                _configManager.UseRackChanger = data.UseRackChanger;
                _configManager.LoadPropertyDescription();
            }

            // Status parameters are rebuilt on every call, using the model held in _configData.
            _statusParams.Model = _configData.Model;
            _statusParams.Initialize();
        }

        /// <summary>
        /// <see cref="UCControlIFBase{ConfigData}.ConfigData"/> プロパティが変更されたときに呼び出されます。
        /// オーバーライドすると、新しい値に応じた処理を行えます。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The method manager is given every config value it needs (model, injection type,
            // changer, rinse pump, volume limits) before its descriptions are reloaded, so the
            // reload reflects the new hardware. The status manager and the trace info follow the
            // same set-then-reload pattern below.
            _configResources.DataSource = _configData;

            ((MethodPropertyManager)_methodManager).Model = _configData.Model;
            ((MethodPropertyManager)_methodManager).InjectionType = _configData.InjectionType;
            ((MethodPropertyManager)_methodManager).UseRackChanger = _configData.UseRackChanger;
            ((MethodPropertyManager)_methodManager).RinsePumpOption = _configData.RinsePumpOption;
            ((MethodPropertyManager)_methodManager).MaximumInjectionVolume = _configData.MaximumInjectionVolume;
            ((MethodPropertyManager)_methodManager).NeedleLoopVolume = _configData.NeedleLoopVolume;
            _methodManager.LoadPropertyDescription();

            _statusManager.Model = _configData.Model;
            _statusManager.LoadPropertyDescription();

            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            // Does nothing while no connection exists. SetCbm calls SetupMonitorTrace again once a
            // connection arrives, so buffering is enabled whichever of the two happens first.
            SetupMonitorTrace();
        }

        /// <summary>
        /// モニタトレースデータのバッファリングを設定します。
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Returns early without a connection. Otherwise it enables buffering for monitor
            // traces 1 to NumMonitorTraces, mapping each through GetMonitorTraceIndex, which
            // returns -1 for models that have no monitor table.
            if (_cbm == null)
            {
                return;
            }

            for (int n = 1; n <= _traceInfo.NumMonitorTraces; ++n)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(n), true);
            }
        }

        /// <summary>
        /// <see cref="UCControlIFBase{MethodData}.MethodData"/> プロパティが変更されたときに呼び出されます。
        /// オーバーライドすると、新しい値に応じた処理を行えます。
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Rebinds the method resources and the trace info to the new method object, so UI
            // properties and trace counts follow it.
            _methodResources.DataSource = _methodData;

            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            // デモモードでの動作の場合で、装置が接続済みの場合は、分析実行可能
            if (DemoMode && _cbm != null)
            {
                // In demo mode with a connection present, status-log buffering is switched on
                // straight away through OnReadyForRun, without waiting for a separate run request.
                OnReadyForRun();
            }
        }

        /// <summary>
        /// <see cref="UCControlIFBase{MethodData}.CanDownloadMethod"/> メソッドで、
        /// 接続状態を確認したい場合にオーバーライドします。
        /// </summary>
        /// <returns></returns>
        protected override bool CanDownloadMethod()
        {
            // デモモードであれば未接続でもメソッドダウンロードを可能です。
            if (DemoMode)
            {
                // Demo mode skips the base class's connection check, so a method can be downloaded
                // with no device attached.
                return true;
            }

            return base.CanDownloadMethod();
        }

        /// <summary>
        /// <see cref="UCControlIFBase{ConfigData,MethodData,StatusData}.DownloadMethod(Type,bool,MethodData)"/> メソッドを実行します。
        /// </summary>
        /// <param name="data">ダウンロードする <see cref="MethodData"/> データ。</param>
        /// <param name="newMethod">新規にセットしたかどうか。</param>
        /// <returns>データの変更を反映した場合はtrue、それ以外はfalseです。</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // オーバーラッピング可能の装置では、ダウンロードしない。
            if (_cbm.EnableOverlapInjection && !newMethod)
            {
                // When the connection allows overlapping injection, only a new method is sent. A
                // re-download of the current method returns false, which tells the caller that
                // nothing was applied.
                return false;
            }

            // 前処理オーバーラップタイプをOffに変更した場合
            if (_methodData.PretreatmentOverlapMode != MethodData.EnumPretreatmentOverlapMode.Off
                && data.PretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Off)
            {

                // Shortcut for switching pretreatment overlap off. The last downloaded method is
                // copied with only its two overlap fields replaced. If that copy's XML then
                // matches the incoming method exactly, only the overlap-off parameter is sent and
                // false is returned. Any other difference falls through to the full download
                // below.
                MethodData newlydownloadedMethodData = GetLastDownloadedMethodData();
                if (newlydownloadedMethodData != null)
                {
                    // 前処理オーバーラップタイプ、前処理オーバーラップ時間のみ更新して
                    // 表示している内容と一致する場合は、前処理オーバーラップのみ送信する。
                    newlydownloadedMethodData.PretreatmentOverlapMode = data.PretreatmentOverlapMode;
                    newlydownloadedMethodData.PretreatmentOverlapTime = data.PretreatmentOverlapTime;

                    if (XmlUtil.GetSerializedString(MethodData.Serializer, newlydownloadedMethodData)
                        == XmlUtil.GetSerializedString(MethodData.Serializer, data))
                    {
                        // ホストから装置に対して、前処理オーバーラップのみ"Off"に変更するコマンドを送信する。
                        List<SilPar> lstSilpar = new List<SilPar>();
                        // A one-item list holding OvlOffOn = 0 goes through SetOvlPar rather than
                        // SetSilPar. No other parameter is sent, and no field of _methodData is
                        // changed on this path.
                        lstSilpar.Add(new SilPar((short)CFP.OvlOffOn, (ushort)0));
                        _cbm.SetOvlPar(lstSilpar);

                        return false;
                    }
                }
            }

            // The full download starts here. The sampler enable flag goes first, then the SILPAR
            // list, then the pretreatment programs, and the time program last when one exists.
            _cbm.UseSIL = data.UseAutosampler;

            // SILPAR に書き込む
            List<SilPar> silPar = CreateSilPar(data);
            _cbm.SetSilPar(silPar);
            // SetSilPar decodes each code just sent back into its MethodData field; for example,
            // an air gap of 2.5 sent as 25 comes back as 2.5. Fields with no code in the list keep
            // their previous values in _methodData.
            SetSilPar(_methodData, silPar);      // 読み出した方が確実なのだが、装置代用プログラムの読み出しに時間がかかるので、代わりに設定値を保存しておいたものを反映させる

            // プリトリートのコマンド書き込み
            LPRP[] preProgList = CreatePreProg(data);
            // CreatePreProg returns a 20-slot array whose unused slots are null.
            // _methodData.Pretreat is copied only after SetPreProg has been called.
            _cbm.SetPreProg(preProgList);
            _methodData.Pretreat = data.Pretreat;

            // DLサンプラーはCBM側にデータを転送する形を取っていないので、自前でメソッドデータを設定する
            _methodData.UseAutosampler = data.UseAutosampler;
            // These fields have no SILPAR code, so they are copied directly. Without this,
            // PerformInjection, CheckRack and CreateSilTbl would keep reading the old rack, volume
            // and enable settings from _methodData.
            _methodData.CheckRackInAnalysis = data.CheckRackInAnalysis;
            _methodData.SamplerRack = data.SamplerRack;
            _methodData.ChangerStackA = data.ChangerStackA;
            _methodData.ChangerStackB = data.ChangerStackB;
            _methodData.ChangerStackC = data.ChangerStackC;
            _methodData.ChangerStackD = data.ChangerStackD;
            _methodData.RackPlateL = data.RackPlateL;
            _methodData.RackPlateM = data.RackPlateM;
            _methodData.RackPlateR = data.RackPlateR;
            _methodData.InjectionVolume = data.InjectionVolume;

            // Purge の設定
            SetAutoPurgeParam(data);

            // TimePro
            if (data.TimeProgram != null)
            {
                // A null time program leaves both the device program and _methodData.TimeProgram
                // as they were. Otherwise the program is converted with LPRGHelper and sent under
                // this module's number from SetCbm.
                LPRG timeProgram = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, timeProgram);
                _methodData.TimeProgram = data.TimeProgram;
            }

            // Returning true tells the base class that the download was applied.
            return true;
        }

        /// <summary>
        /// オートサンプラのPurge関連の設定を行います。
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        private void SetAutoPurgeParam(MethodData data)
        {
            // Purge Autosampler パラメータの作成
            AutoPurgeMethodData autoPurgeParam = _cbm.AutoPurge.Method;
            // Starts from the connection's existing purge settings when there are any, so values
            // not set below are kept; a fresh object is used when none exists yet.
            if (autoPurgeParam == null)
            {
                autoPurgeParam = new AutoPurgeMethodData();
            }

            autoPurgeParam.SamplerRinseType = data.RinseType;
            autoPurgeParam.SamplerRinsingPortSolution = data.InternalRinse_RinsingPortSolution;
            autoPurgeParam.PurgeSampler = data.ExecuteSamplerPurge;

            // SamplerPurgeTime slots 0 to 3 are filled per model. A model not listed in either
            // group leaves all four slots as they were.
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL30ACMP:
                    {
                        // External-only rinse puts R0 in both slot 0 and slot 3, and R1 and R2 in
                        // slots 1 and 2. Any other rinse type puts the measuring-line time in slot
                        // 0, the rinse-pump time in slot 3 and zeros in slots 1 and 2. Example:
                        // PurgeTimeML 2.0 with PurgeTimeRP 5.0 gives 2.0, 0, 0, 5.0.
                        if (data.EnumRinse == EnumRinseType.ExternalOnly)
                        {
                            // R0
                            autoPurgeParam.SamplerPurgeTime[0] = data.PurgeTimeR0;
                            // R3
                            autoPurgeParam.SamplerPurgeTime[3] = data.PurgeTimeR0;
                            // R1,R2
                            autoPurgeParam.SamplerPurgeTime[1] = data.PurgeTimeR1;
                            autoPurgeParam.SamplerPurgeTime[2] = data.PurgeTimeR2;
                        }
                        else
                        {
                            // R0
                            autoPurgeParam.SamplerPurgeTime[0] = data.PurgeTimeML;
                            // R3
                            autoPurgeParam.SamplerPurgeTime[3] = data.PurgeTimeRP;
                            // R1、R2
                            autoPurgeParam.SamplerPurgeTime[1] = 0.0D;
                            autoPurgeParam.SamplerPurgeTime[2] = 0.0D;
                        }
                    }
                    break;
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL30AC:
                    {
                        // Models with a single purge time put PurgeTime in slot 0 and clear the
                        // other three slots.
                        autoPurgeParam.SamplerPurgeTime[0] = data.PurgeTime;
                        autoPurgeParam.SamplerPurgeTime[3] = 0.0D;
                        autoPurgeParam.SamplerPurgeTime[1] = 0.0D;
                        autoPurgeParam.SamplerPurgeTime[2] = 0.0D;
                    }
                    break;
            }

            // The object is assigned back so that a newly created one becomes attached to the
            // connection.
            _cbm.AutoPurge.Method = autoPurgeParam;
        }

        /// <summary>
        /// <see cref="UCControlIFBase{ConfigData,MethodData,StatusData}.ReadyForRun"/> メソッドを実行します。
        /// </summary>
        protected override void OnReadyForRun()
        {
            // 分析開始する際には、トレースデータのバッファを有効にする
            for (int n = 1; n <= _traceInfo.NumAuxTraces; ++n)
            {
                // Trace numbers are 1-based. Each is mapped through GetStatusLogIndex, which needs
                // _configData.Model to be one of the models that have a table.
                _cbm.SetupStatusLog(GetStatusLogIndex(n), true);
            }
        }

        /// <summary>
        /// デバイスへダイレクトコントロールのコマンドを送信します。
        /// </summary>
        /// <param name="xmlDirectInfo">ダイレクトコントロールに使用する XML データ。</param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
            // do nothing
        }

        /// <summary>
        /// デバイスへダイレクトリクエストのコマンドを送信し、レスポンス情報を返します。
        /// </summary>
        /// <param name="xmlRequest">ダイレクトリクエストに使用する XML データ。</param>
        /// <returns>ダイレクトリクエストのレスポンスデータ。</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // The reader settings prohibit DTD processing and set no resolver, so the request text
            // cannot bring in a DTD or external entities while it is parsed.
            XmlSerializer requestSerializer = ControlRequest.Serializer;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest), settings);

            if (!requestSerializer.CanDeserialize(reader))
            {
                // A request whose root element the ControlRequest serializer does not accept is
                // rejected with an ArgumentException before any handler runs.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // A second reader is created over the same string, because the first one has already
            // been advanced by CanDeserialize.
            ControlRequest request = requestSerializer.Deserialize(XmlReader.Create(new StringReader(xmlRequest), settings)) as ControlRequest;

            // Commands are matched against enum names as strings. GetProperty and SetProperty pass
            // the request data to the resource handler, and any other command string goes
            // unchanged to the action handler, which returns the response text.
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                return _actionRequestHandler.ExecuteAction(request.Command);
            }
        }
        #endregion
        #endregion
        #region 拡張インターフェース

        #region トレースデータ

        /// <summary>
        /// <see cref="DeviceIF{ConfigData,MethodData,StatusData,IfMessages}.NumAuxTraces"/> を取得します。
        /// </summary>
        protected override int NumAuxTraces
        {
            // Comes from TraceRunInfo, which is refreshed whenever the config or the method
            // changes.
            get { return _traceInfo.NumAuxTraces; }
        }

        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            // traceNumber is 1-based. The buffer index comes from GetStatusLogIndex, so on
            // SIL30ACMP trace 2 reads status-log buffer 11.
            _cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        #endregion

        #region モニタトレースデータ

        /// <summary>
        /// <see cref="DeviceIF{ConfigData,MethodData,StatusData,IfMessages}.NumMonitorTraces"/> を取得します。
        /// </summary>
        protected override int NumMonitorTraces
        {
            // The same count that SetupMonitorTrace uses when it switches monitor buffering on.
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// <see cref="DeviceIF{ConfigData,MethodData,StatusData,IfMessages}.GetMonitorTraceDataInfo"/> を取得します。
        /// </summary>
        /// <param name="traceNumber"></param>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // traceNumber is 1-based, so trace 1 reads element 0.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// <see cref="DeviceIF{ConfigData,MethodData,StatusData,IfMessages}.GetMonitorTraceData"/> メソッドを実行します。
        /// </summary>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            // The buffer index comes from GetMonitorTraceIndex, the same mapping that
            // SetupMonitorTrace used when it enabled buffering, so the data comes from the buffer
            // that was switched on.
            _cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// モニタデータを取得するモニタバッファのインデックスを返します。
        /// </summary>
        /// <param name="traceNumber">トレース番号。</param>
        /// <returns>モニタデータを取得するモニタバッファのインデックス。</returns>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            // Starts at -1, so any model not listed below yields -1. A trace number larger than
            // the chosen table throws IndexOutOfRangeException.
            int index = -1;
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30AC:
                    index = MONITORTABLE_AC[traceNumber - 1];
                    break;
                case EnumSamplerType.SIL30ACMP:
                    index = MONITORTABLE_30ACMP[traceNumber - 1];
                    break;
            }

            return index;
        }
        #endregion

        #region リソース メソッド

        /// <summary>
        /// 識別子を使用して、<see cref="IUCResources"/> を返します。
        /// </summary>
        /// <param name="identifier">リソースの識別子。</param>
        /// <returns></returns>
        protected override IUCResources GetResources(string identifier)
        {
            // Null or empty identifiers get no resources at all.
            if (string.IsNullOrEmpty(identifier)) return null;

            if (identifier == "NeedleStrokeSettings")
            {
                // Needle-stroke settings are offered only for SIL30ACMP; for other models this
                // identifier returns null. Solvent settings are returned for every model.
                if (_configData.Model == EnumSamplerType.SIL30ACMP)
                {
                    return _needleStrokeSettingsResources;
                }
                else
                {
                    return null;
                }
            }
            else if (identifier == "SolventSetting")
            {
                return _solventSettingResources;
            }
            else
            {
                // Every other identifier is resolved by the base class.
                return base.GetResources(identifier);
            }
        }

        /// <summary>
        /// Configuration設定項目のリソースを取得します。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        /// <summary>
        /// Parameter設定項目のリソースを取得します。
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// Status設定項目のリソースを取得します。
        /// </summary>
        protected override IUCResources StatusResources
        {
            get { return _statusResources; }
        }
        #endregion
        #endregion
        #region IUCControlAutosampler メンバ

        /// <summary>
        /// プリトリートの設定データをデバイスへ送信します。
        /// </summary>
        /// <param name="xmlPretreat">XML 形式のプリトリート設定。</param>
        public void DownloadPretreatSettings(string xmlPretreat)
        {
            // 未対応
        }

        /// <summary>
        /// 指定された注入情報でサンプル注入を開始します。
        /// </summary>
        /// <param name="injectInfo">設定に使用する <see cref="IUCInjectionInfo"/>。</param>
        public void PerformInjection(IUCInjectionInfo injectInfo)
        {
            // オートサンプラ無効の場合は、実行しない
            if (!_methodData.UseAutosampler)
            {
                // With the autosampler switched off in the current method, the injection request
                // is ignored and nothing is sent or thrown.
                return;
            }

            // 注入条件からバイアル、バイアル容量
            string vial = injectInfo.Injectors[0].Injection.InjectionVial;
            // Only the first injector is read. A volume given in the request takes precedence over
            // the method's InjectionVolume.
            double volume = 0;
            if (injectInfo.Injectors[0].Injection.VolumeSpecified)
            {
                volume = injectInfo.Injectors[0].Injection.InjectionVolume;
            }
            else
            {
                volume = _methodData.InjectionVolume;
            }

            // 注入ボリュームが0の場合は分析実行しない：応答のみ返す
            if (volume == 0)
            {
                // Zero volume sends a sample table with no vial, because CreateSilTbl turns volume
                // 0 into vial -1 whatever the vial text, and it clears the overlap table. The
                // sampler is answered without an injection.
                SilTbl silTbl = CreateSilTbl("-1", 0);
                _cbm.SetSilTbl(silTbl);
                _cbm.SetOvlTbl(null);
                return;
            }

            // ホストからのバイアル番号は、「トレイ番号：バイアル番号」
            int trayNo;
            int vialNo;
            // From here on, each failed check throws a LogAndAbortSequence exception, in the order
            // parse, rack, vial range, volume. Nothing is sent to the sampler until all four
            // checks pass.
            if (!ParseTrayVial(vial, out trayNo, out vialNo))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidVailNo,
                    true
                );
            }

            // ラック接続チェックOnかつトレイ番号が0でない場合に、ラック接続チェック
            if (!CheckRack(trayNo))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_RackMismatch,
                    true
                );
            }

            // バイアル番号が容量に対して適切かチェック
            if (!ValidateVial(trayNo, vialNo))
            {
                // ValidateVial compares the vial number with the capacity of the tray's rack; tray
                // 0, for example, allows vials 1 to 10.
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidVailNo,
                    true
                );
            }

            // ボリュームが正しいかチェック
            if (!ValidateVolume(volume))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidInjVol,
                    true
                );
            }

            // SIL2000T2にセット
            SilTbl tbl = CreateSilTbl(vial, volume);
            // The current sample table goes first, then the wait rack (set only for SIL30ACMP),
            // then the table for the next injection.
            _cbm.SetSilTbl(tbl);

            // ウエイトラックを設定する
            SetWaitRack(trayNo);

            // 次の注入の情報がある場合は、次注入用のSILデータをセットする。
            SilTbl nextTbl = null;
            // The next injection is checked with the string overload of ValidateVial and with its
            // own InjectionVolume. If either check fails, no exception is thrown and the overlap
            // table is cleared with null instead.
            if (injectInfo.Injectors[0].NextInjection != null)
            {
                string nextVial = injectInfo.Injectors[0].NextInjection.InjectionVial;
                double nextVolume = injectInfo.Injectors[0].NextInjection.InjectionVolume;

                if (ValidateVial(nextVial) && ValidateVolume(nextVolume))
                {
                    nextTbl = CreateSilTbl(nextVial, nextVolume);
                }
            }
            // Called on every injection that gets this far, so a previous next-injection table is
            // always either replaced or cleared.
            _cbm.SetOvlTbl(nextTbl);
        }

        /// <summary>
        /// 指定された注入情報でプリトリート・サンプル注入を開始します。
        /// </summary>
        /// <param name="injectInfo">設定に使用する <see cref="IUCInjectionInfo"/>。</param>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            // CreateSilTbl picks the pretreatment from the method's Pretreat_Mode, so both
            // injection entry points share one path.
            PerformInjection(injectInfo);
        }

        #endregion

        #region DLパーサー用　実装メンバ

        /// <summary>
        /// DLファイルからCBM側へ積算時間設定を書き込むために必要な処理
        /// 積算時間設定を有効にしていないと呼ばない
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // 分析メソッドの積算時間設定が有効の場合は、積算時間を変更させない
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // When the method's own stop time is enabled, neither the CBM stop time nor the
                // trace stop time is changed here.
                return;
            }

            // A SystemStopTime of zero, within LC_Constant.DoubleEpsilon, means no explicit stop
            // time was given, so one is derived from the time program instead. Example: a last
            // program step at 10 min gives 10 plus DEFAULT_SYSTEMSTOPTIME.
            if (LC_Constant.DoubleEpsilon > Math.Abs(SystemStopTime - 0.0))
            {
                // 積算時間が更新されない場合
                double updatingStopTimeMin = GetUpdatingStopTime();
                // 分析実行中の場合もしくはCBMスケジュールが存在する場合は，現在送っている積算時間を超えないようにする。
                if (UnitConverter.MIN2CMIN(updatingStopTimeMin) < _cbm.StopTime)
                {
                    // On this path the CBM stop time is only ever raised. A derived time shorter
                    // than the value already on the connection leaves _cbm.StopTime alone and
                    // updates only the trace info.
                    _traceInfo.StopTime = updatingStopTimeMin;
                }
                else
                {
                    // MIN2CMIN converts minutes into the unit the comparison above uses for
                    // _cbm.StopTime.
                    _cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTimeMin);
                    _traceInfo.StopTime = updatingStopTimeMin;
                }
            }
            else
            {
                // A non-zero system stop time goes to the trace info only; the CBM value is not
                // written in this branch.
                _traceInfo.StopTime = SystemStopTime;
            }
        }

        /// <summary>
        /// DLの値から分析時間を作成するのに使用する終了時間を取得します。
        /// </summary>
        /// <returns></returns>
        private double GetUpdatingStopTime()
        {
            // Uses the last entry of the time program, not the one with the largest time. A null
            // or empty program gives just the default.
            if (null != _methodData.TimeProgram && 0 != _methodData.TimeProgram.Count)
            {
                return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }

        #endregion

        #region ICbmModule メンバ


        /// <summary>
        /// CBMモジュールを追加する。
        /// </summary>
        /// <param name="cbm">CBM接続オブジェクト。</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // CBMにそのようなデバイスを追加する
            _cnfNo = cbm.ConnectModule(EnumComponentID.SAMPLER, 0, new string[] { _configData.UnitID });
            // ConnectModule registers a sampler under this config's UnitID and returns the module
            // number that StInf and SetProgram use later. A negative number aborts the sequence.
            // _configData must already be set, because UnitID is read from it.
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig,
                    true
                );
            }

            // Handlers are detached from any previous connection first, so a repeated SetCbm never
            // leaves events wired to the old connection or doubled on the new one.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
                _cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);
            }

            _cbm = cbm;
            _cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);
            _cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(UpdateStatusData);

            // With the connection stored, the environment flag, the system-check counters and the
            // monitor buffering can be sent; each of these reads _configData.
            SetEnvPar();
            SetSystemCheckParameters();

            SetupMonitorTrace();
        }

        /// <summary>
        /// システムコネクションを使用している場合に true を返します。
        /// </summary>
        public bool IsSyscon { get { return false; } }

        /// <summary>
        /// CBMアドレスを取得します。
        /// </summary>
        public string Address
        {
            get
            {
                // Returns null when the config or its connection info is missing; SubAddress and
                // ConnectionType below follow the same rule.
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address;
                }
                return null;
            }
        }

        /// <summary>
        /// CBMサブアドレスを取得します。
        /// </summary>
        public string SubAddress
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }

        /// <summary>
        /// CBM接続タイプを取得します。
        /// </summary>
        public string ConnectionType
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

        /// <summary>
        /// デモモードで動作しているかどうかを取得します。
        /// </summary>
        public bool DemoMode
        {
            get
            {
                // No config yet means not in demo mode.
                if (_configData == null)
                {
                    return false;
                }
                return _configData.DemoMode;
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// CBMに格納されているコンポーネント名と、本モジュールが使用しているコンポーネン
        /// トをチェックする
        /// </summary>
        private void CheckSamplerType()
        {
            // StInf reads the unit description for the module number from SetCbm. A null result is
            // reported as "<None>" next to the configured model name.
            LcnfSt stInf = _cbm.StInf(_cnfNo);
            if (stInf == null)
            {
                string msg = string.Format("{0} -> <None>", _configData.ModelName);
                string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    reason,
                    true
                );
            }

            // The unit's ID is mapped to a sampler type, which must equal the configured model; on
            // a mismatch both the configured and the reported names appear in the message.
            EnumSamplerType model = LCID.GetSamplerType(stInf.StID);
            if (model != _configData.Model)
            {
                string msg = string.Format("{0} -> {1}", _configData.ModelName, stInf.StName);
                string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    reason,
                    true
                );
            }

            // パラメトリック項目のチェック
            switch (model)
            {
                // The model-specific checks compare volumes after casting them to int, so
                // fractions are ignored: 50.0 configured against 50.9 reported both become 50 and
                // pass.
                case EnumSamplerType.SIL20A:
                    if (GetInjectionType(stInf) != _configData.InjectionType)
                    {
                        string msg = MessageString.SIL_DifferentInjectionType;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }

                    if ((int)_cbm.AuxConfig.MaximumInjectionVolume != (int)_configData.MaximumInjectionVolume)
                    {
                        string msg = MessageString.SIL_DifferentMaxInjVol;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }
                    break;
                // For SIL30ACMP the rack order is checked as well. It selects the tray-to-rack
                // mapping that GetRackCode, GetPlateType, SetWaitRack and the other SIL30ACMP
                // helpers use.
                case EnumSamplerType.SIL30ACMP:
                    if ((int)_cbm.AuxConfig.NeedleLoopVolume != (int)_configData.NeedleLoopVolume)
                    {
                        string msg = MessageString.SIL_DifferentNeedleLoopVol;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }

                    if ((int)_cbm.AuxConfig.ValveLoopVolume != (int)_configData.ValveLoopVolume)
                    {
                        string msg = MessageString.SIL_DifferentValveLoopVol;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }

                    if (_cbm.AuxConfig.RackOrder != _configData.RackOrder)
                    {
                        string msg = MessageString.SIL_DifferentRackOrder;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }
                    break;

                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20AC:
                    if ((int)_cbm.AuxConfig.MaximumInjectionVolume != (int)_configData.MaximumInjectionVolume)
                    {
                        string msg = MessageString.SIL_DifferentMaxInjVol;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }
                    break;

                // Any other type is reported as unsupported, so a new sampler model cannot
                // initialise until it is added to this switch.
                default:
                    {
                        string msg = MessageString.UnsupportedUnit;
                        string reason = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, msg);
                        throw ExceptionHelper.CreateUCControlException(
                            UCControlException.UCActions.LogAndAbortSequence,
                            reason,
                            true
                        );
                    }
            }
        }

        /// <summary>
        /// SIL機器の設定値を取得する
        /// </summary>
        private ConfigData.EnumInjectionType GetInjectionType(LcnfSt stInf)
        {
            // Loop injection is indicated by the ATTR_SIL_LOOPINJECTION attribute; when it is
            // absent, direct injection is assumed.
            if (stInf.CheckAttr(CbmAttr.ATTR_SIL_LOOPINJECTION, true))
            {
                return ConfigData.EnumInjectionType.Loop;
            }
            else
            {
                return ConfigData.EnumInjectionType.Direct;
            }
        }

        /// <summary>
        /// SIL機器からメソッドデータをアップロードする
        /// </summary>
        private void UploadMethodData()
        {
            // Reads the enable flag and the LTBL parameter block from the connection. This uses
            // the LTBL overload of SetSilPar, not the list overload.
            _methodData.UseAutosampler = _cbm.UseSIL;
            SetSilPar(_methodData, _cbm.SilPar);
        }

        /// <summary>
        /// CBM通信エラーが発生した場合に OfflineDevice を発生
        /// </summary>
        /// <param name="code">エラーコード。</param>
        private void OnCbmCommError(int code)
        {
            // Every communication error, whatever its code, takes the device offline.
            OfflineDevice();
        }

        /// <summary>
        /// SIL ステータスデータ取得
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor data that arrives before the device is initialised is ignored, so no state
            // or status is set from it.
            if (!DeviceInitialized)
            {
                return;
            }

            // After initialisation, any monitor data received counts as the device being online
            // and ready.
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = EDeviceReadyStates.eReady;

            // The sampler state byte and three status words are read once into locals, and all the
            // bit tests below use these copies.
            byte silSt = _cbm.Mon.GetUI1(IDX_MON_SILST);
            uint status1 = _cbm.Mon.STATUS1;
            uint status2 = _cbm.Mon.STATUS2;
            uint status3 = _cbm.Mon.STATUS3;

            //DeviceErrorState
            // FPGAエラーでDeviceErrorを設定
            if ((status1 & STATUS1.ExpFpgaErr) != 0)
            {
                // In this method, only the FPGA error bit of STATUS1 sets the error state; when
                // that bit is clear, the error state is cleared.
                DeviceErrorState = EDeviceErrorStates.eError;
            }
            else
            {
                DeviceErrorState = EDeviceErrorStates.eNoError;
            }

            // 実行中の状態 (前の状態を保持しておく)
            EDeviceRunStates oldRunState = _systemRunState;

            // DeviceRunState
            // 分析実行中だったらReadyForRun, それ以外はStandby
            if ((status1 & STATUS1.MeasPrg) != 0)
            {
                // _systemRunState tracks only run versus idle, from the MeasPrg bit. It is
                // separate from the finer DeviceRunState below and is compared with its previous
                // value to detect entry into a run.
                _systemRunState = EDeviceRunStates.eRRun;
            }
            else
            {
                _systemRunState = EDeviceRunStates.eRIdle;
            }

            if ((silSt & (SILST.INJECTION | SILST.PRETREATMENT)) != 0 && (status2 & STATUS2.MemLock) == 0)
            {
                // Priority order: injecting or pretreating (when memory is not locked), then
                // waiting to switch the valve for injection (also unlocked), then washing, then
                // run or idle from MeasPrg. Example: washing while MeasPrg is set reports postrun,
                // not run.
                DeviceRunState = EDeviceRunStates.eRInjecting;
            }
            else if ((status3 & STATUS3.WAIT_SWITCH_V_INJ) != 0 && (status2 & STATUS2.MemLock) == 0)
            {
                DeviceRunState = EDeviceRunStates.eRPrerun;
            }
            else if ((status3 & STATUS3.WASHING) != 0)
            {
                DeviceRunState = EDeviceRunStates.eRPostrun;
            }
            else
            {
                // 分析実行中だったらReadyForRun, それ以外はStandby
                if ((status1 & STATUS1.MeasPrg) != 0)
                {
                    DeviceRunState = EDeviceRunStates.eRRun;
                }
                else
                {
                    DeviceRunState = EDeviceRunStates.eRIdle;
                }
            }

            // ReadyForRun 状態に遷移したとき
            if (_systemRunState != oldRunState && _systemRunState == EDeviceRunStates.eRRun)
            {
                // Fires only on the change into running. OnOfflineDevice resets _systemRunState to
                // eUnknown, so the first run after reconnecting fires as well.
                OnEnterRunState();
            }

            // Status values are refreshed after the run-state handling. The three volume fields
            // come from the config, not from the device.
            _statusParams.UpdateValues(_statusData, _cbm);
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
            _statusData.MaximumInjectionVolume = _configData.MaximumInjectionVolume;
            _statusData.ValveLoopVolume = _configData.ValveLoopVolume;
            _statusData.NeedleLoopVolume = _configData.NeedleLoopVolume;

            // 分析中でなければ注入条件を初期化する
            if (!DeviceInitializedForRun)
            {
                // Outside a run, the vial shown is cleared to empty and the volume to -1.
                _statusData.Vial = string.Empty;
                _statusData.Volume = -1.0;
            }
        }

        /// <summary>
        /// ステータスログを取得するのに使用するインデックスを返します。
        /// </summary>
        /// <param name="traceNumber">トレース番号。</param>
        /// <returns>ステータスログを取得するのに使用するインデックス。</returns>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Uses the same model grouping as GetMonitorTraceIndex: -1 for models without a table,
            // and a throw for trace numbers past the end of the table.
            int index = -1;
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30AC:
                    index = STLOGTABLE_AC[traceNumber - 1];
                    break;
                case EnumSamplerType.SIL30ACMP:
                    index = STLOGTABLE_30ACMP[traceNumber - 1];
                    break;
            }

            return index;
        }

        /// <summary>
        /// システムチェック用パラメータをCBMにセットする
        /// </summary>
        private void SetSystemCheckParameters()
        {
            //System Checkのパラメータを送信
            switch (_configData.Model)
            {

                // Which counters are sent depends on the model. SIL30ACMP and SIL20A send all six;
                // the two XR models leave out both stator counts; SIL20AC and SIL30AC leave out
                // the low-pressure stator count. Any other model sends nothing.
                case EnumSamplerType.SIL30ACMP:
                case EnumSamplerType.SIL20A:
                    _cbm.ChkPar.SILNINJ = (uint)_configData.SystemCheck_Injections;
                    _cbm.ChkPar.SILNVLR = (uint)_configData.SystemCheck_HighPressureValveRotations;
                    _cbm.ChkPar.SILNVLRST = (uint)(_configData.SystemCheck_HighPressureValveStatorUsed);
                    _cbm.ChkPar.SILNLPV = (uint)_configData.SystemCheck_LowPressureValveRotations;
                    _cbm.ChkPar.SILNLPVST = (uint)(_configData.SystemCheck_LowPressureValveStatorUsed);
                    _cbm.ChkPar.SILNRNS = (uint)_configData.SystemCheck_RinsePumpOperatingTime;

                    break;
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                    _cbm.ChkPar.SILNINJ = (uint)_configData.SystemCheck_Injections;
                    _cbm.ChkPar.SILNVLR = (uint)_configData.SystemCheck_HighPressureValveRotations;
                    _cbm.ChkPar.SILNLPV = (uint)_configData.SystemCheck_LowPressureValveRotations;
                    _cbm.ChkPar.SILNRNS = (uint)_configData.SystemCheck_RinsePumpOperatingTime;
                    break;

                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL30AC:
                    _cbm.ChkPar.SILNINJ = (uint)_configData.SystemCheck_Injections;
                    _cbm.ChkPar.SILNVLR = (uint)_configData.SystemCheck_HighPressureValveRotations;
                    _cbm.ChkPar.SILNVLRST = (uint)(_configData.SystemCheck_HighPressureValveStatorUsed);
                    _cbm.ChkPar.SILNLPV = (uint)_configData.SystemCheck_LowPressureValveRotations;
                    _cbm.ChkPar.SILNRNS = (uint)_configData.SystemCheck_RinsePumpOperatingTime;
                    break;
            }
        }

        /// <summary>
        /// CBMに送出するSILPARリストを作成する
        /// </summary>
        /// <param name="data">CBMに反映する <see cref="MethodData"/>。</param>
        /// <returns><see cref="SilPar"/> の <see cref="List{T}"/> 形式のリスト。</returns>
        private List<SilPar> CreateSilPar(MethodData data)
        {
            // The list is built in a fixed order: rinse settings, control-vial needle stroke, air
            // gap, model-specific cooler and needle-stroke codes, loop-injection codes, purge
            // times, then overlap codes. The air gap goes in tenths (2.5 becomes 25) or as 0 when
            // disabled. SetSilPar(List) relies on OvlOffOn coming before OvlTimeOrg.
            List<SilPar> parList = new List<SilPar>();

            //Rinseの設定
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL30ACMP:
                    //送液のアイコン画像が編集するたびに1秒後まで表示が反映されなかった為、どの方式にしてもCBMにパラメータを送信するようにした
                    parList.Add(new SilPar((short)CFP.RSTYPE_Sel, (ushort)data.RinseType));
                    switch (data.RinseType)
                    {
                        case 0:
                            CreateSilPar_Rinse0(data, ref parList);
                            break;
                        case 1:
                            CreateSilPar_Rinse1(data, ref parList);
                            break;
                        case 2:
                            CreateSilPar_Rinse2(data, ref parList);
                            break;
                        case 3:
                            break;
                    }
                    break;

                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL30AC:
                    // The other four models have no rinse-type code and always send the Rinse1
                    // parameter set.
                    CreateSilPar_Rinse1(data, ref parList);
                    break;
            }

            //ControlVialの時のニードルストロークを常に送信するようにした
            parList.Add(new SilPar((short)CFP.NdlStkCtrlVial, (ushort)data.ControlVialNeedleStroke));

            // エアギャップ
            parList.Add(new SilPar((short)CFP.EnableAirGap, data.UseAirGapVolume ? (ushort)(data.AirGapVolume * 10) : (ushort)0));

            // SIL20AC is the one model routed to CreateSilPar_30ACMP; each other listed model goes
            // to CreateSilPar_30AC, and an unlisted model adds nothing here.
            switch (_configData.Model)
            {
                // 30ACのパラメータコードを作る
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30ACMP:
                    CreateSilPar_30AC(data, ref parList);
                    break;
                case EnumSamplerType.SIL20AC:
                    CreateSilPar_30ACMP(data, ref parList);
                    break;
                default:
                    break;
            }

            // ループ注入を使用した時のパラメータを作る
            if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                // インジェクション タイプ
                parList.Add(new SilPar((short)CFP.IJ_TYPE, (ushort)data.LoopInjectionType));
                // 余剰サンプリング量
                parList.Add(new SilPar((short)CFP.ExDat, (ushort)data.ExcessVolume));

                // 完全充填方式の時のみ、完全充填倍量を送る
                if (data.LoopInjectionType == 1)
                {
                    // The fill factor is sent only for full-fill loop injection (type 1), times
                    // ten and truncated, so 1.5 becomes 15.
                    parList.Add(new SilPar((short)CFP.ExCnt, (ushort)(data.LoopFillFactor * 10.0f)));
                }
            }

            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL30ACMP:
                    // Rinse type 2 sends separate purge times for both rinse pumps and for valve
                    // cleaning, and reuses PurgeTimeR0 for needle cleaning. Other types send the
                    // rinse-pump time and the measuring-line time, the latter under two codes.
                    // Values are times ten, truncated: 0.25 becomes 2. Because SetSilPar decodes
                    // both codes, the echoed _methodData receives the shared value in both fields.
                    if (data.RinseType == 2)
                    {
                        // 洗浄パラメータ
                        parList.Add(new SilPar((short)CFP.PRG_T_RPump1, (ushort)(data.PurgeTimeR0 * 10.0f)));
                        parList.Add(new SilPar((short)CFP.PRG_T_RPump2, (ushort)(data.PurgeTimeR1 * 10.0f)));
                        parList.Add(new SilPar((short)CFP.PRG_T_ValveClean, (ushort)(data.PurgeTimeR2 * 10.0f)));
                        parList.Add(new SilPar((short)CFP.PRG_T_NdClean, (ushort)(data.PurgeTimeR0 * 10.0f)));
                    }
                    else
                    {
                        // 洗浄パラメータ
                        parList.Add(new SilPar((short)CFP.PRG_T_RinsePump, (ushort)(data.PurgeTimeRP * 10.0f)));
                        parList.Add(new SilPar((short)CFP.PRG_T_NdClean, (ushort)(data.PurgeTimeML * 10.0f)));
                        parList.Add(new SilPar((short)CFP.PRG_T_RPump1, (ushort)(data.PurgeTimeML * 10.0f)));
                    }
                    break;

                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL30AC:
                    // The remaining four models have a single cleaning-time code.
                    parList.Add(new SilPar((short)CFP.PRG_T_CLEAN, (ushort)(data.PurgeTime * 10.0f)));
                    break;
            }

            // プリトリートのオーバーラップパラメータ
            switch (data.PretreatmentOverlapMode)
            {
                // Automatic mode sends overlap on with time 0, and SetSilPar reads a zero time
                // back as Automatic. Both enabled modes send 65532 as the block number.
                case MethodData.EnumPretreatmentOverlapMode.Automatic:
                    parList.Add(new SilPar((short)CFP.OvlOffOn, (ushort)(0x0001)));
                    parList.Add(new SilPar((short)CFP.OvlTimeOrg, (uint)0));
                    parList.Add(new SilPar((short)CFP.OvlBlkNumber, (ushort)65532));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Manual:
                    parList.Add(new SilPar((short)CFP.OvlOffOn, (ushort)(0x0001)));
                    // The manual time is sent in hundredths as a uint, so 1.25 becomes 125. A
                    // manual time of 0 would be read back as Automatic.
                    parList.Add(new SilPar((short)CFP.OvlTimeOrg, (uint)(data.PretreatmentOverlapTime * 100.0f)));
                    parList.Add(new SilPar((short)CFP.OvlBlkNumber, (ushort)65532));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Off:
                    // Off sends only the switch, with no time or block code.
                    parList.Add(new SilPar((short)CFP.OvlOffOn, (ushort)(0x0000)));
                    break;
            }

            return parList;
        }

        /// <summary>
        /// 30ACのSILPARリストを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_30AC(MethodData data, ref List<SilPar> parList)
        {
            // クーラー未使用時は 65535 を送る
            parList.Add(new SilPar((short)CFP.CoolerTemp, data.CoolerTemperature_IsUsed ? (ushort)(data.CoolerTemperature) : (ushort)(65535)));

            // ラックチェンジャー付きかどうか
            if (_configData.UseRackChanger && _statusData.RackCode == 72)
            {
                // Changer needle strokes are sent only when the config uses a changer and the rack
                // code is 72, which is 0x48, the changer code that GetRackType also uses.
                // Otherwise the stroke for the single current rack is looked up.
                CreateSilPar_RC(data, ref parList);
            }
            else
            {
                // ニードルストロークテーブルからラックに対応するニードルストロークを取り出す
                int val = GetRackNeedleStroke(_statusData.RackCode, data.NeedleStrokeTable);
                // A rack with no entry in the table (-1) sends no NdlStkNorm code at all.
                if (val >= 0)
                {
                    parList.Add(new SilPar((short)CFP.NdlStkNorm, (ushort)val));
                }
            }
        }

        /// <summary>
        /// ラックチェンジャー付きの場合のSILPARの作り方
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_RC(MethodData data, ref List<SilPar> parList)
        {
            // ニードルストロークテーブルからチェンジャーラックに対応するニードルストロークを取り出す
            int val = GetStackNeedleStroke(_statusData.StackA_Code, data.StackA_NeedleStrokeTable);
            // Each of the four stacks is looked up by its own status code in its own table; a
            // stack with no match sends nothing for that stack.
            if (val >= 0)
            {
                parList.Add(new SilPar((short)CFP.NdlStkStackA, (ushort)val));
            }

            val = GetStackNeedleStroke(_statusData.StackB_Code, data.StackB_NeedleStrokeTable);
            if (val >= 0)
            {
                parList.Add(new SilPar((short)CFP.NdlStkStackB, (ushort)val));
            }

            val = GetStackNeedleStroke(_statusData.StackC_Code, data.StackC_NeedleStrokeTable);
            if (val >= 0)
            {
                parList.Add(new SilPar((short)CFP.NdlStkStackC, (ushort)val));
            }

            val = GetStackNeedleStroke(_statusData.StackD_Code, data.StackD_NeedleStrokeTable);
            if (val >= 0)
            {
                parList.Add(new SilPar((short)CFP.NdlStkStackD, (ushort)val));
            }
        }

        /// <summary>
        /// 30AC_MPのSILPAR作成用関数
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_30ACMP(MethodData data, ref List<SilPar> parList)
        {
            // This variant sends the cooler temperature without the 65535 "unused" marker, plus
            // one 0 or 1 temperature-control flag for each rack position.
            parList.Add(new SilPar((short)CFP.CoolerTemp, (ushort)(data.CoolerTemperature)));
            parList.Add(new SilPar((short)CFP.RL_USETEMP, (ushort)(data.RackL_UseTemperatureControl ? 1 : 0)));     // 使用チェック bool
            parList.Add(new SilPar((short)CFP.RM_USETEMP, (ushort)(data.RackM_UseTemperatureControl ? 1 : 0)));    // 使用チェック bool
            parList.Add(new SilPar((short)CFP.RR_USETEMP, (ushort)(data.RackR_UseTemperatureControl ? 1 : 0)));     // 使用チェック bool
        }

        /// <summary>
        /// Rinse0を使用した場合の、SILPARを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_Rinse0(MethodData data, ref List<SilPar> parList)
        {
            // Rinse0, Rinse1 and Rinse2 share these first four codes, and each later variant adds
            // more. SamplingSpeed and SampleDischargeSpeed are sent times ten and truncated (1.5
            // becomes 15), while RinsingSpeed and the volumes are sent as they are.
            parList.Add(new SilPar((short)CFP.SAMPLESPEED, (ushort)(data.SamplingSpeed * 10.0f)));
            parList.Add(new SilPar((short)CFP.RINSEPORTSPEED, (ushort)(data.RinsingSpeed)));
            parList.Add(new SilPar((short)CFP.RINSEPORTVOL, (ushort)(data.RinsingPortPurgeVolume)));
            parList.Add(new SilPar((short)CFP.ML_PURGE_VOL, (ushort)(data.MeasuringLinePurgeVolume)));

            switch (_configData.InjectionType)
            {
                case ConfigData.EnumInjectionType.Loop:
                    parList.Add(new SilPar((short)CFP.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
                    break;
                case ConfigData.EnumInjectionType.Direct:
                    // コードが無いので送る必要無し
                    break;
            }
        }

        /// <summary>
        /// Rinse1を使用した場合の、SILPARを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_Rinse1(MethodData data, ref List<SilPar> parList)
        {
            // Same first four codes as Rinse0.
            parList.Add(new SilPar((short)CFP.SAMPLESPEED, (ushort)(data.SamplingSpeed * 10.0f)));
            parList.Add(new SilPar((short)CFP.RINSEPORTSPEED, (ushort)(data.RinsingSpeed)));
            parList.Add(new SilPar((short)CFP.RINSEPORTVOL, (ushort)(data.RinsingPortPurgeVolume)));
            parList.Add(new SilPar((short)CFP.ML_PURGE_VOL, (ushort)(data.MeasuringLinePurgeVolume)));

            // Rinse1 adds the four external-rinse codes; like the other variants, it adds the
            // discharge speed only for loop injection.
            parList.Add(new SilPar((short)CFP.EXT_RINSE_MODE, (ushort)(data.ExternalRinse_RinseMode)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_DIP, (ushort)(data.ExternalRinse_DipTime)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_METHOD, (ushort)(data.ExternalRinse_RinsePumpMethod)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_TIME, (ushort)(data.ExternalRinse_RinseTime)));

            switch (_configData.InjectionType)
            {
                case ConfigData.EnumInjectionType.Loop:
                    parList.Add(new SilPar((short)CFP.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
                    break;
                case ConfigData.EnumInjectionType.Direct:
                    // コードが無いので送る必要無し
                    break;
            }
        }

        /// <summary>
        /// Rinse2を使用した場合の、SILPARを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <param name="parList">パラメータコードとデータのリスト。</param>
        private void CreateSilPar_Rinse2(MethodData data, ref List<SilPar> parList)
        {
            // Rinse2 starts with the same eight codes as Rinse1.
            parList.Add(new SilPar((short)CFP.SAMPLESPEED, (ushort)(data.SamplingSpeed * 10.0f)));
            parList.Add(new SilPar((short)CFP.RINSEPORTSPEED, (ushort)(data.RinsingSpeed)));
            parList.Add(new SilPar((short)CFP.RINSEPORTVOL, (ushort)(data.RinsingPortPurgeVolume)));
            parList.Add(new SilPar((short)CFP.ML_PURGE_VOL, (ushort)(data.MeasuringLinePurgeVolume)));

            parList.Add(new SilPar((short)CFP.EXT_RINSE_MODE, (ushort)(data.ExternalRinse_RinseMode)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_DIP, (ushort)(data.ExternalRinse_DipTime)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_METHOD, (ushort)(data.ExternalRinse_RinsePumpMethod)));
            parList.Add(new SilPar((short)CFP.EXT_RINSE_TIME, (ushort)(data.ExternalRinse_RinseTime)));

            // Rinse2 adds the internal-rinse codes: start and equilibration times go as Single,
            // and the flags as 0 or 1.
            parList.Add(new SilPar((short)CFP.IRINSE_RNSPOT_SOL, (ushort)(data.InternalRinse_RinsingPortSolution)));
            parList.Add(new SilPar((short)CFP.IRINSE_START_MODE, (ushort)(data.InternalRinse_SpecifyRinsingStartTime ? 1 : 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_START_TIME, (Single)(data.InternalRinse_RinsingStartTime)));
            // The rinsing sequence is packed as four ASCII bytes. Characters '0' to '2' are kept
            // and any other character becomes a space; a null sequence, or one that is not exactly
            // four characters long, gives four spaces. Example: "01x2" becomes '0', '1', ' ', '2'.
            byte[] conversionBuff = new byte[] { (byte)' ', (byte)' ', (byte)' ', (byte)' ' };
            if (!String.IsNullOrEmpty(data.InternalRinse_RinsingSequence) && data.InternalRinse_RinsingSequence.Length == 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    byte f = (byte)data.InternalRinse_RinsingSequence[i];
                    if ((byte)'0' <= f && f <= (byte)'2')
                    {
                        conversionBuff[i] = f;
                    }
                }
            }

            // BitConverter.ToUInt32 reads the four bytes in the machine's byte order, so on a
            // little-endian host the first character ends up in the lowest byte.
            parList.Add(new SilPar((short)CFP.IRINSE_SEQUENCE, BitConverter.ToUInt32(conversionBuff, 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_SOL_VOL, (ushort)(data.InternalRinse_RinseVolume)));
            parList.Add(new SilPar((short)CFP.IRINSE_SOL_RINSER0, (ushort)(data.InternalRinse_InjectionPortRinsingR0 ? 1 : 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_SOL_RINSER1, (ushort)(data.InternalRinse_InjectionPortRinsingR1 ? 1 : 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_SOL_RINSER2, (ushort)(data.InternalRinse_InjectionPortRinsingR2 ? 1 : 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_INJ_MODE, (ushort)(data.InternalRinse_DoSampleEquilibration ? 1 : 0)));
            parList.Add(new SilPar((short)CFP.IRINSE_INJ_TIME, (Single)(data.InternalRinse_EquilibrationStartTime)));
            parList.Add(new SilPar((short)CFP.IRINSE_INJ_HOLD, (Single)(data.InternalRinse_EquilibrationHoldTime)));
            switch (_configData.InjectionType)
            {
                case ConfigData.EnumInjectionType.Loop:
                    parList.Add(new SilPar((short)CFP.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
                    break;
                case ConfigData.EnumInjectionType.Direct:
                    // コードが無いので送る必要無し
                    break;
            }
        }

        /// <summary>
        /// CBMの要素を反映させる
        /// </summary>
        /// <param name="dst">データ反映先の <see cref="MethodData"/>。</param>
        /// <param name="parList">反映させる <see cref="SilPar"/> データ。</param>
        private void SetSilPar(MethodData dst, List<SilPar> parList)
        {
            // Decodes each code back into its MethodData field, reversing the scaling used in
            // CreateSilPar: divide by 10, or by 100 for the overlap time. Unknown codes are
            // skipped, and fields whose code is not in the list are left unchanged.
            foreach (SilPar par in parList)
            {
                switch (par.Code)
                {
                    case (short)CFP.RSTYPE_Sel:
                        dst.RinseType = par.GetUI2();
                        break;

                    case (short)CFP.SAMPLESPEED:
                        dst.SamplingSpeed = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.RINSEPORTSPEED:
                        dst.RinsingSpeed = par.GetUI2();
                        break;
                    case (short)CFP.RINSEPORTVOL:
                        dst.RinsingPortPurgeVolume = par.GetUI2();
                        break;
                    case (short)CFP.ML_PURGE_VOL:
                        dst.MeasuringLinePurgeVolume = par.GetUI2();
                        break;
                    case (short)CFP.DISPSPD:
                        dst.SampleDischargeSpeed = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.EXT_RINSE_MODE:
                        dst.ExternalRinse_RinseMode = par.GetUI2();
                        break;
                    case (short)CFP.EXT_RINSE_DIP:
                        dst.ExternalRinse_DipTime = par.GetUI2();
                        break;
                    case (short)CFP.EXT_RINSE_METHOD:
                        dst.ExternalRinse_RinsePumpMethod = par.GetUI2();
                        break;
                    case (short)CFP.EXT_RINSE_TIME:
                        dst.ExternalRinse_RinseTime = par.GetUI2();
                        break;
                    case (short)CFP.IRINSE_RNSPOT_SOL:
                        dst.InternalRinse_RinsingPortSolution = par.GetUI2();
                        break;
                    case (short)CFP.IRINSE_START_MODE:
                        dst.InternalRinse_SpecifyRinsingStartTime = (par.GetUI2() == 1);
                        break;
                    case (short)CFP.IRINSE_START_TIME:
                        dst.InternalRinse_RinsingStartTime = par.GetR4();
                        break;
                    case (short)CFP.IRINSE_SOL_VOL:
                        dst.InternalRinse_RinseVolume = par.GetUI2();
                        break;
                    case (short)CFP.IRINSE_SOL_RINSER0:
                        dst.InternalRinse_InjectionPortRinsingR0 = (par.GetUI2() == 1);
                        break;
                    case (short)CFP.IRINSE_SOL_RINSER1:
                        dst.InternalRinse_InjectionPortRinsingR1 = (par.GetUI2() == 1);
                        break;
                    case (short)CFP.IRINSE_SOL_RINSER2:
                        dst.InternalRinse_InjectionPortRinsingR2 = (par.GetUI2() == 1);
                        break;
                    case (short)CFP.IRINSE_INJ_MODE:
                        dst.InternalRinse_DoSampleEquilibration = (par.GetUI2() == 1);
                        break;
                    case (short)CFP.IRINSE_INJ_TIME:
                        dst.InternalRinse_EquilibrationStartTime = par.GetR4();
                        break;
                    case (short)CFP.IRINSE_INJ_HOLD:
                        dst.InternalRinse_EquilibrationHoldTime = par.GetR4();
                        break;
                    case (short)CFP.NdlStkCtrlVial:
                        dst.ControlVialNeedleStroke = par.GetUI2();
                        break;
                    case (short)CFP.EnableAirGap:
                        // Sil2000t2ソフトから0で送られたときは無効という解釈
                        ushort airGap = par.GetUI2();
                        // Zero clears UseAirGapVolume but leaves AirGapVolume as it was; 25 gives
                        // enabled with 2.5.
                        if (airGap == 0)
                        {
                            dst.UseAirGapVolume = false;
                        }
                        else
                        {
                            dst.UseAirGapVolume = true;
                            dst.AirGapVolume = airGap / 10.0;
                        }
                        break;
                    case (short)CFP.CoolerTemp:
                        // クーラー有効チェックを入れるため
                        ushort coolerTemp = par.GetUI2();
                        // 65535 is the "cooler not used" marker that CreateSilPar_30AC writes; in
                        // that case the stored temperature is left unchanged.
                        if (coolerTemp == 65535)
                        {
                            dst.CoolerTemperature_IsUsed = false;
                        }
                        else
                        {
                            dst.CoolerTemperature_IsUsed = true;
                            dst.CoolerTemperature = coolerTemp;
                        }
                        break;
                    case (short)CFP.RL_USETEMP:
                        dst.RackL_UseTemperatureControl = par.GetUI2() == 1;
                        break;
                    case (short)CFP.RM_USETEMP:
                        dst.RackM_UseTemperatureControl = par.GetUI2() == 1;
                        break;
                    case (short)CFP.RR_USETEMP:
                        dst.RackR_UseTemperatureControl = par.GetUI2() == 1;
                        break;
                    case (short)CFP.IJ_TYPE:
                        dst.LoopInjectionType = par.GetUI2();
                        break;
                    case (short)CFP.ExDat:
                        dst.ExcessVolume = par.GetUI2();
                        break;
                    case (short)CFP.ExCnt:
                        dst.LoopFillFactor = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_RinsePump:
                        dst.PurgeTimeRP = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_NdClean:
                        dst.PurgeTimeML = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_RPump1:
                        dst.PurgeTimeR0 = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_RPump2:
                        dst.PurgeTimeR1 = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_ValveClean:
                        dst.PurgeTimeR2 = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.PRG_T_CLEAN:
                        dst.PurgeTime = par.GetUI2() / 10.0;
                        break;
                    case (short)CFP.OvlOffOn:
                        // OvlOffOn chooses only between Automatic and Off. A non-zero OvlTimeOrg
                        // later in the list then upgrades Automatic to Manual, so the time must
                        // follow the switch, as CreateSilPar orders it. Example: switch 1, then
                        // time 125, gives Manual with 1.25.
                        if (par.GetUI2() == 1)
                        {
                            dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Automatic;
                        }
                        else
                        {
                            dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Off;
                        }
                        break;
                    case (short)CFP.OvlTimeOrg:
                        uint time = par.GetUI4();
                        if (time != 0)
                        {
                            dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Manual;
                            dst.PretreatmentOverlapTime = time / 100.0;
                        }
                        break;
                    default:
                        // 不明なパラメータ
                        break;
                }
            }
        }

        /// <summary>
        /// CBMから読み出したSILLTBLの内容をメソッドに反映させる。
        /// </summary>
        /// <param name="dst">データの反映先。</param>
        /// <param name="silPar"><see cref="LTBL"/> から取得した反映させるデータ。</param>
        private void SetSilPar(MethodData dst, LTBL silPar)
        {
            // Reads the device's parameter block straight into the method, decoding like the list
            // overload: tenths for the speeds, air gap, fill factor and purge times, and
            // hundredths for the overlap time.
            dst.RinseType = silPar.Par2.RNSTYPE;
            dst.SamplingSpeed = silPar.Par1.SMPSPD / 10.0;
            dst.RinsingSpeed = silPar.Par1.RNSSPD;
            dst.RinsingPortPurgeVolume = silPar.Par1.RNSVOL;
            dst.MeasuringLinePurgeVolume = silPar.Par2.MLPUGV;
            dst.SampleDischargeSpeed = silPar.Par2.DISPSPD / 10.0;
            dst.ExternalRinse_RinseMode = silPar.Par1.RINSEMODE;
            dst.ExternalRinse_DipTime = silPar.Par1.DIPTIME;
            dst.ExternalRinse_RinsePumpMethod = silPar.Par2.PUMPSW;
            dst.ExternalRinse_RinseTime = silPar.Par2.PUMPTM;
            dst.InternalRinse_RinsingPortSolution = silPar.Par2.RNSDSOL;
            dst.InternalRinse_SpecifyRinsingStartTime = (silPar.Par2.IRTMMOD == 1);
            dst.InternalRinse_RinsingStartTime = silPar.Par2.IRTM;
            dst.InternalRinse_RinseVolume = silPar.Par2.SOLVOL;
            dst.InternalRinse_InjectionPortRinsingR0 = (silPar.Par2.IJPRNS0 == 1);
            dst.InternalRinse_InjectionPortRinsingR1 = (silPar.Par2.IJPRNS1 == 1);
            dst.InternalRinse_InjectionPortRinsingR2 = (silPar.Par2.IJPRNS2 == 1);
            dst.InternalRinse_DoSampleEquilibration = (silPar.Par2.LPSMOD == 1);
            dst.InternalRinse_EquilibrationStartTime = silPar.Par2.LPSTM;
            dst.InternalRinse_EquilibrationHoldTime = silPar.Par2.LPHOLD;
            dst.ControlVialNeedleStroke = silPar.Par2.NDLSTK_S;

            // Sil2000t2ソフトから0で送られたときは無効という解釈
            ushort airGap = silPar.Par2.AIR_GAP;
            // Same rule as the list overload: 0 means no air gap, and the stored volume is kept.
            if (airGap == 0)
            {
                dst.UseAirGapVolume = false;
            }
            else
            {
                dst.UseAirGapVolume = true;
                dst.AirGapVolume = airGap / 10.0;
            }

            // クーラー有効チェックを入れるため
            ushort coolerTemp = silPar.Par1.CLTEMP;
            // 65535 means the cooler is not used, matching the marker CreateSilPar_30AC writes.
            if (coolerTemp == 65535)
            {
                dst.CoolerTemperature_IsUsed = false;
            }
            else
            {
                dst.CoolerTemperature_IsUsed = true;
                dst.CoolerTemperature = coolerTemp;
            }

            dst.RackL_UseTemperatureControl = (silPar.Par2.SILOVENL == 1);
            dst.RackM_UseTemperatureControl = (silPar.Par2.SILOVENM == 1);
            dst.RackR_UseTemperatureControl = (silPar.Par2.SILOVENR == 1);
            dst.LoopInjectionType = silPar.Par2.LPITYPE;
            dst.ExcessVolume = silPar.Par1.EVOL;
            dst.LoopFillFactor = silPar.Par2.LP_F_FCT / 10.0;
            dst.PurgeTimeRP = silPar.Par2.PRGTRP / 10.0;
            dst.PurgeTimeML = silPar.Par2.PRGTML / 10.0;
            dst.PurgeTimeR0 = silPar.Par2.PRGTR0 / 10.0;
            dst.PurgeTimeR1 = silPar.Par2.PRGTR1 / 10.0;
            dst.PurgeTimeR2 = silPar.Par2.PRGTR2 / 10.0;
            dst.PurgeTime = silPar.Par1.PMAXT / 10.0;
            // Unlike the list overload, every case here writes the overlap time. Switch on with
            // time 0 gives Automatic with 0; a non-zero time gives Manual in hundredths (150 gives
            // 1.5); switch off resets the time to 0.
            if (silPar.Par2.OverLapSw == 1)
            {
                if (silPar.Par2.OverLapTm == 0u)
                {
                    dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Automatic;
                    dst.PretreatmentOverlapTime = 0;
                }
                else
                {
                    dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Manual;
                    dst.PretreatmentOverlapTime = silPar.Par2.OverLapTm / 100.0;
                }
            }
            else
            {
                dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Off;
                dst.PretreatmentOverlapTime = 0;
            }
        }

        /// <summary>
        /// CBMに送出する前処理コードを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>前処理プログラムの配列。</returns>
        private LPRP[] CreatePreProg(MethodData data)
        {
            // SIL20A and SIL30ACMP get programs built from the method's pretreatment settings;
            // every other model gets one fixed program.
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL30ACMP:
                    return CreatePreProg2(data);
                default:
                    return CreatePreProg1(data);
            }
        }

        /// <summary>
        /// RinsingPortを自動で洗う場合のプログラムを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>前処理プログラムの配列。</returns>
        private LPRP[] CreatePreProg1(MethodData data)
        {
            // A fixed pre-compiled byte sequence goes into slot 0, and slots 1 to 19 stay null.
            LPRP[] progArray = new LPRP[20];
            LPRP prog = new LPRP();

            byte[] compiledProg = {
                                      0xc2, 0xfd,
                                      0x80, 0xc0,
                                      0xfd, 0x83,
                                      0xa2, 0xfd,
                                      0x81, 0xfd, 0x84,
                                      0xe0, 0xe5, 0xe4
                                  };
            prog.SetProgram(compiledProg, compiledProg.Length);

            progArray[0] = prog;
            return progArray;
        }

        /// <summary>
        /// 指定された方法でプログラムを作る
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>前処理プログラムの配列。</returns>
        private LPRP[] CreatePreProg2(MethodData data)
        {
            // Slot 0 stays null here. Dilution and reagent modes put one generated program into
            // slot 1, and program mode fills slots 1 to 19 from the user's text. Any other mode
            // returns all nulls.
            LPRP[] progArray = new LPRP[20];

            if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Dilution)
            {
                progArray[1] = CreatePreProg_Dilution(data);
            }
            else if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Reagent)
            {
                progArray[1] = CreatePreProg_Reagent(data);
            }
            else if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Program)
            {
                // The user program is split at each "end\n", and piece i, with "end\n" added back,
                // is compiled into slot i. Example: "a\nend\nb\nend\n" splits into "a\n", "b\n"
                // and an empty tail, filling slots 1 and 2. Pieces beyond the 19th are not used,
                // and an empty piece leaves its slot null.
                string s = data.Pretreat_Program_Command;
                string[] separator = new string[] { "end\n" };
                string[] contents = s.Split(separator, StringSplitOptions.None);

                // One 251-byte buffer and one compiler are reused for every slot. compiledLength
                // is reset on each pass, so a skipped piece does not reuse the previous piece's
                // length.
                byte[] compiledProg = new byte[251];
                PreProg preProg = new PreProg();
                for (int i = 1; i < 20; i++)
                {
                    int compiledLength = 0;
                    int addressEnd = 0;
                    if (i <= contents.Length && !String.IsNullOrEmpty(contents[i - 1]))
                    {
                        contents[i - 1] += "end\n";
                        // Any non-zero compile status aborts the whole download with the
                        // invalid-program message.
                        int status = preProg.Compile(contents[i - 1], compiledProg, compiledProg.Length, out compiledLength, out addressEnd);
                        // コンパイルエラー処理
                        if (status != 0)
                        {
                            throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InvalidPretreatmentProgram, true);
                        }
                    }
                    if (0 < compiledLength)
                    {
                        progArray[i] = new LPRP();
                        progArray[i].SetProgram(compiledProg, compiledLength);
                    }
                }
            }
            return progArray;
        }

        /// <summary>
        /// 「希釈」が選択された本文生成処理
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>生成したプログラム。</returns>
        private LPRP CreatePreProg_Dilution(MethodData data)
        {
            // RinsingPotとDiluentVialの区別は、0:Rinsingか、それ以外かで区別している。
            if (data.Pretreat_Dilution_DiluentVial == 0)
            {
                // A diluent vial of 0 selects the rinsing-port path in CreatePreProg_DilutionR0.
                // Positive and negative values take the branch below, where CreatePreProg_dilute2
                // tells them apart.
                return CreatePreProg_DilutionR0(data);
            }
            else
            {
                LPRP prog = new LPRP();
                string s = string.Empty;

                // とりあえず必要なパラメータをコピー
                int iDVial = data.Pretreat_Dilution_DiluentVial;
                int iDTrayNo = data.Pretreat_Dilution_DiluentVialTrayNumber;
                int iDVialNo = data.Pretreat_Dilution_DiluentVialNumber;
                int iSVial = data.Pretreat_Dilution_SourceVial;
                int iSOffset = data.Pretreat_Dilution_SourceVialOffset;
                int iSTrayNo = data.Pretreat_Dilution_SourceVialTrayNumber;
                int iSVialNo = data.Pretreat_Dilution_SourceVialNumber;
                int iMixCnt = data.Pretreat_Dilution_MixingCount;
                int iMixVol = data.Pretreat_Dilution_MixingVolume;
                // The wait time is kept in tenths and truncated: 2.5 becomes 25, which is printed
                // back as "wait 2.5" at the end of the program.
                int iWaitTime = (int)(data.Pretreat_Dilution_MixingWaitTime * 10);
                int iDilutionFactor = data.Pretreat_Dilution_DilutionFactor;
                int iDilutionVol = data.Pretreat_Dilution_DilutionTotalVolume;

                // 添加液量
                if (iDilutionFactor < 2) iDilutionFactor = 2;
                // The factor was first raised to at least 2. The reagent share is the total volume
                // divided by the factor, using integer division, and the diluent share is (factor
                // - 1) times that. Example: total 100 with factor 4 gives 25 and 75; total 10 with
                // factor 3 gives 3 and 6.
                int iAddReagent = iDilutionVol / iDilutionFactor;

                //-----------------------------------------------------------
                // 希釈容器へ注入
                //-----------------------------------------------------------
                CreatePreProg_dilute2(ref s, iDVial, iDTrayNo, iDVialNo, (iDilutionFactor - 1) * iAddReagent);

                //-----------------------------------------------------------
                // RinsingPortを流す
                //-----------------------------------------------------------
                if (iDVial > 0)
                {
                    // Only a positive diluent vial (an apport from a tray position) is followed by
                    // a rinsing-port flush before the reagent step; a negative one was written as
                    // a dil command instead.
                    s += "n.drain\n";
                    s += "disp 100,rs\n";
                    s += "d.rinse\n";
                }

                //-----------------------------------------------------------
                // 試薬添加
                //-----------------------------------------------------------
                CreatePreProg_AddReagent(ref s, iSTrayNo, iSVialNo, iAddReagent, iSVial, iSOffset);

                //-----------------------------------------------------------
                // 混和
                //-----------------------------------------------------------
                CreatePreProg_mixing2(ref s, iMixCnt, iMixVol, data.Pretreat_Dilution_UseMixingUpperAir);

                //-----------------------------------------------------------
                // RinsingPortを流す
                //-----------------------------------------------------------
                s += "n.drain\n";
                // A second flush between mixing and the injection lines.
                s += "disp 100,rs\n";
                s += "d.rinse\n";

                //-----------------------------------------------------------
                // 注入
                //-----------------------------------------------------------
                if (_configData.InjectionType != ConfigData.EnumInjectionType.Loop)
                {
                    // ループ注入の場合は不要
                    s += "inj.p\n";
                    // Direct injection adds the two injection lines; loop injection leaves them
                    // out.
                    s += "v.inj\n";
                }

                // The tenths value is split back into whole and fractional parts, so 25 prints
                // "wait 2.5" and 10 prints "wait 1.0".
                string waitTime = string.Format("wait {0}.{1}\n", iWaitTime / 10, iWaitTime % 10);
                s += waitTime;
                s += "goto f0\n";
                s += "end";

                // プリトリート実行プログラム
                byte[] code = new byte[251];
                int codeLen;
                int codeIndex;
                // The length returned by the compiler decides how much of the 251-byte buffer is
                // stored as the program.
                new PreProg().Compile(s, code, code.Length, out codeLen, out codeIndex);
                prog.SetProgram(code, codeLen);
                return prog;
            }
        }

        /// <summary>
        /// 「希釈」が 洗浄液 の場合
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>生成したプログラム。</returns>
        private LPRP CreatePreProg_DilutionR0(MethodData data)
        {
            LPRP prog = new LPRP();
            string s = string.Empty;
            //-----------------------------------------
            // 洗浄1
            //-----------------------------------------
            s = "n.drain\n";
            // The program starts with a flush. After that, s2 holds one transfer block whose {0}
            // and {1} placeholders are filled later with the aspirate and dispense volumes.
            s += "disp 600,rs\n";
            //-----------------------------------------
            // 希釈
            //-----------------------------------------
            int iDilutionFactor = data.Pretreat_Dilution_DilutionFactor;
            int iDilutionVol = data.Pretreat_Dilution_DilutionTotalVolume;
            int iSVial = data.Pretreat_Dilution_SourceVial;
            int iSOffset = data.Pretreat_Dilution_SourceVialOffset;
            int iSTrayNo = data.Pretreat_Dilution_SourceVialTrayNumber;
            int iSVialNo = data.Pretreat_Dilution_SourceVialNumber;
            int iMixCnt = data.Pretreat_Dilution_MixingCount;
            int iMixVol = data.Pretreat_Dilution_MixingVolume;
            int iWaitTime = (int)(data.Pretreat_Dilution_MixingWaitTime * 10);

            //-----------------------------------------------------------
            // 試薬添加
            //-----------------------------------------------------------
            string s2;
            // Source vial 0 means an offset from the sample vial: a0 is set to sn plus the offset,
            // and the block reads from rn,a0. Any other value reads from the fixed tray and vial
            // numbers.
            if (iSVial == 0)
            {
                // サンプルバイアル
                string strWk = String.Format("a0=sn+{0}\n", iSOffset);
                s += strWk;
                s2 = "vial.n rn,a0\n";
            }
            else
            {
                // トレイ
                s2 = String.Format("vial.n {0},{1}\n", iSTrayNo, iSVialNo);
            }
            s2 += "n.strk ns\n";
            s2 += "aspir {0},ss\n";
            s2 += "vial.n rn,sn\n";
            s2 += "n.strk ns\n";
            s2 += "disp {1},ss\n";
            if (iDilutionFactor < 2) iDilutionFactor = 2;

            int a2;
            int a1size = 0;
            // The sample amount (total divided by factor) is moved in needle-loop-sized chunks.
            // With a needle loop of 10, a total of 100 and factor 4, the 25 units become one
            // remainder block of 5 (dispensing 20) plus a loop of 2 blocks of 10 (dispensing 40
            // each). A loop volume of 0 sends the whole amount as one block.
            int a2size = iDilutionVol / iDilutionFactor;
            int loopcntsize = 0;

            // The configured needle-loop volume is truncated to int before it is used.
            int NeedleLoopVol = (int)_configData.NeedleLoopVolume;

            if (NeedleLoopVol > 0)
            {
                loopcntsize = a2size / NeedleLoopVol;
                a1size = NeedleLoopVol;
                a2size = a2size % NeedleLoopVol;
            }

            // loop処理の、余り部分
            if (a2size > 0)
            {
                a2 = a2size;
                string strWk = String.Format(s2, a2, a2 * iDilutionFactor);
                s += strWk;
            }
            // ループ処理
            if (loopcntsize > 0)
            {
                string strWk = String.Format("for a1=1,{0}\n", loopcntsize);
                s += strWk;

                a2 = a1size;
                strWk = String.Format(s2, a2, a2 * iDilutionFactor);
                s += strWk;

                s += "next a1\n";
            }

            //-----------------------------------------------------------
            // 混和
            //-----------------------------------------------------------
            // Bubble Mixing Sw 値
            int i5 = (data.Pretreat_Dilution_UseMixingUpperAir) ? 0x5 : 0;
            // The bubble-mixing switch is 5 when upper air is used and 0 otherwise. a1 and a2 are
            // set to 2 and 10 just before the mix line, the same values CreatePreProg_mixing2
            // writes.
            string s4 = String.Format("mix {0},{1},{2},a1,a2\n", /* 混和回数 */ iMixCnt, /* Bubble Mixing Sw */i5, /* 混和量 */ iMixVol);

            s += "a1=2\n";
            s += "a2=10\n";
            s += s4;

            //-----------------------------------------------------------
            // RinsingPortを流す
            //-----------------------------------------------------------
            s += "n.drain\n";
            s += "disp 100,rs\n";
            s += "d.rinse\n";

            //-----------------------------------------------------------
            // 注入
            //-----------------------------------------------------------
            if (_configData.InjectionType != ConfigData.EnumInjectionType.Loop)
            {
                // ループ注入の場合は不要
                s += "inj.p\n";
                s += "v.inj\n";
            }

            // Wait time printed from tenths, as in the dilution path.
            string s3 = String.Format("wait {0}.{1}\n", iWaitTime / 10, iWaitTime % 10);
            s += s3;
            s += "goto f0\n";
            s += "end";

            // プリトリート実行プログラム
            byte[] code = new byte[251];
            int codeLen;
            int codeIndex;
            // The returned length decides how much of the buffer becomes the program.
            new PreProg().Compile(s, code, code.Length, out codeLen, out codeIndex);
            prog.SetProgram(code, codeLen);
            return prog;
        }

        /// <summary>
        /// 「試薬」選択時の本文生成処理
        /// </summary>
        /// <param name="data">適用する <see cref="MethodData"/>。</param>
        /// <returns>生成したプログラム。</returns>
        private LPRP CreatePreProg_Reagent(MethodData data)
        {
            // Builds, in order: sample addition; for each enabled reagent, a rinsing-port flush
            // followed by its addition; mixing; a final flush; injection lines for direct
            // injection only; then the wait and a jump back.
            LPRP prog = new LPRP();
            string s = string.Empty;

            //-----------------------------------------------------------
            // 試薬添加
            //-----------------------------------------------------------

            // 試料バイアル、試料添加量
            int iSVial = data.Pretreat_Reagent_SourceVial;
            int iSOffset = data.Pretreat_Reagent_SourceVialOffset;
            int iSTrayNo = data.Pretreat_Reagent_SourceVialTrayNumber;
            int iSVialNo = data.Pretreat_Reagent_SourceVialNumber;
            int iSVialVol = data.Pretreat_Reagent_SourceVialVolume;
            // 試薬１
            int iReagent1TrayNo = data.Pretreat_Reagent_Reagent1TrayNumber;
            int iReagent1VialNo = data.Pretreat_Reagent_Reagent1VialNumber;
            int iReagent1VialVol = data.Pretreat_Reagent_Reagent1Volume;
            // 試薬２
            int iReagent2TrayNo = data.Pretreat_Reagent_Reagent2TrayNumber;
            int iReagent2VialNo = data.Pretreat_Reagent_Reagent2VialNumber;
            int iReagent2VialVol = data.Pretreat_Reagent_Reagent2Volume;
            // 試薬３
            int iReagent3TrayNo = data.Pretreat_Reagent_Reagent3TrayNumber;
            int iReagent3VialNo = data.Pretreat_Reagent_Reagent3VialNumber;
            int iReagent3VialVol = data.Pretreat_Reagent_Reagent3Volume;
            // 混和パラメータ
            int iMixCnt = data.Pretreat_Reagent_MixingCount;
            int iMixVol = data.Pretreat_Reagent_MixingVolume;
            int iWaitTime = (int)(data.Pretreat_Reagent_MixingWaitTime * 10);

            // 試料添加
            CreatePreProg_AddReagent(ref s, iSTrayNo, iSVialNo, iSVialVol, iSVial, iSOffset);

            // 試薬添加 RinsingPortを流す
            if (data.Pretreat_Reagent_Reagent1Use)
            {
                s += "n.drain\n";
                s += "disp 100,rs\n";
                s += "d.rinse\n";
                // Reagents are always taken from their own tray and vial (the sample-vial argument
                // is 1), so the offset passed with them has no effect.
                CreatePreProg_AddReagent(ref s, iReagent1TrayNo, iReagent1VialNo, iReagent1VialVol, 1, iSOffset);
            }
            if (data.Pretreat_Reagent_Reagent2Use)
            {
                s += "n.drain\n";
                s += "disp 100,rs\n";
                s += "d.rinse\n";
                CreatePreProg_AddReagent(ref s, iReagent2TrayNo, iReagent2VialNo, iReagent2VialVol, 1, iSOffset);
            }
            if (data.Pretreat_Reagent_Reagent3Use)
            {
                s += "n.drain\n";
                s += "disp 100,rs\n";
                s += "d.rinse\n";
                CreatePreProg_AddReagent(ref s, iReagent3TrayNo, iReagent3VialNo, iReagent3VialVol, 1, iSOffset);
            }

            //-----------------------------------------------------------
            // 混和
            //-----------------------------------------------------------
            CreatePreProg_mixing2(ref s, iMixCnt, iMixVol, data.Pretreat_Reagent_UseMixingUpperAir);

            // 注入
            s += "n.drain\n";
            s += "disp 100,rs\n";
            s += "d.rinse\n";
            if (_configData.InjectionType != ConfigData.EnumInjectionType.Loop)
            {
                // ループ注入の場合は不要
                s += "inj.p\n";
                s += "v.inj\n";
            }

            // Wait time printed from tenths, as in the dilution paths.
            string s3 = String.Format("wait {0}.{1}\n", iWaitTime / 10, iWaitTime % 10);
            s += s3;
            s += "goto f0\n";
            s += "end";

            // プリトリート実行プログラム
            byte[] code = new byte[251];
            int codeLen;
            int codeIndex;
            new PreProg().Compile(s, code, code.Length, out codeLen, out codeIndex);
            prog.SetProgram(code, codeLen);
            return prog;
        }

        /// <summary>
        /// 生成プログラム（希釈）
        /// </summary>
        /// <param name="strProg">プログラムの文字列。</param>
        /// <param name="lDVial">バイアル。</param>
        /// <param name="lDTrayNo">トレイ番号。</param>
        /// <param name="lDVialNo">バイアル番号。</param>
        /// <param name="lVol">アスピレイト容量。</param>
        private void CreatePreProg_dilute2(ref string strProg, int lDVial, int lDTrayNo, int lDVialNo, int lVol)
        {
            string s;

            // A zero or negative vial writes a dil command with the vial negated; for example, -2
            // with volume 75 gives "dil rn,sn,75,rs,2". A positive vial writes an apport from that
            // tray and vial to the sample position.
            if (lDVial <= 0)
            {
                s = string.Format("dil rn,sn,{0},rs,{1}\n", lVol, -lDVial);
            }
            else
            {
                // トレイ位置の指定がない場合、２文字であるので、少数部を追加して３文字にしておく
                if (lVol < 10)
                {
                    // Volumes below 10 get ".0" appended, so 5 prints as "5.0" and the number is
                    // at least three characters long.
                    s = string.Format("apport {0},{1},rn,sn,{2}.0,ss\n", lDTrayNo, lDVialNo, lVol);
                }
                else
                {
                    s = string.Format("apport {0},{1},rn,sn,{2},ss\n", lDTrayNo, lDVialNo, lVol);
                }
            }
            strProg += s;
        }

        /// <summary>
        /// 生成プログラム（混和）
        /// </summary>
        /// <param name="strProg">プログラムの文字列。</param>
        /// <param name="lMixCnt">混和回数。</param>
        /// <param name="lMixVol">混和量。</param>
        /// <param name="bubbling">気泡注入。</param>
        private void CreatePreProg_mixing2(ref string strProg, int lMixCnt, int lMixVol, bool bubbling)
        {
            string s;

            // The bubble switch is 5 or 0, as in the R0 path, and the needle is first sent to the
            // sample vial with "vial.n rn,sn".
            int mixSw = bubbling ? 0x5 : 0x0;
            strProg += "vial.n rn,sn\n";
            s = string.Format("mix {0},{1},{2},a1,a2\n", /* 混和回数 */lMixCnt, /* bubble Mixing Sw */ mixSw, /* 混和量 */ lMixVol);
            strProg += "a1=2\n";
            strProg += "a2=10\n";
            strProg += s;
        }

        /// <summary>
        /// 生成プログラム（試薬添加）
        /// </summary>
        /// <param name="strProg">プログラムの文字列。</param>
        /// <param name="lTray">トレイ番号。</param>
        /// <param name="lVial">バイアル番号。</param>
        /// <param name="lVol">アスピレイト容量。</param>
        /// <param name="lSVial">サンプルバイアル。</param>
        /// <param name="lSOffset">サンプルバイアルオフセット。</param>
        private void CreatePreProg_AddReagent(ref string strProg, int lTray, int lVial, int lVol, int lSVial, int lSOffset)
        {
            string s;
            // Source vial 0 aspirates from the sample vial plus the offset through a0 (offset 1
            // writes "a0=sn+1"); any other value aspirates from the given tray and vial. Both
            // branches pad volumes under 10 with ".0".
            if (lSVial == 0)
            {
                string strWk = String.Format("a0=sn+{0}\n", lSOffset);
                strProg += strWk;

                if (lVol < 10)
                {
                    s = string.Format("apport rn,a0,rn,sn,{0}.0,ss\n", lVol);
                }
                else
                {
                    s = string.Format("apport rn,a0,rn,sn,{0},ss\n", lVol);
                }
            }
            else
            {
                // トレイ位置の指定がない場合、２文字であるので、少数部を追加して３文字にしておく
                if (lVol < 10)
                {
                    s = string.Format("apport {0},{1},rn,sn,{2}.0,ss\n", lTray, lVial, lVol);
                }
                else
                {
                    s = string.Format("apport {0},{1},rn,sn,{2},ss\n", lTray, lVial, lVol);
                }
            }
            strProg += s;
        }

        /// <summary>
        /// CBMに送出するSILTBLを作る
        /// </summary>
        /// <param name="vial">バイアル</param>
        /// <param name="volume">ボリューム</param>
        /// <returns><see cref="SilTbl"/> を新規に作成して、情報を格納します。</returns>
        private SilTbl CreateSilTbl(string vial, double volume)
        {
            int vialNo;
            // Zero volume forces vial -1 whatever the vial text. The int is then cast to ushort,
            // which in an unchecked context gives 65535.
            if (volume == 0)
            {
                vialNo = -1;
            }
            else
            {
                vialNo = GetVialNumber(vial);
            }

            SilTbl tbl = new SilTbl();

            tbl.ISMP = (ushort)vialNo;  // 分析始まりのバイアル
            // The start and final vial are the same and INJ is 1, so the table describes one
            // injection.
            tbl.FSMP = tbl.ISMP;        // 最終バイアル(注入しない時はイニシャルバイアルを使用する)
            tbl.INJ = (byte)1;          // 繰り返し

            // Volume is stored times ten, so 12.5 becomes 125.
            tbl.VOL = (float)(volume * 10); // 注入量
            // PFILE comes from the current _methodData, not from the arguments: 0 for standard,
            // the program start page for program mode, and 1 for dilution and reagent, matching
            // slot 1 where CreatePreProg2 places those programs.
            switch (_methodData.Pretreat_Mode)
            {
                case PretreatData.EnumPretreatMode.Standard:    // 標準
                    tbl.PFILE = (byte)0;
                    break;
                case PretreatData.EnumPretreatMode.Program:           // プログラム
                    tbl.PFILE = (byte)_methodData.Pretreat_Program_StartPage;
                    break;
                case PretreatData.EnumPretreatMode.Dilution:          // 希釈
                case PretreatData.EnumPretreatMode.Reagent:           // 試薬
                    tbl.PFILE = (byte)1;
                    break;
            }

            return tbl;
        }

        /// <summary>
        /// バイアルに対応する整数値を返す
        /// </summary>
        /// <param name="vial">バイアル。</param>
        /// <returns>バイアルに対応する整数値。</returns>
        private int GetVialNumber(string vial)
        {
            int vialNo;
            int trayNo;

            // ホストからのバイアル番号は、「トレイ番号：バイアル番号」
            int idx = vial.IndexOf(':');
            // The text after the colon is the vial, or the whole string when there is no colon. A
            // parse failure falls back to 1 instead of failing, so "abc" gives vial 1 on tray 1.
            if (!Int32.TryParse(vial.Substring(idx + 1), out vialNo))
            {
                // パース失敗
                vialNo = 1;
            }

            // A colon at position 0, or no colon at all, gives tray 1.
            if (0 < idx)
            {
                if (!Int32.TryParse(vial.Substring(0, idx), out trayNo))
                {
                    // パース失敗
                    trayNo = 1;
                }
            }
            else
            {
                trayNo = 1;
            }

            // CBM側は整数値が1意の番号となっているので、「トレイ番号 * 1000 + バイアル番号」とする

            if (trayNo == 0)
            {
                // ControlVial の場合は20とする。 
                trayNo = 20;
            }
            else
            {
                // 30AC+MP 以外で00～03のラックの場合
                if (
                    _configData.Model == EnumSamplerType.SIL30AC ||
                    _configData.Model == EnumSamplerType.SIL20A ||
                    _configData.Model == EnumSamplerType.SIL20AXR ||
                    _configData.Model == EnumSamplerType.SIL20ACXR ||
                    _configData.Model == EnumSamplerType.SIL30ACMP
                    )
                {
                    // 00～03固定なのでトレイ番号0を設定
                    if (
                        _statusData.RackCode == 0x31 ||
                        _statusData.RackCode == 0x41 ||
                        _statusData.RackCode == 0x42 ||
                        _statusData.RackCode == 0x43)
                    {
                        // For the listed models with one of these four rack codes, the tray is set
                        // to 0, so the result is just the vial number.
                        trayNo = 0;
                    }
                }
            }
            // Encoded as tray times 1000 plus vial: "2:15" gives 2015, and "0:3" gives 20003
            // because tray 0 becomes 20. "15" gives 1015, or 15 on one of the four racks above.
            return vialNo + (trayNo * 1000);
        }

        /// <summary>
        /// バイアルの文字列をパースする
        /// </summary>
        /// <param name="vial">バイアル。</param>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="vialNo">バイアル番号。</param>
        /// <returns>パースに成功した場合に true を返します。</returns>
        private bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            // Unlike GetVialNumber, any parse failure returns false. "2:15" is tray 2 vial 15, "7"
            // is tray 1 vial 7, and "0:3" is tray 0 vial 3; ":5", "2:", "-1:3", "1:0" and "abc"
            // all fail.
            trayNo = 0;
            vialNo = 0;

            // ホストからは「{ラック名}:{位置番号}」という形式で送られてくる
            int delimiterIndex = vial.IndexOf(':');
            if (0 <= delimiterIndex)
            {
                // A colon at the very start or very end is rejected before either side is parsed.
                if ((delimiterIndex < 1) || (vial.Length <= (delimiterIndex + 1)))
                {
                    return false;
                }

                if (!Int32.TryParse(vial.Substring(0, delimiterIndex), out trayNo))
                {
                    return false;
                }

                // トレイとバイアルの区切り文字
                if (!Int32.TryParse(vial.Substring(delimiterIndex + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                trayNo = 1;
                if (!Int32.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }

            // トレイ番号
            if (trayNo < 0)
            {
                // Tray 0 is accepted; only a negative tray fails. The vial number must be at least
                // 1.
                return false;
            }

            // バイアル番号
            if (vialNo <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ラック接続チェック
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>チェックOKならtrue、チェックNGならfalse。</returns>
        private bool CheckRack(int trayNo)
        {
            // ラック接続チェックOFF
            if (!_methodData.CheckRackInAnalysis)
            {
                // With rack checking off, every tray is accepted.
                return true;
            }

            // Control vial(20)なら常にOK
            if (trayNo == 0)
            {
                // Tray 0 is the control vial, which has no rack to compare against.
                return true;
            }

            // ラックタイプ
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                // 30AC+MP
                return CheckRack_30ACMP(trayNo);
            }
            else
            {
                // 30AC
                if (_statusData.RackCode == 0x48)
                {
                    // ラックチェンジャー付き
                    return CheckRack_RackChanger(trayNo);
                }
                else
                {
                    // Single-rack models compare the rack type the device reports with the
                    // method's SamplerRack. GetRackType ignores trayNo, reads
                    // _statusData.RackCode, and treats unknown codes as Rack1p5mL_Vial105.
                    if (GetRackType(trayNo) != _methodData.InjectionSettings.SamplerRack)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// ラックチェンジャー付きの場合のラック接続チェック
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>チェックOKならtrue、チェックNGならfalse。</returns>
        private bool CheckRack_RackChanger(int trayNo)
        {
            // 現在のトレイナンバーに相当するステータスの取得
            NeedleStrokeStackData.EnumPlateType platType = GetPlateType(trayNo);

            // 分析メソッドのトレイ設定
            NeedleStrokeStackData.EnumPlateType methodType = default(NeedleStrokeStackData.EnumPlateType);
            // Trays 1-3, 4-6, 7-9 and 10-12 belong to stacks A to D; a tray above 12 is compared
            // against the default plate type.
            if (trayNo <= 3)
            {
                methodType = _methodData.InjectionSettings.ChangerStackA;
            }
            else if (trayNo <= 6)
            {
                methodType = _methodData.InjectionSettings.ChangerStackB;
            }
            else if (trayNo <= 9)
            {
                methodType = _methodData.InjectionSettings.ChangerStackC;
            }
            else if (trayNo <= 12)
            {
                methodType = _methodData.InjectionSettings.ChangerStackD;
            }

            if (platType != methodType) return false;

            return true;
        }

        /// <summary>
        /// 30AC+MPの場合のラック接続チェック
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>チェックOKならtrue、チェックNGならfalse。</returns>
        private bool CheckRack_30ACMP(int trayNo)
        {
            // 接続されていない場合はOK
            if (GetRackCode(trayNo) == 0xfc)
            {
                // 0xFC from GetRackCode means no rack is fitted at that position, which passes.
                // Trays outside 1 to 6 give rack code 0 and go on to the comparison.
                return true;
            }

            NeedleStrokeStackData.EnumPlateType platType = GetPlateType(trayNo);
            NeedleStrokeStackData.EnumPlateType methodType = default(NeedleStrokeStackData.EnumPlateType);

            // Rack order 0 maps trays 1-2, 3-4 and 5-6 to L, M and R; any other order maps 1 and 4
            // to L, 2 and 5 to M, 3 and 6 to R. The same mapping is repeated in GetRackCode,
            // GetPlateType, ValidateVial_30ACMP, SetWaitRack, GetRackName_30ACMP and
            // GetNeedelStroke_30ACMP, so all of them must change together.
            if (_configData.RackOrder == 0)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        methodType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        methodType = _methodData.InjectionSettings.RackPlateM;
                        break;
                    case 5:
                    case 6:
                        methodType = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }
            else
            {
                switch (trayNo)
                {
                    case 1:
                    case 4:
                        methodType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 5:
                        methodType = _methodData.InjectionSettings.RackPlateM;
                        break;
                    case 3:
                    case 6:
                        methodType = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }

            if (platType != methodType) return false;

            return true;
        }

        /// <summary>
        /// トレイ番号を受け取り、そのトレイ位置に接続されているラック種別を返します。
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>ラック種別。</returns>
        private int GetRackCode(int trayNo)
        {
            // Only SIL20A and SIL30ACMP read a code; any other model returns 0, as do SIL30ACMP
            // trays outside 1 to 6.
            int rackCode = 0;

            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                    {
                        rackCode = _statusData.RackCode;
                    }
                    break;

                case EnumSamplerType.SIL30ACMP:
                    {
                        // 30AC+MPの場合はL-M-Rで指定されている（複数本接続できる）
                        if (_configData.RackOrder == 0)
                        {
                            // トレイ番号が昇順で配置
                            switch (trayNo)
                            {
                                case 1:
                                case 2:
                                    rackCode = _statusData.RackL_Code;
                                    break;
                                case 3:
                                case 4:
                                    rackCode = _statusData.RackM_Code;
                                    break;
                                case 5:
                                case 6:
                                    rackCode = _statusData.RackR_Code;
                                    break;
                            }
                        }
                        else
                        {
                            // トレイ番号がLMRの繰り返し
                            switch (trayNo)
                            {
                                case 1:
                                case 4:
                                    rackCode = _statusData.RackL_Code;
                                    break;
                                case 2:
                                case 5:
                                    rackCode = _statusData.RackM_Code;
                                    break;
                                case 3:
                                case 6:
                                    rackCode = _statusData.RackR_Code;
                                    break;
                            }
                        }
                    }
                    break;
            }

            return rackCode;
        }

        /// <summary>
        /// トレイ番号を受け取って、そのラックタイプを返します。
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>汎用的なラック型の列挙体。</returns>
        private NeedleStrokeRackData.EnumRackType GetRackType(int trayNo)
        {
            // Works from _statusData.RackCode alone; trayNo does not affect the result.
            NeedleStrokeRackData.EnumRackType type = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;

            switch (_statusData.RackCode)
            {
                case 0x31: // 1.5mL
                    type = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
                    break;
                case 0x41: // 1.5mL Cool
                    type = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70;
                    break;
                case 0x42: // 1mL Cool
                    type = NeedleStrokeRackData.EnumRackType.Rack1mL_Cool;
                    break;
                case 0x43: // 4mL Cool
                    type = NeedleStrokeRackData.EnumRackType.Rack4mL_Cool;
                    break;
                case 0x44: // MTP96Cooling(96WP Cooling)
                    type = NeedleStrokeRackData.EnumRackType.RackMTP96_Cool;
                    break;
                case 0x45: // MTP384Cooling(384WP Cooling)
                    type = NeedleStrokeRackData.EnumRackType.RackMTP384_Cool;
                    break;
                case 0x46: // DWP96 Cooling
                    type = NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool;
                    break;
                case 0x47: // DWP384 Cooling
                    type = NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool;
                    break;
                case 0x48: // ラックチェンジャー付
                    type = NeedleStrokeRackData.EnumRackType.ChangerRack;
                    break;
                default:
                    type = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
                    break;
            }

            return type;
        }

        /// <summary>
        /// トレイ番号を受け取って、そのプレートタイプを返します。
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>汎用的なプレートタイプの列挙体。</returns>
        private NeedleStrokeStackData.EnumPlateType GetPlateType(int trayNo)
        {
            // SIL30ACMP starts from 0xFC, the no-rack code, so trays outside 1 to 6 are looked up
            // as having no rack. Other models read the stack code for trays 1 to 12 in groups of
            // three and use code 0 beyond that.
            NeedleStrokeStackData.EnumPlateType plateType = default(NeedleStrokeStackData.EnumPlateType);

            //30AC+MP
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                int rackCode = 0xFC;
                if (_configData.RackOrder == 0)
                {
                    // トレイ番号が昇順で配置
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            rackCode = _statusData.RackL_Code;
                            break;
                        case 3:
                        case 4:
                            rackCode = _statusData.RackM_Code;
                            break;
                        case 5:
                        case 6:
                            rackCode = _statusData.RackR_Code;
                            break;
                    }
                }
                else
                {
                    // トレイ番号がLMRの繰り返し
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            rackCode = _statusData.RackL_Code;
                            break;
                        case 2:
                        case 5:
                            rackCode = _statusData.RackM_Code;
                            break;
                        case 3:
                        case 6:
                            rackCode = _statusData.RackR_Code;
                            break;
                    }
                }

                plateType = SILUtil.GetPlateType_30ACMP(rackCode);
            }
            //30AC
            else
            {
                int changerCode = 0;
                if (trayNo <= 3)
                {
                    changerCode = _statusData.StackA_Code;
                }
                else if (trayNo <= 6)
                {
                    changerCode = _statusData.StackB_Code;
                }
                else if (trayNo <= 9)
                {
                    changerCode = _statusData.StackC_Code;
                }
                else if (trayNo <= 12)
                {
                    changerCode = _statusData.StackD_Code;
                }
                plateType = SILUtil.GetPlateType(changerCode);
            }

            return plateType;
        }

        /// <summary>
        /// バイアルが正常かチェックする
        /// </summary>
        /// <param name="vial">バイアル。</param>
        /// <returns>チェックに成功した場合に true を返します。</returns>
        private bool ValidateVial(string vial)
        {
            int trayNo;
            int vialNo;

            // A parse failure counts as invalid, which is how the next-injection check in
            // PerformInjection drops bad vial text without an exception.
            if (!ParseTrayVial(vial, out trayNo, out vialNo))
            {
                return false;
            }

            return ValidateVial(trayNo, vialNo);
        }

        /// <summary>
        /// バイアルが正常かチェックする
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="vialNo">バイアル番号。</param>
        /// <returns>チェックに成功した場合に true を返します。</returns>
        private bool ValidateVial(int trayNo, int vialNo)
        {
            // Tray 0 allows control vials up to 10 on every model. Vial numbers below 1 are left
            // to ParseTrayVial to reject.
            if (trayNo == 0)
            {
                // Control VialNo(トレイ番号0)は、10本のみ
                if (10 < vialNo)
                {
                    return false;
                }
                return true;
            }

            // SIL30ACMP has its own rules based on rack order. Other models check the tray against
            // GetMaxTrayNumber, then check the vial against the capacity of the rack or of the
            // changer stack.
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                return ValidateVial_30ACMP(trayNo, vialNo);
            }

            int rackCode = _statusData.RackCode;
            if (trayNo < 0 || GetMaxTrayNumber(_configData.Model, _configData.UseRackChanger, rackCode) < trayNo)
            {
                return false;
            }
            // With a changer fitted, trays above 9 fall into stack D; the tray bound above has
            // already limited them to at most 12.
            if (_configData.UseRackChanger && (rackCode == 0x48))
            {
                // ラックチェンジャー付きの場合
                int changerCode;
                if (trayNo <= 3)
                {
                    changerCode = _statusData.StackA_Code;
                }
                else if (trayNo <= 6)
                {
                    changerCode = _statusData.StackB_Code;
                }
                else if (trayNo <= 9)
                {
                    changerCode = _statusData.StackC_Code;
                }
                else
                {
                    changerCode = _statusData.StackD_Code;
                }

                if (vialNo > SILRack.GetChangerRackMaxVial(changerCode))
                {
                    return false;
                }
            }
            else
            {
                // ラックチェンジャー付ではない場合
                if (vialNo > SILRack.GetMaxVial(rackCode))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 30AC+MPの場合のバイアル容量チェック
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="vialNo">バイアル番号。</param>
        /// <returns>チェックOKならtrue、チェックNGならfalse。</returns>
        private bool ValidateVial_30ACMP(int trayNo, int vialNo)
        {
            // The tray bound here is computed as if there were no changer and the rack code were
            // 0.
            if (trayNo < 0 || GetMaxTrayNumber(_configData.Model, false, 0) < trayNo)
            {
                return false;
            }

            int rackCode = 0;
            NeedleStrokeStackData.EnumPlateType methodType = default(NeedleStrokeStackData.EnumPlateType);

            if (_configData.RackOrder == 0)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackCode = _statusData.RackL_Code;
                        methodType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        rackCode = _statusData.RackM_Code;
                        methodType = _methodData.InjectionSettings.RackPlateM;
                        break;
                    case 5:
                    case 6:
                        rackCode = _statusData.RackR_Code;
                        methodType = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }
            else
            {
                switch (trayNo)
                {
                    case 1:
                    case 4:
                        rackCode = _statusData.RackL_Code;
                        methodType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 5:
                        rackCode = _statusData.RackM_Code;
                        methodType = _methodData.InjectionSettings.RackPlateM;
                        break;
                    case 3:
                    case 6:
                        rackCode = _statusData.RackR_Code;
                        methodType = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }

            // ラック接続なしの見做し
            if (rackCode == 252)
            {
                // 252 is 0xFC, the no-rack code. With rack checking on, capacity is taken from the
                // rack type the method expects; with it off, code 85 is used.
                if (_methodData.CheckRackInAnalysis)
                {
                    rackCode = (int)SILUtil.GetRackCode_30ACMP(methodType);
                }
                else
                {
                    // ラック接続チェックOFFの場合は、最大のMTP384Cooling見做し
                    rackCode = 85;
                }
            }

            // バイアル数チェック
            if (vialNo > SILRack.GetMaxVial(rackCode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ボリュームが正常かチェックする
        /// </summary>
        /// <param name="volume">チェックする注入量。</param>
        /// <returns>チェックに成功した場合に true を返します。あるいは、<see cref="ConfigData"/> オブジェクト、<see cref="MethodData"/> オブジェクトがインスタンス化できていない場合に false を返します。</returns>
        private bool ValidateVolume(double volume)
        {
            string msg = string.Empty;

            // Returns false when either the config or the method is missing.
            if (_configData == null || _methodData == null)
            {
                return false;
            }

            // 小数点以下２桁目を四捨五入を行い、その注入量で正常か不正かの判定する
            decimal lVol = decimal.Round((decimal)volume, 1);
            // decimal.Round to one decimal uses banker's rounding, so 0.05 becomes 0.0 and 0.15
            // becomes 0.2. Anything that rounds below 0.1 (the value of new
            // decimal(1,0,0,false,1)) fails.
            if (lVol < new decimal(1, 0, 0, false, 1))
            {
                msg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                return false;
            }

            decimal lMax;
            if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                // バルブループ容量
                lMax = decimal.Round((decimal)_configData.ValveLoopVolume, 1);
                // For full-fill loop injection (type 1), the rounded volume must equal the rounded
                // valve-loop volume exactly, for example 20.0 with a loop of 20, and no further
                // check follows.
                if (_methodData.LoopInjectionType == 1)
                {
                    // 完全充填方式の場合は、ループ容量と一致するか？
                    if (lVol != lMax)
                    {
                        msg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                // ダイレクト注入
                lMax = decimal.Round((decimal)_configData.MaximumInjectionVolume, 1);
            }

            // 最大値を超えていないか？
            if (lVol > lMax)
            {
                msg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                return false;
            }

            // 小数点以下の数値が入力されていないか？
            decimal dSubScale = new decimal(100, 0, 0, false, 1);
            // The threshold new decimal(100,0,0,false,1) is 10.0 and new decimal(10,0,0,false,1)
            // is 1.0. At or above the threshold the volume must be a whole number: on a 30A model
            // 12.3 fails and 12.0 passes, and on a 20A model 1.5 fails. Below the threshold one
            // decimal is allowed, as in 9.9.
            if (ConfigData.Is30A(_configData.Model))
            {
                dSubScale = new decimal(100, 0, 0, false, 1);
            }
            else if (ConfigData.Is20A(_configData.Model))
            {
                dSubScale = new decimal(10, 0, 0, false, 1);
            }
            else
            {
                dSubScale = new decimal(100, 0, 0, false, 1);
            }

            if (lVol >= dSubScale)
            {
                if (lVol != decimal.Floor(lVol))
                {
                    msg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 入力可能な注入量の範囲
        /// </summary>
        private string ValidVolumeRange
        {
            get
            {
                // Builds the range text for error messages from the same limits as ValidateVolume.
                // Full-fill loop injection with a loop of 20 gives "20 - 20", a maximum of 50
                // gives "0.1 - 9.9, 10 - 50", and a maximum of 8 gives "0.1 - 8.0".
                if (_configData == null || _methodData == null)
                {
                    return string.Empty;
                }

                double volume;
                string valid = string.Empty;
                if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    // バルブループ容量
                    volume = _configData.ValveLoopVolume;
                    if (_methodData.LoopInjectionType == 1)
                    {
                        // 完全充填方式
                        valid = "{0} - {0}";
                    }
                }
                else
                {
                    // ダイレクト注入
                    volume = _configData.MaximumInjectionVolume;
                }

                if (valid == string.Empty)
                {
                    valid = (volume < 10 ? "0.1 - {0}" : "0.1 - 9.9, 10 - {0}");
                }

                string format = (volume < 10 ? "F1" : "F0");
                return string.Format(valid, volume.ToString(format));
            }
        }

        /// <summary>
        /// オートサンプラのトレイ最大数を取得する
        /// </summary>
        /// <param name="model">モデル名。</param>
        /// <param name="useRackChanger">ラックチェンジャー使用有無。</param>
        /// <param name="rackCode">ラックコード。</param>
        /// <returns>オートサンプラのトレイ最大数。</returns>
        private int GetMaxTrayNumber(EnumSamplerType model, bool useRackChanger, int rackCode)
        {
            // 0 番は別扱いなので 1～n の最大値を返す
            int traymax = 1;
            // For the listed models this returns 12 with a changer and rack code 0x48, 2 for rack
            // codes 0x44 to 0x47, and 1 otherwise. SIL20AC always gets 6, and any other model 1.
            switch (model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30ACMP:
                case EnumSamplerType.SIL30AC:
                    if (useRackChanger && (rackCode == 0x48))
                    {
                        // ラックチェンジャー付き
                        traymax = 12;
                    }
                    else if (rackCode == 0x44 || rackCode == 0x45 || rackCode == 0x46 || rackCode == 0x47)
                    {
                        // クールトレイ
                        traymax = 2;
                    }
                    break;

                case EnumSamplerType.SIL20AC:
                    // 30AC_MPの場合は、最大6トレイ
                    traymax = 6;
                    break;
            }

            return traymax;
        }

        /// <summary>
        /// SILTBLのトレイ番号を渡してウエイトラック番号Set処理を行う
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        private void SetWaitRack(int trayNo)
        {
            // Only SIL30ACMP sets a wait rack. Trays map by rack order to unit 1 (L), 2 (M) or 3
            // (R). The requested rack code stays -1 unless rack checking is on, in which case it
            // is derived from the method's plate type. Trays outside 1 to 6 send nothing.
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                int waitUnit = -1;
                int reqRackCode = -1;
                NeedleStrokeStackData.EnumPlateType methodType = default(NeedleStrokeStackData.EnumPlateType);

                if (_configData.RackOrder == 0)
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            waitUnit = 1;
                            methodType = _methodData.InjectionSettings.RackPlateL;
                            break;
                        case 3:
                        case 4:
                            waitUnit = 2;
                            methodType = _methodData.InjectionSettings.RackPlateM;
                            break;
                        case 5:
                        case 6:
                            waitUnit = 3;
                            methodType = _methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            waitUnit = 1;
                            methodType = _methodData.InjectionSettings.RackPlateL;
                            break;
                        case 2:
                        case 5:
                            waitUnit = 2;
                            methodType = _methodData.InjectionSettings.RackPlateM;
                            break;
                        case 3:
                        case 6:
                            waitUnit = 3;
                            methodType = _methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }

                // ウエイトラック設定
                if (0 <= waitUnit)
                {
                    // ラック接続チェックON
                    if (_methodData.CheckRackInAnalysis)
                    {
                        reqRackCode = (int)SILUtil.GetRackCode_30ACMP(methodType);
                    }

                    _cbm.SetWaitRack(waitUnit, reqRackCode);
                }
            }
        }

        /// <summary>
        /// ニードルストロークテーブルからラックに対応するニードルストロークを取り出す。
        /// </summary>
        /// <param name="rackID">ラック種別。</param>
        /// <param name="needleStrokeTable">ニードルストロークテーブル。</param>
        /// <returns>指定したラック種別に対応するニードルストローク。</returns>
        private int GetRackNeedleStroke(int rackID, NeedleStrokeRackData needleStrokeTable)
        {
            // Returns the stroke of the first entry whose rack code matches, or -1 when none does;
            // callers send no code for -1.
            int val = -1;

            foreach (NeedleStrokeRackData.RackNeedleStroke stroke in needleStrokeTable.NeedleStrokeData)
            {
                if (stroke.RackCode == rackID)
                {
                    val = stroke.NeedleStroke;
                    break;
                }
            }
            return val;
        }

        /// <summary>
        /// ニードルストロークテーブルから、チェンジャーラックに対応するニードルストロークを取り出す。
        /// </summary>
        /// <param name="changerRackID">チェンジャー内のラック種別。</param>
        /// <param name="needleStrokeTable">ニードルストロークテーブル。</param>
        /// <returns>指定したチェンジャー内のラック種別に対応するニードルストローク。</returns>
        private int GetStackNeedleStroke(int changerRackID, NeedleStrokeStackData needleStrokeTable)
        {
            // Same first-match search as GetRackNeedleStroke, but over the stack table; -1 when no
            // entry matches.
            int val = -1;

            foreach (NeedleStrokeStackData.StackNeedleStroke stroke in needleStrokeTable.NeedleStrokeData)
            {
                if (stroke.RackCode == changerRackID)
                {
                    val = stroke.NeedleStroke;
                    break;
                }
            }
            return val;
        }

        /// <summary>
        /// 外部入力との注入同期を設定します。
        /// </summary>
        private void SetEnvPar()
        {
            // Sends the config's external-input injection-sync flag; SetCbm calls this once the
            // connection is stored.
            _cbm.SyncInj = _configData.SynchronizeInjectionWithExternalInput;
        }
        #endregion
        #region メソッドプロパティ設定チェック

        /// <summary>
        /// Method プロパティを設定可能か調べます。
        /// </summary>
        /// <param name="value">確認する <see cref="IUCKeyValue"/>。</param>
        /// <returns>
        /// OK：設定できる<br />
        /// Unavailable：<see cref="EResourceResult.Unavailable"/> パラメータが現在使用できない<br />
        /// </returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Only the property ID is checked, against the current model; the value itself is not
            // examined here.
            return this.CheckMethodPropertyAvailable(value.ID);
        }
        #endregion

        #region DirectControl

        /// <summary>
        /// プロパティの設定が可能かどうか調べます。
        /// </summary>
        /// <param name="id">確認する ID。</param>
        /// <returns></returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // Only cooler and rack-temperature properties can be changed directly, depending on
            // model. SIL20A, SIL20ACXR and SIL30AC always allow CoolerTemperature_IsUsed, and
            // allow CoolerTemperature only while the cooler is in use. SIL30ACMP allows
            // CoolerTemperature and the three rack-temperature flags. Every other model and ID is
            // Unavailable.
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL30AC:
                    switch (id)
                    {
                        case "CoolerTemperature":
                            {
                                if (!_methodData.CoolerTemperature_IsUsed)
                                {
                                    return UCResourceResult.Unavailable;
                                }
                            }
                            break;
                        case "CoolerTemperature_IsUsed":
                            return UCResourceResult.OK;
                        default:
                            return UCResourceResult.Unavailable;
                    }
                    return UCResourceResult.OK;

                case EnumSamplerType.SIL30ACMP:
                    {
                        if (id == "CoolerTemperature" ||
                            id == "RackL_UseTemperatureControl" ||
                            id == "RackM_UseTemperatureControl" ||
                            id == "RackR_UseTemperatureControl")
                        {
                            return UCResourceResult.OK;
                        }
                    }
                    break;
            }

            return UCResourceResult.Unavailable;
        }
        /// <summary>
        /// Method プロパティを設定します。
        /// </summary>
        /// <param name="value">設定する <see cref="IUCKeyValue"/>。</param>
        /// <returns>
        /// OK：設定に成功した<br />
        /// Unavailable：<see cref="EResourceResult.Unavailable"/> 装置が接続されていない<br />
        /// AccessDenied：<see cref="EResourceResult.AccessDenied"/> キーロック中 <br />
        /// その他：値の設定に失敗した場合の結果 <br />
        /// </returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // ケーブル接続チェック
            if (!_cbm.Connected)
            {
                // Nothing is changed without a connected cable, and key lock on the device refuses
                // the change with AccessDenied.
                return UCResourceResult.Unavailable;
            }

            // キーロックに引っかかっていないかチェック
            if (_cbm.KeyLock)
            {
                return UCResourceResult.AccessDenied;
            }

            // The change is made on a clone, so a rejected value leaves _methodData untouched. The
            // old value and the property description are captured first for the audit log.
            MethodData newData = (MethodData)_methodData.Clone();
            IUCKeyValue oldValue = null;

            // メソッド情報の取得
            IUCKeyIdentification keyIden = _methodManager.GetDescription(value.ID);
            _methodManager.GetValue(newData, value.ID, out oldValue);

            // データをSILPARに反映
            IUCResourceResult ret = _methodManager.SetValue(newData, value);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            // SILPARをCBMへ送出
            List<SilPar> silPar = CreateSilPar(newData);
            _cbm.SetSilPar(silPar);
            SetSilPar(_methodData, silPar);

            if (NeedsOutoputAuditLog(value.ID))
            {
                // The audit log receives both the value before the change and the new value.
                OutputAuditLog(GetLabel(), GetEnLabel(), keyIden, oldValue, value, _resourceManger);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// 監査ログへ書き込むケースであるかを判断します。
        /// 装置が接続していて、システムが分析可能状態の場合に true を返します。
        /// </summary>
        /// <param name="id">ID。</param>
        /// <returns></returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // Audit logging happens only with a live connection and a system that is ready to run.
            if (!_cbm.Connected)
            {
                return false;
            }

            if (_statusData.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ダイレクトコントロールの SetProperty を実行します。
        /// </summary>
        /// <param name="resourceID">リソース ID。</param>
        /// <param name="value">値。</param>
        /// <returns><see cref="IUCResourceResult"/> 形式のプロパティリソース。</returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // resourceID is not consulted here. Availability is checked before SetMethodProperty,
            // and a refusal is returned without sending anything.
            IUCResourceResult result = this.CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return this.SetMethodProperty(value);
        }

        /// <summary>
        /// ダイレクトコントロールの GetProperty を実行します。
        /// </summary>
        /// <param name="resourceID">リソース ID。</param>
        /// <param name="propertyID">プロパティ ID。</param>
        /// <param name="value">値。</param>
        /// <returns></returns>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource can be read directly, and the property must pass the same
            // availability check as writes.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            IUCResourceResult result = this.CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        #endregion
        #region Action コマンド

        /// <summary>
        /// 洗浄（パージ）処理を行います。
        /// </summary>
        /// <returns>
        /// 正常に処理が実行されれば true, そうでなければ false を返します。
        /// </returns>
        internal bool Purge()
        {
            // The purge state is read before the command. The log entry chosen from it (start,
            // abort, ML skip or rinse skip) then names what this call did. Nothing is logged if
            // _cbm.Purge fails.
            PurgeStatus preState = this.GetPurgeState();
            if (_cbm.Purge())
            {
                this.AddPurgeLog(preState);
                return true;
            }
            return false;
        }

        /// <summary>
        /// オートサンプラの洗浄を行った履歴ログを記録します。
        /// </summary>
        /// <param name="state">洗浄実行前のステータス。</param>
        private void AddPurgeLog(PurgeStatus state)
        {
            switch (state)
            {
                // Each purge state maps to one log key; None writes nothing.
                case PurgeStatus.Ready:     // 洗浄 (パージ)
                    this.AddActivityLogWithLabel(
                        Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "PurgeStart");
                    break;
                case PurgeStatus.Purging:   // 中断
                    this.AddActivityLogWithLabel(
                        Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "PurgeAbort");
                    break;
                case PurgeStatus.PurgingML: // ML洗浄スキップ
                    this.AddActivityLogWithLabel(
                        Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "PurgeSkipML");
                    break;
                case PurgeStatus.PurgingRinse:  // 洗浄液洗浄スキップ
                    this.AddActivityLogWithLabel(
                        Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "PurgeSkipRinse");
                    break;
            }
        }

        /// <summary>
        /// オートサンプラの洗浄ステータスを取得します。
        /// </summary>
        /// <returns>オートサンプラの洗浄ステータス。</returns>
        private PurgeStatus GetPurgeState()
        {
            // The checks run in order. The STATUS2 0x08000000 bit comes first, with 0x80000000
            // then choosing needle wash over rinse. The two bypass bits follow, both reported as
            // rinse, then STATUS1 0x00000800 as purging; otherwise the state is ready.
            if ((_cbm.Mon.STATUS2 & 0x08000000u) == 0x08000000u)
            {
                if ((_cbm.Mon.STATUS2 & 0x80000000u) == 0x80000000u)
                {
                    // ニードルワッシュ
                    return PurgeStatus.PurgingML;
                }
                else
                {
                    // 洗浄液洗浄
                    return PurgeStatus.PurgingRinse;
                }
            }
            else if ((_cbm.Mon.STATUS2 & 0x10000000u) == 0x10000000u)
            {
                // 洗浄液洗浄バイパス
                return PurgeStatus.PurgingRinse;
            }
            else if ((_cbm.Mon.STATUS2 & 0x20000000u) == 0x20000000u)
            {
                // ニードルワッシュバイパス
                return PurgeStatus.PurgingRinse;
            }
            else if ((_cbm.Mon.STATUS1 & 0x00000800u) == 0x00000800u)
            {
                // 中断
                return PurgeStatus.Purging;
            }
            else
            {
                // 洗浄(パージ)
                return PurgeStatus.Ready;
            }
        }

        /// <summary>
        /// オートサンプラのリンス処理を行います。
        /// </summary>
        /// <returns>
        /// 成功すれば true を返します。失敗した場合は false を返します。
        /// </returns>
        internal bool Rinse()
        {
            // ポンプ動作中は実行しない
            if ((_cbm.Mon.SILST & 0x08) == 0x08)
            {
                // While SILST bit 0x08 is set, the rinse is refused and false is returned. A
                // successful rinse is logged.
                return false;
            }

            if (_cbm.Rinse())
            {
                this.AddActivityLogWithLabel(
                    Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "RinseStart");
                return true;
            }
            return false;
        }

        /// <summary>
        /// オートサンプラの日本語名を返します。
        /// </summary>
        /// <returns>オートサンプラの日本語名。</returns>
        private string GetLabel()
        {
            // The localized label from the current resources; GetEnLabel reads the same key with
            // the invariant culture.
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;
        }

        /// <summary>
        /// オートサンプラの英語名を返します。
        /// </summary>
        /// <returns>オートサンプラの英語名。</returns>
        private string GetEnLabel()
        {
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.ResourceManager.GetString("SAMPLER", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// 装置固定情報のシリアライザを返します。
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Each serializer getter hands back the static serializer of its data type.
            return ConfigData.Serializer;
        }
        /// <summary>
        /// 分析メソッドのシリアライザを返します。
        /// </summary>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// ステータスのシリアライザを返します。
        /// </summary>
        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        /// <summary>
        /// DeviceRunState が ReadyForRunに遷移した際の処理を行います。
        /// </summary>
        private void OnEnterRunState()
        {
            // Called from UpdateStatusData only on entry into the run state.
            OutputDataAuditTrail();
        }

        /// <summary>
        /// データの監査証跡を出力する
        /// </summary>
        private void OutputDataAuditTrail()
        {
            // No entry is written unless the device is initialised for a run and a method is
            // present. Models other than SIL30ACMP also skip the entry when rack checking is on.
            if (!DeviceInitializedForRun)
            {
                return;
            }

            if (_methodData == null)
            {
                return;
            }

            if (_configData.Model != EnumSamplerType.SIL30ACMP && _methodData.CheckRackInAnalysis)
            {
                return;
            }

            // The current vial from monitor data uses the tray times 1000 plus vial encoding. 2015
            // gives tray 2; a value below 1000 gives tray 0, counted as tray 1; 20003 gives 20,
            // the control vial, which becomes tray 0 on SIL30ACMP and ends the method on other
            // models.
            int vialVal = _cbm.Mon.VIAL;
            if (vialVal <= 0)
            {
                return;
            }
            int traynum = vialVal / 1000;
            if (traynum == 0)
            {
                traynum = 1;
            }
            else if (traynum == 20)
            {
                if (_configData.Model != EnumSamplerType.SIL30ACMP)
                {
                    return;
                }
                traynum = 0;
            }

            string info = Properties.Resources.DataAuditTrail_InstInfo;
            string enInfo = GetEnString("DataAuditTrail_InstInfo");
            string rackName = string.Empty;
            string enRackName = string.Empty;

            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                string rackName_mp;
                string enRackName_mp;
                GetRackName_30ACMP(traynum, out rackName_mp, out enRackName_mp);
                // For SIL30ACMP, the needle stroke of the matching rack definition is added next
                // to the rack name.
                int needleStroke = this.GetNeedelStroke_30ACMP(traynum);

                rackName = string.Format(Properties.Resources.DataAuditTrailFormat_RackInfo_MP,
                                                rackName_mp, needleStroke);
                enRackName = string.Format(GetEnString("DataAuditTrailFormat_RackInfo_MP")
                                                , enRackName_mp, needleStroke);
            }
            else
            {
                string rackName1;
                string enRackName1;
                GetRackName(traynum, out rackName1, out enRackName1);

                rackName = string.Format(Properties.Resources.DataAuditTrailFormat_RackInfo, rackName1);
                enRackName = string.Format(GetEnString("DataAuditTrailFormat_RackInfo"), enRackName1);
            }

            string output = string.Format("{0}{1}", info, rackName);
            string enOutput = string.Format("{0}{1}", enInfo, enRackName);
            // The entry goes out through NotifyControlError with the data-audit-trail code, in
            // both the local and the invariant-culture text.
            NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, output, enOutput);
        }

        /// <summary>
        /// リソース名を英語で取得する。
        /// </summary>
        /// <param name="name">リソース名称。</param>
        /// <param name="manager">対象を含む <see cref="System.Resources.ResourceManager"/>。null の場合はこのアセンブリのリソースを使用します。</param>
        /// <returns>リソース名を英語で取得する。</returns>
        private string GetEnString(string name, System.Resources.ResourceManager manager = null)
        {
            // Defaults to this assembly's resources; the invariant culture returns the
            // neutral-culture text.
            if (manager == null)
            {
                manager = Properties.Resources.ResourceManager;
            }
            return manager.GetString(name, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ラックの日本語テキストを取得する
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="rackName">日本語ラック名称</param>
        /// <param name="enRackName">英語ラック名称</param>
        private void GetRackName(int trayNo, out string rackName, out string enRackName)
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Reads the rack code live from monitor data, not from _statusData. trayNo matters
            // only in the changer case, and an unknown code leaves both names empty.
            int rackCode = _cbm.Mon.SILRACK;

            // ラックチェンジャー付かどうか
            if (rackCode == 0x48)
            {
                GetRackName_RackChanger(trayNo, out rackName, out enRackName);
                return;
            }

            switch (rackCode)
            {
                case 0x31: // 1.5mL
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_1P5ML;
                    enRackName = GetEnString("RackName_1P5ML");
                    break;

                case 0x41: // 1.5mL Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_1P5ML_COOL;
                    enRackName = GetEnString("RackName_1P5ML_COOL");
                    break;

                case 0x42: // 1mL Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_1ML_COOL;
                    enRackName = GetEnString("RackName_1ML_COOL");
                    break;

                case 0x43: // 4mL Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_4ML_COOL;
                    enRackName = GetEnString("RackName_4ML_COOL");
                    break;

                case 0x44: // MTP96(96WP) Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MTP_96_COOL;
                    enRackName = GetEnString("RackName_MTP_96_COOL");
                    break;

                case 0x45: // MTP384(384WP) Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MTP_384_COOL;
                    enRackName = GetEnString("RackName_MTP_384_COOL");
                    break;

                case 0x46: // DWP96 Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_DWP_96_COOL;
                    enRackName = GetEnString("RackName_DWP_96_COOL");
                    break;

                case 0x47: // DWP384 Cool
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_DWP_384_COOL;
                    enRackName = GetEnString("RackName_DWP_384_COOL");
                    break;
                default:
                    // Do nothing
                    break;
            }
        }

        /// <summary>
        /// ラックチェンジャー付きのラック名称を取得する
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="rackName">日本語ラック名称</param>
        /// <param name="enRackName">英語ラック名称</param>
        private void GetRackName_RackChanger(int trayNo, out string rackName, out string enRackName)
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Trays outside 0 to 12 give empty names; tray 0 falls into the first stack.
            if (trayNo < 0 || trayNo > 12)
            {
                // あり得ない値の場合
                return;
            }

            int changerCode = 0;
            if (trayNo <= 3)
            {
                changerCode = _cbm.Mon.CHANGERSTACK1;
            }
            else if (trayNo <= 6)
            {
                changerCode = _cbm.Mon.CHANGERSTACK2;
            }
            else if (trayNo <= 9)
            {
                changerCode = _cbm.Mon.CHANGERSTACK3;
            }
            else if (trayNo <= 12)
            {
                changerCode = _cbm.Mon.CHANGERSTACK4;
            }

            // Stack codes 1, 2, 4, 3 and 7 have names; any other code leaves both names empty.
            switch (changerCode)
            {
                case 1:
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_RC_MTP96;
                    enRackName = GetEnString("RackName_RC_MTP96");
                    break;
                case 2:
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_RC_MTP384;
                    enRackName = GetEnString("RackName_RC_MTP384");
                    break;
                case 4:
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_RC_DWP96;
                    enRackName = GetEnString("RackName_RC_DWP96");
                    break;
                case 3:
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_RC_DWP384;
                    enRackName = GetEnString("RackName_RC_DWP384");
                    break;
                case 7:
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_RC_1P5ML;
                    enRackName = GetEnString("RackName_RC_1P5ML");
                    break;
                default:
                    // Do nothing
                    break;
            }
        }

        /// <summary>
        /// 30AC+MPのラック名称を取得する
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <param name="rackName">日本語ラック名称</param>
        /// <param name="enRackName">英語ラック名称</param>
        private void GetRackName_30ACMP(int trayNo, out string rackName, out string enRackName)
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Trays outside 0 to 6 give empty names, and tray 0 is the control vial. The rest use
            // the rack order to pick the L, M or R rack ID from monitor data.
            if (trayNo < 0 || trayNo > 6)
            {
                // あり得ない値の場合
                return;
            }

            if (trayNo == 0)
            {
                rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_ControlVial;
                enRackName = GetEnString("RackName_ControlVial");
                return;
            }

            // 0xFC stays for any tray not matched below, which leads to empty names.
            int rackId = 0xFC; // 不明　
            if (_configData.RackOrder == 0)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackId = _cbm.Mon.LRACKID;
                        break;
                    case 3:
                    case 4:
                        rackId = _cbm.Mon.MRACKID;
                        break;
                    case 5:
                    case 6:
                        rackId = _cbm.Mon.RRACKID;
                        break;
                }
            }
            else
            {
                switch (trayNo)
                {
                    case 1:
                    case 4:
                        rackId = _cbm.Mon.LRACKID;
                        break;
                    case 2:
                    case 5:
                        rackId = _cbm.Mon.MRACKID;
                        break;
                    case 3:
                    case 6:
                        rackId = _cbm.Mon.RRACKID;
                        break;
                }
            }

            switch (rackId)
            {
                case SILRack.RACKID_30ACMP_MTP96:  // MTP96
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MP_MTP96;
                    enRackName = GetEnString("RackName_MP_MTP96");
                    break;
                case SILRack.RACKID_30ACMP_MTP384: // MTP384 
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MP_MTP384;
                    enRackName = GetEnString("RackName_MP_MTP384");
                    break;
                case SILRack.RACKID_30ACMP_DWP96:  // DWP96
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MP_DWP96;
                    enRackName = GetEnString("RackName_MP_DWP96");
                    break;
                case SILRack.RACKID_30ACMP_DWP384: // DWP384
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MP_DWP384;
                    enRackName = GetEnString("RackName_MP_DWP384");
                    break;
                case SILRack.RACKID_30ACMP_1P5ML: // 1.5mL
                    rackName = Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.RackName_MP_1P5ML;
                    enRackName = GetEnString("RackName_MP_1P5ML");
                    break;
                default:
                    // Do nothing
                    break;
            }
            return;
        }

        /// <summary>
        /// ニードルストローク値を 30ACMP 用に整形
        /// </summary>
        /// <param name="trayNo">トレイ番号。</param>
        /// <returns>整形されたニードルストローク値。</returns>
        private int GetNeedelStroke_30ACMP(int trayNo)
        {
            // Finds the rack definition ID for the tray's L, M or R position, then returns the
            // needle stroke of the first rack definition with that ID. Out-of-range trays and
            // unmatched IDs return 0.
            if (trayNo < 0 || trayNo > 6)
            {
                // あり得ない値の場合
                return 0;
            }

            byte rackDef = 0;
            if (_configData.RackOrder == 0)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackDef = _cbm.Mon.LRACKDEF;
                        break;
                    case 3:
                    case 4:
                        rackDef = _cbm.Mon.MRACKDEF;
                        break;
                    case 5:
                    case 6:
                        rackDef = _cbm.Mon.RRACKDEF;
                        break;
                }
            }
            else
            {
                switch (trayNo)
                {
                    case 1:
                    case 4:
                        rackDef = _cbm.Mon.LRACKDEF;
                        break;
                    case 2:
                    case 5:
                        rackDef = _cbm.Mon.MRACKDEF;
                        break;
                    case 3:
                    case 6:
                        rackDef = _cbm.Mon.RRACKDEF;
                        break;
                }
            }

            int needleStroke = 0;
            foreach (RckDef def in _cbm.Rck.Rack)
            {
                if (rackDef == def.ID)
                {
                    needleStroke = def.NDLSTK;
                    break;
                }
            }
            return needleStroke;
        }

        /// <summary>
        /// 機器がオフラインになった時に発生。
        /// </summary>
        protected override void OnOfflineDevice()
        {
            // Resetting to eUnknown makes the next running state count as a transition again, so
            // OnEnterRunState fires after a reconnect.
            _systemRunState = EDeviceRunStates.eUnknown;
        }

        /// <summary>
        /// リソースが解放されるときに発生します。
        /// </summary>
        /// <param name="disposing">解放するかどうかを示す値。</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches both handlers and drops the connection before the base class disposes, so
            // this object no longer receives monitor or error events from that connection.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
                _cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);
                _cbm = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// オートサンプラの洗浄ステータス
        /// </summary>
        private enum PurgeStatus : int
        {
            /// <summary>なし</summary>
            None = 0,
            /// <summary>洗浄可能</summary>
            Ready = 1,
            /// <summary>洗浄中</summary>
            Purging = 2,
            /// <summary>ML洗浄中</summary>
            PurgingML = 3,
            /// <summary>洗浄液洗浄中</summary>
            PurgingRinse = 4,
        }
    }
}
