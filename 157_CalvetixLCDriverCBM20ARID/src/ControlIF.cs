/*
 * Connects one RID detector, configured on module port A or B, to the universal-control base class
 * through a shared CBM connection, and turns that framework's config, method, status, data and
 * request calls into CBM parameter, program and buffer operations. SetCbm must run after config
 * data is set, because it registers the module with the port number and unit ID from `_configData`
 * and keeps the returned configuration number for later program downloads and device-info queries.
 * Method edits reach the CBM either through whole-method download or one property at a time, and
 * each path writes the sent values back into `_methodData`. Status flows the other way: each
 * MonitorDataReceived event refreshes device states and `_statusData` from the CBM monitor buffer.
 * Buffer, monitor and status-log indexes are all chosen by the configured port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// RIDコントロールインタフェースクラス
    /// </summary>
    /// <remarks>RIDのコントロールをインターフェースします。</remarks>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData,
                                             ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
        ICbmModule
    {
        /// <summary>
        /// Gives other classes in this assembly the connection set by SetCbm; it is null before
        /// SetCbm and again after Dispose.
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            get { return this._cbm; }
        }

        #region CBM Mon idx
        /// <summary>   STATUS1 のバッファ先頭位置 </summary>
        private const int IDX_MON_STATUS1 = 587;
        #endregion
        #region Members

        #region UCResources
        /// <summary>コンフィグリソース </summary>
        private ConfigResources _configResources;
        /// <summary>メソッドリソース </summary>
        private MethodResources _methodResources;
        /// <summary>ステータスリソース </summary>
        private StatusResources _statusResources;
        #endregion
        #region direct control
        /// <summary>
        /// Direct Controlリクエスト処理クラス
        /// </summary>
        private Calvetix.LCDriver.LCBase.ResourceRequestHandler _resourceRequestHandler;
        /// <summary>
        /// アクションリクエスト処理クラス
        /// </summary>
        private ActionRequestHandler _actionRequestHandler;
        #endregion
        #region trace param
        /// <summary>
        /// クロマトデータ、補助データ、モニターデータの情報
        /// </summary>
        private TraceRunInfo _traceInfo;
        #endregion
        #region module
        /// <summary>
        /// CBM net module
        /// </summary>
        private ICbmConnection _cbm;


        /// <summary>
        /// メソッドパラメータのアクセッサ
        /// </summary>
        private MethodParams _methodParams;
        /// <summary>
        /// ステータスパラメータのアクセッサ
        /// </summary>
        private StatusParams _statusParams;

        /// <summary>
        /// 設定番号
        /// </summary>
        private int _cnfNo = -1;
        #endregion

        /// <summary>
        /// Stop time used when setting up chromatogram buffering, in minutes before conversion.
        /// </summary>
        private double AcquisitionStopTime
        {
            get
            {
                // The method's own acquisition stop time wins only when the method enables it;
                // otherwise the system-wide stop time is used.
                if ( _methodData.UseAcquisitionStopTime )
                    return _methodData.AcquisitionStopTime;
                return SystemStopTime;
            }
        }

        /// <summary>
        /// ゲインの値を算出する
        /// </summary>
        private double Gain
        {
            // Gain doubles per sensitivity step and is divided by 5, so sensitivity 3 gives 2^3 /
            // 5 = 1.6 and sensitivity 0 gives 0.2.
            get { return Math.Pow(2, (double)_methodData.Sensitivity) / 5.0; }
        }

        /// <summary>
        /// 履歴出力用リソース
        /// </summary>
        private System.Resources.ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        public ControlIF()
        {
            // urce生成
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;
            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            // Routes every method-property check and set from the resource layer through
            // CheckSetMethodProperty and SetMethodProperty, so resource edits are checked and sent
            // to the CBM rather than only stored locally.
            this._methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
            this._methodResources.SetValueHandle = new UCResourcesSetValueDelegate(this.SetMethodProperty);
            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            // Status resources read straight from `_statusData`, so UpdateStatusData changes are
            // visible to them without rebinding.
            this._statusResources.DataSource = this._statusData;

            #region direct control
            // Direct-control get/set requests are served by the two private methods below; the
            // resource ID is passed through to them.
            this._resourceRequestHandler = new Calvetix.LCDriver.LCBase.ResourceRequestHandler
                (
                    new Calvetix.LCDriver.LCBase.UCDirectControlSetValueDelegate(SetDirectControlProperty),
                    new Calvetix.LCDriver.LCBase.UCDirectControlGetValueDelegate(GetDirectControlProperty)
                );
            // The action handler receives this instance so it can call the internal actions such
            // as DetZero, Balance and the purge commands.
            this._actionRequestHandler = new ActionRequestHandler(this);
            #endregion
            this._traceInfo = new TraceRunInfo();

            this._methodParams = new MethodParams();
            this._statusParams = new StatusParams();
        }
        #endregion

        #region Base override

        /// <summary>
        /// Checks the unit's model first so a mismatched unit aborts before anything is read, then
        /// pulls the method from the CBM into `_methodData`, then refreshes resources and trace
        /// info from it.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            this.CheckRidType();
            // CBM上のLCパラメータからメソッドを取得する。
            this.UploadMethodData();
            this.OnMethodDataChanged();
        }

        /// <summary>
        /// Config data is accepted only when it carries a device configuration.
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Property descriptions are reloaded only on first use or when the model changes,
            // which avoids rereading them on every config set.
            if ( !this._configManager.DescriptionLoaded || ( data.Model != _configManager.Model ) )
            {
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }

            // The parameter accessors are rebound to the configured port and reinitialized, so the
            // port must be known before any parameter is built or read.
            this._methodParams.ModulePort = this._configData.ModulePort;
            this._methodParams.Initialize();
            this._statusParams.ModulePort = this._configData.ModulePort;
            this._statusParams.Initialize();
        }

        /// <summary>
        /// Rebinds all three property managers and the trace info to the new config, in that order,
        /// because method descriptions depend on the model, port and recycle-valve use set just
        /// before loading them.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;
            _methodManager.Model = _configData.Model;
            _methodManager.ModulePort = _configData.ModulePort;
            _methodManager.UseRecycleValve = _configData.UseRecycleValve;
            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            // Monitor buffering is requested here and again in SetCbm; whichever runs while `_cbm`
            // is set actually performs it.
            SetupMonitorTrace();
        }

        /// <summary>
        /// Monitorデータの取得設定を行う
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Before SetCbm there is no connection, so this returns without effect and relies on
            // SetCbm calling it again.
            if ( this._cbm == null )
                return;
            // Trace numbers are 1-based and map through the port's monitor table, which holds two
            // entries.
            for ( int trace = 1; trace <= this._traceInfo.NumMonitorTraces; trace++ )
            {
                this._cbm.SetupMonitorBuffering( GetMonitorTraceIndex( trace ), true );
            }
        }

        /// <summary>
        /// Rebinds method resources and trace info to the current method and copies the
        /// data-acquisition flag into status so the status view matches the method.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;
            _methodManager.UpdatePropertyDescription();
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();
            // In demo mode with a connection, buffering is prepared immediately since no real
            // run-ready signal drives it.
            _statusData.DataAcquisition = this._methodData.DataAcquisition;
            // デモモード時はデータ取得のセットアップを行う
            if ( DemoMode && this._cbm != null )
                this.OnReadyForRun();
        }

        protected override void OnNotfyMethodPropertyChanged( string id )
        {
            base._methodManager.UpdatePropertyDescription( id );
        }

        /// <summary>
        /// Outside demo mode the base class decides whether download is allowed.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            // デモモードの場合は、CBM判定を抜いて、常にダウンロード可能とする。
            if ( this.DemoMode )
                return true;
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// Downloads a method in a fixed order: auto-zero, LC parameters, auto-purge, time program,
        /// then the remaining fields copied into `_methodData`. Returns false only when overlap
        /// injection is on and the method is not new; `_cbm` must already be set.
        /// </summary>
        protected override bool OnDownloadMethod( MethodData data, bool newMethod )
        {
            // Overlap injection時はカラム切替、メソッド差替はエラーを返す(システム上は頻繁に生じる)
            if ( this._cbm.EnableOverlapInjection )
            {
                if ( !newMethod )
                    return false;
            }

            // Auto-zero is sent separately per port because it is not among the LC parameters
            // built below.
            this._cbm.EnableAutoZero( _configData.ModulePortNumber, data.AutoZero );

            // ダウンロード
            List<LCPAR> updatedParams = this._methodParams.GetLCParams( data );
            // Only parameters the accessor builds from the incoming method are sent, and the same
            // list is written back into `_methodData` so local data matches what the CBM received.
            this._cbm.SetParameters( updatedParams );
            this._methodParams.SetLCParams( this._methodData, updatedParams );

            // AUTOPURGE関連
            SetAutoPurgeParam( data );

            #region TimeProgram

            // ダウンロード
            if ( data.TimeProgram != null )
            {
                // The time program is converted to an LPRG and stored under the configuration
                // number obtained in SetCbm.
                LPRG lprg = LPRGHelper.CreateProgram( data.TimeProgram );
                this._cbm.SetProgram( _cnfNo, lprg );
                _methodData.TimeProgram = data.TimeProgram;
            }

            #endregion
            // These fields are copied directly because the LC parameter write-back above does not
            // carry them.
            _methodData.AutoZero = data.AutoZero;
            _methodData.DataAcquisition = data.DataAcquisition;
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.SamplingRate = data.SamplingRate;
            _methodData.Sensitivity = data.Sensitivity;
            return true;
        }

        /// <summary>
        /// Autopurge の設定を行う
        /// </summary>
        /// <param name="data"></param>
        private void SetAutoPurgeParam( MethodData data )
        {
            // Writes purge settings into the shared auto-purge method object for the configured
            // port only, leaving the other port's values as they are. Port A uses CBM index 0 and
            // port B index 1 for the purge time call; any other port value changes nothing.
            AutoPurgeMethodData autoPurge = this._cbm.AutoPurge.Method;
            int time = data.DetectorPurgeTime;
            switch ( _configData.ModulePort )
            {
                case EnumModulePort.A:
                    this._cbm.AutoPurge.Method.RIDetectorA_ExecutePurge = data.ExecuteDetectorPurge;
                    autoPurge.RIDetectorA_PurgeTime = time;
                    // Large-scale flag is true only when the method mode is LargeScale.
                    autoPurge.RIDAModeLargeScale = ( data.Mode == MethodData.EnumMode.LargeScale );
                    this._cbm.SetRIDAutoPurgeTime( 0, time );
                    break;
                case EnumModulePort.B:
                    this._cbm.AutoPurge.Method.RIDetectorB_ExecutePurge = data.ExecuteDetectorPurge;
                    autoPurge.RIDetectorB_PurgeTime = time;
                    autoPurge.RIDBModeLargeScale = ( data.Mode == MethodData.EnumMode.LargeScale );
                    this._cbm.SetRIDAutoPurgeTime( 1, time );
                    break;
            }

        }

        /// <summary>
        /// Prepares one data buffer per chromatogram trace and one status log per auxiliary trace
        /// before a run.
        /// </summary>
        protected override void OnReadyForRun()
        {
            for ( int trace = 1; trace <= this._traceInfo.NumChromTraces; ++trace )
            {
                // Each buffer gets the trace's acquire flag, a period derived from the sampling
                // rate, and the acquisition stop time converted with UnitConverter.MIN2CMIN into
                // the CBM's unit.
                this._cbm.SetupBuffering( this.GetDataBufferIndex( trace ),
                                           _traceInfo.GetChromTraceAcquire( trace ),
                                           SamplingRate.GetPeriod( this._methodData.SamplingRate ),
                                          UnitConverter.MIN2CMIN( this.AcquisitionStopTime ) );
            }

            for ( int trace = 1; trace <= this._traceInfo.NumAuxTraces; ++trace )
            {
                this._cbm.SetupStatusLog( this.GetStatusLogIndex( trace ), true );
            }
        }

        protected override void OnDoDirectControl( string xmlDirectInfo )
        {
        }

        /// <summary>
        /// Parses an XML control request and dispatches it: GetProperty and SetProperty go to the
        /// resource handler with the request data, and any other command name is passed to the
        /// action handler.
        /// </summary>
        protected override string OnDoRequestResponse( string xmlRequest )
        {
            var xs = ControlRequest.Serializer;

            // 有効なRequest情報チェック
            var reader = XmlReader.Create( new System.IO.StringReader(xmlRequest) );
            // CanDeserialize consumes the reader, so the request is deserialized from a fresh
            // StringReader over the same text below.
            if ( !xs.CanDeserialize( reader ) )
                throw ExceptionHelper.CreateArgumentException( MessageString.Exception_InvalidRequestXml, true );

            // Request解析
            var request = xs.Deserialize( new System.IO.StringReader(xmlRequest) ) as ControlRequest;
            // コマンド毎の処理
            if ( request.Command == EnumCommonActionCommand.GetProperty.ToString() )
            {
                return this._resourceRequestHandler.GetPropertyAction( request.Data );
            }
            else if ( request.Command == EnumCommonActionCommand.SetProperty.ToString() )
            {
                return this._resourceRequestHandler.SetPropertyAction( request.Data );
            }
            return _actionRequestHandler.ExecuteAction( request.Command );
        }

        /// <summary>
        /// クロマトトレース数
        /// </summary>
        protected override int NumChromTraces
        {
            get { return this._traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// 補助トレース数
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }


        /// <summary>
        /// Returns time and value arrays for one chromatogram trace; a trace that is not acquired
        /// yields two empty arrays with endOfData true, so callers see it as already finished.
        /// </summary>
        protected override void GetChromTraceData( int traceNumber, out double[] time, out double[] chromData, out bool endOfData )
        {
            if ( _traceInfo.GetChromTraceAcquire( traceNumber ) )
            {
                if ( _configData.Model == EnumRidType.RID20A_410 )
                {
                    // Only the RID20A_410 model passes Gain to the buffer read, so its chromatogram
                    // values are scaled by the sensitivity gain. Every other model is read without
                    // a gain argument.
                    this._cbm.GetDataBuffer( this.GetDataBufferIndex( traceNumber ) ).GetTraceData( out time, out chromData, out endOfData, this.Gain );
                    return;
                }

                this._cbm.GetDataBuffer( this.GetDataBufferIndex( traceNumber ) ).GetTraceData( out time, out chromData, out endOfData );
            }
            else
            {
                time = new double[] { };
                chromData = new double[] { };
                endOfData = true;
            }
        }

        /// <summary>
        /// Auxiliary data comes from the port's status-log buffer; the trace number only selects
        /// the buffer through GetStatusLogIndex, which returns one index per port.
        /// </summary>
        protected override void GetAuxTraceData( int traceNumber, out double[] time, out double[] data, out bool endOfData )
        {
            this._cbm.GetStLogBuffer( this.GetStatusLogIndex( traceNumber ) ).GetTraceData( out time, out data, out endOfData );
        }

        /// <summary>
        /// RIDのモニタートレース数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// モニターデータ情報の取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceDataInfo GetMonitorTraceDataInfo( int traceNumber )
        {
            // Trace names are refreshed from current status before the info is handed out, so they
            // follow status changes.
            this._traceInfo.UpdateMonitorTraceName( this._statusData );
            // traceNumber is 1-based, so trace 1 reads element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Reads a monitor trace from the CBM monitor buffer chosen by port and trace number, along
        /// with whether the data includes the start and the start index.
        /// </summary>
        protected override void GetMonitorTraceData( int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex )
        {
            this._cbm.GetMonitorDataBuffer( GetMonitorTraceIndex( traceNumber ) ).GetTraceData( out time, out monitorData, out containsStart, out startIndex );
        }

        /// <summary>
        /// Chromatogram buffer index per 1-based trace for port A; with one entry, only trace 1 is
        /// valid.
        /// </summary>
        static readonly int[] BUFFERTABLE_A = new int[]
            {
                0
            };
        /// <summary>
        /// Same for port B, which maps trace 1 to buffer 2.
        /// </summary>
        static readonly int[] BUFFERTABLE_B = new int[]
            {
                2
            };

        /// <summary>
        /// 各ポートにおけるモニターN番目の種類のCBM上のモニターIDXを取得するためのテーブル
        /// </summary>
        static readonly int[] MONITORTABLE_A = new int[]
            {
                MDBufMon.INDEX_MONITOR_DET1_CH1,
                MDBufMon.INDEX_MONITOR_ACELLT
            };
        /// <summary>
        /// Port B counterpart of the monitor table above; trace 1 is the detector channel and trace
        /// 2 the cell temperature monitor.
        /// </summary>
        static readonly int[] MONITORTABLE_B = new int[]
            {
                MDBufMon.INDEX_MONITOR_DET2_CH1,
                MDBufMon.INDEX_MONITOR_BCELLT
            };

        /// <summary>
        /// Maps a 1-based monitor trace to a CBM monitor index: port A trace 2 gives
        /// INDEX_MONITOR_ACELLT. A port other than A or B yields -1, and a trace number beyond the
        /// table throws IndexOutOfRangeException.
        /// </summary>
        private int GetMonitorTraceIndex( int traceNumber )
        {
            int index = -1;
            switch(_configData.ModulePort)
            {
                case EnumModulePort.A:
                    index = MONITORTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    index = MONITORTABLE_B[traceNumber - 1];
                    break;
            }
            return index;
        }


        /// <summary>
        /// Decides the stop time given to trace info and, in system stop-time mode, possibly to the
        /// CBM.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // With method stop time enabled the CBM stop time is left alone and only trace info is
            // updated.
            if ( OptionalSettings.Settings.MethodStopTimeEnabled )
            {
                // Method StopTimeの場合は、CBM 終了時刻設定値を更新せず時刻を直接格納する
                this._traceInfo.StopTime = SystemStopTime;
            }
            else
            {
                // System StopTimeの場合は、System StopTimeを更新し、CBMの終了時刻を更新する
                if ( Math.Abs( SystemStopTime - 0.0 ) < LC_Constant.DoubleEpsilon ) //SystemStopTimeが0は、TimeProgram最終時刻 + 既定停止時間 を採用する。
                {
                    double updatingStopTime = this.GetUpdatingStopTime();
                    // The CBM stop time is only ever raised here; if the derived time is shorter
                    // than the CBM's current value, only trace info takes the shorter time.
                    if ( UnitConverter.MIN2CMIN( updatingStopTime ) < this._cbm.StopTime )
                    {
                        // 設定する停止時間のほうが小さい場合は、CBMへの時間設定は変更しない。
                        this._traceInfo.StopTime = updatingStopTime;
                        return;
                    }

                    this._cbm.StopTime = UnitConverter.MIN2CMIN( updatingStopTime );
                    this._traceInfo.StopTime = updatingStopTime;
                    return;
                }

                // A nonzero system stop time is used as is and is not sent to the CBM.
                this._traceInfo.StopTime = SystemStopTime;
            }
        }

        /// <summary>
        /// CBMの終了時刻を更新できる時刻
        /// </summary>
        /// <returns></returns>
        private double GetUpdatingStopTime()
        {
            // An empty or missing time program gives just the default stop time; otherwise the
            // last entry's time plus the default, so the list is assumed to end with its latest
            // step.
            if ( _methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0 )
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }



        /// <summary>
        /// An empty or null identifier returns null instead of asking the base class.
        /// </summary>
        protected override IUCResources GetResources( string identifier )
        {
            if ( string.IsNullOrEmpty( identifier ) )
                return null;
            return base.GetResources( identifier );
        }


        #region リソース取得
        /// <summary>
        /// コンフィグリソース を取得
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }
        /// <summary>
        /// メソッドリソース を取得
        /// </summary>
        /// <remarks>null を返したときはメソッドリソースを持たないことを示す</remarks>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }
        /// <summary>
        /// ステータスリソース を取得
        /// </summary>
        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }
        #endregion


        #endregion

        /// <summary>
        /// CBMモジュール参照を設定
        /// </summary>
        /// <param name="cbm"></param>
        public void SetCbm( ICbmConnection cbm )
        {
            // CBMに自信を登録する。
            this._cnfNo = cbm.ConnectModule( EnumComponentID.RID, _configData.ModulePortNumber, new string[] { this._configData.UnitID } );
            if ( this._cnfNo < 0 )
                throw ExceptionHelper.CreateUCControlException( UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true );
            // Handlers are detached from any earlier connection first so events from it no longer
            // reach this instance and no handler is attached twice.
            if ( this._cbm != null )
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
            }
            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += OnCbmCommError;
            this._cbm.MonitorDataReceived += UpdateStatusData;

            // System-check values and monitor buffering both need `_cbm`, so they come after the
            // assignment.
            this.SetSystemCheckParameters();

            this.SetupMonitorTrace();
        }

        #region Properties
        /// <summary>
        /// システム接続
        /// </summary>
        public bool IsSyscon
        {
            // This module always reports that it is not the system controller.
            get { return false; }
        }

        /// <summary>
        /// 通信アドレス
        /// </summary>
        public string Address
        {
            get
            {
                // Address, SubAddress and ConnectionType each return null when config or
                // connection info is missing.
                if ( this._configData != null && this._configData.ConnectionInfo != null )
                    return this._configData.ConnectionInfo.Address;
                return null;
            }
        }

        /// <summary>
        /// CBMサブアドレス
        /// </summary>
        public string SubAddress
        {
            get
            {
                if ( this._configData != null && this._configData.ConnectionInfo != null )
                    return this._configData.ConnectionInfo.SubAddress;
                return null;
            }
        }

        /// <summary>
        /// 接続種別を取得
        /// </summary>
        /// <remarks>CBM_Net 接続 CBM/CBI 接続(SV-CBI) SV-LAN</remarks>
        public string ConnectionType
        {
            get
            {
                if ( this._configData != null && this._configData.ConnectionInfo != null )
                    return this._configData.ConnectionInfo.Type;
                return null;
            }
        }

        /// <summary>
        /// デモモードを取得
        /// </summary>
        /// <remarks>デモモードの場合はtrue</remarks>
        public bool DemoMode
        {
            get
            {
                // With no config loaded demo mode is treated as off.
                if ( this._configData == null )
                    return false;
                return this._configData.DemoMode;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// CBM通信エラー発生処理
        /// </summary>
        /// <param name="code"></param>
        private void OnCbmCommError( int code )
        {
            // 通信エラーが発生したらオフラインにしなければならない
            OfflineDevice();
        }
        #endregion

        #region Method Param

        /// <summary>
        /// メソッドを取得し、コンフィグデータを更新する
        /// </summary>
        private void UploadMethodData()
        {
            // Reads current values from the CBM into `_methodData` through the parameter accessor;
            // `_cbm` must already be set.
            this._methodParams.UpdateValues( this._methodData, this._cbm );
        }

        #endregion

        #region Status Param

        /// <summary>
        /// ステータスを取得
        /// </summary>
        private void UpdateStatusData()
        {
            // Called on every MonitorDataReceived event; before initialization finishes it returns
            // without changing any state.
            if ( !DeviceInitialized )
                return;
            // WSの状態監視を取得
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = EDeviceReadyStates.eReady;
            // Reads the STATUS1 word from the monitor buffer; its error bit selects the error
            // state and its run bit selects run or idle.
            uint val = this._cbm.Mon.GetUI4( IDX_MON_STATUS1 );
            DeviceErrorState = ( ( val & LMON.STATUS1_ERROR ) != 0 )
                                   ? EDeviceErrorStates.eError
                                   : EDeviceErrorStates.eNoError;
            DeviceRunState = ( ( val & LMON.STATUS1_RUN ) != 0 )
                                 ? EDeviceRunStates.eRRun
                                 : EDeviceRunStates.eRIdle;
            // Port-specific status values come from the status accessor, then the connection-wide
            // flags are copied over it.
            _statusParams.UpdateValues( _statusData, _cbm );

            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
        }

        #endregion

        #region Module Param
        /// <summary>
        /// Port number used for CBM calls that take a port; RIDPurge and RIDAutoPurge use it as an
        /// index into two-element arrays, so it must be 0 or 1 there.
        /// </summary>
        internal int GetModulePortNumber()
        {
            return this._configData.ModulePortNumber;
        }
        #endregion


        #region Buffer Map

        /// <summary>
        /// チャンネルNの時間、クロマトグラム取得用バッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        private int GetDataBufferIndex( int traceNumber )
        {
            int index = -1;
            switch ( this._configData.ModulePort )
            {
                case EnumModulePort.A:
                    index = BUFFERTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    index = BUFFERTABLE_B[traceNumber - 1];
                    break;
            }
            return index;
        }

        /// <summary>
        /// ステータスログ用バッファのインデックスを取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        private int GetStatusLogIndex( int traceNumber )
        {
            int index = -1;
            switch ( this._configData.ModulePort )
            {
                case EnumModulePort.A:
                    index = 6;
                    break;
                case EnumModulePort.B:
                    index = 7;
                    break;
            }
            return index;
        }
        /// <summary>
        /// Writes lamp energy and lamp change interval from config into the port's own system-check
        /// fields, cast to uint; other ports are left unchanged.
        /// </summary>
        private void SetSystemCheckParameters()
        {
            switch ( this._configData.ModulePort )
            {
                case EnumModulePort.A:
                    this._cbm.ChkPar.ARIDWLE = (uint)this._configData.SystemCheck_MinimumWLampEnergy;
                    this._cbm.ChkPar.ARIDWOT = (uint)this._configData.SystemCheck_WLampChangeInterval;
                    break;
                case EnumModulePort.B:
                    this._cbm.ChkPar.BRIDWLE = (uint)this._configData.SystemCheck_MinimumWLampEnergy;
                    this._cbm.ChkPar.BRIDWOT = (uint)this._configData.SystemCheck_WLampChangeInterval;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// メソッドプロパティを設定できるかのチェック
        /// </summary>
        /// <param name="value">変更しようとしているプロパティ</param>
        /// <returns>プロパティを変更できる かつ カラム接続データのparseが正しくいくかどうか</returns>
        private IUCResourceResult CheckSetMethodProperty( IUCKeyValue value )
        {
            return this.CheckMethodPropertyAvailable( value.ID );
        }

        /// <summary>
        /// 引数に渡したプロパティが設定可能かを返す
        /// </summary>
        /// <param name="id">プロパティの名前</param>
        /// <returns>設定できる場合True.disableな場合false.</returns>
        private IUCResourceResult CheckMethodPropertyAvailable( string id )
        {
            switch ( id )
            {
                case "CellTemperature":
                    if ( this._methodData.UseTemperatureControl == false )
                        return UCResourceResult.Unavailable;
                    break;
                case "RecycleThresholdLevel":
                    if ( this._methodData.RecycleMode != MethodData.EnumRecycleMode.RecycleDrain )
                        return UCResourceResult.Unavailable;
                    break;
                case "AutoZero":
                    return UCResourceResult.OK;
            }
            LCPAR param = this._methodParams.GetLCParam( id, this._methodData );
            if ( param == null )
                return UCResourceResult.Unavailable;
            return UCResourceResult.OK;
        }

        /// <summary>
        /// プロパティ値の設定を行う
        /// </summary>
        /// <param name="value">設定値</param>
        private IUCResourceResult SetMethodProperty( IUCKeyValue value )
        {
            // 接続されていなければ設定できない。
            if ( !this._cbm.Connected )
                return UCResourceResult.Unavailable;

            // キーロック状態の時はアクセス拒否
            if ( _cbm.KeyLock )
                return UCResourceResult.AccessDenied;

            //ロールバック用にメソッドをコピー
            MethodData rollbackmethod = (MethodData)this._methodData.Clone();

            //履歴用ーreference値取得
            IUCKeyValue beforevalue;
            var description = _methodManager.GetDescription( value.ID );
            // The before-value for the audit log is read from the clone before the change is
            // applied to it.
            _methodManager.GetValue( rollbackmethod, value.ID, out beforevalue );

            //メソッド設定
            IUCResourceResult ret = this._methodManager.SetValue( rollbackmethod, value );


            if ( ret.ResourceResult != EResourceResult.OK )
                return ret;

            switch ( value.ID )
            {
                // AutoZero is sent with its own CBM call and copied into `_methodData` by hand,
                // because it has no LC parameter.
                case "AutoZero":
                    // オートゼロのみ、メソッドマネージャで保持していない項目なので特別扱い。
                    this._cbm.EnableAutoZero( _configData.ModulePortNumber, rollbackmethod.AutoZero );
                    _methodData.AutoZero = rollbackmethod.AutoZero;
                    if ( this.NeedsOutoputAuditLog( value.ID ) )
                        OutputAuditLog( GetLabel(), GetEnLabel(), description, beforevalue, value, _resourceManger );
                    return UCResourceResult.OK;
            }

            // データをCBMに転送する
            var result = this.SetMethodParam( value, rollbackmethod );
            if ( result != UCResourceResult.OK )
                return result;

            //履歴出力
            if ( this.NeedsOutoputAuditLog( value.ID ) )
                OutputAuditLog( GetLabel(), GetEnLabel(), description, beforevalue, value, _resourceManger );

            return UCResourceResult.OK;
        }

        /// <summary>
        /// CBMメソッドパラメータを設定する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private IUCResourceResult SetMethodParam( IUCKeyValue value, MethodData data )
        {
            // Builds one LC parameter from the given method, sends it, then writes it back into
            // `_methodData`, so local data changes only after the send. Unknown IDs give
            // Unavailable and send nothing.
            LCPAR param = this._methodParams.GetLCParam( value.ID, data );
            if ( param == null )
                return UCResourceResult.Unavailable;
            var changedParams = new List<LCPAR>();
            changedParams.Add( param );
            this._cbm.SetParameters( changedParams );
            // 更新
            this._methodParams.SetLCParams( this._methodData, changedParams );
            return UCResourceResult.OK;
        }

        /// <summary>
        /// Audit entries are written only while connected and while the system reports ready for
        /// run; the ID is not used.
        /// </summary>
        private bool NeedsOutoputAuditLog( string id )
        {
            if ( !this._cbm.Connected )
                return false;
            if ( this._statusData.SystemIsReadyForRun )
                return true;
            return false;
        }

        /// <summary>
        /// プロパティ値の設定(Control用)
        /// </summary>
        /// <param name="resourceID">
        /// リソースを特定する識別子
        /// </param>
        /// <param name="value">【引数】設定値</param>
        /// <returns>リソースの属性をあらわす IUCResourceResult の参照を返す</returns>
        private IUCResourceResult SetDirectControlProperty( string resourceID, IUCKeyValue value )
        {

            // １．ステータスチェック : ステータスがreadyでなければ、アクセス拒否。
            if ( this._cbm.IsBusy )
                return UCResourceResult.AccessDenied;

            // ２．データチェック
            IUCResourceResult result = this.CheckMethodPropertyAvailable( value.ID );
            if ( result.ResourceResult != EResourceResult.OK )
                return result;
            return this.SetMethodProperty( value );
        }


        /// <summary>
        /// プロパティ値の取得
        /// </summary>
        /// <param name="resourceID">
        /// リソースを特定する識別子
        /// </param>
        /// <param name="propertyID">プロパティID</param>
        /// <param name="value">【引数】プロパティ値 【戻り値】設定するプロパティ値 失敗した場合はnull</param>
        /// <returns>リソースの属性をあらわす IUCResourceResult の参照を返す</returns>
        private IUCResourceResult GetDirectControlProperty( string resourceID, string propertyID, out IUCKeyValue value )
        {
            // リソースのIDが対象リソースのIDと異なる場合エラー
            if ( resourceID != "method" )
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            // メソッドプロパティを取得できるかチェック
            IUCResourceResult result = this.CheckMethodPropertyAvailable( propertyID );
            if ( result.ResourceResult != EResourceResult.OK )
            {
                value = null;
                return result;
            }
            // Values are read from the live `_methodData`, not from the CBM.
            return this._methodManager.GetValue( this._methodData, propertyID, out value );
        }




        /// <summary>
        /// Det Zero
        /// </summary>
        internal bool DetZero()
        {
            // Each of the commands below returns the CBM result and adds an activity-log entry
            // only on success.
            if ( _cbm.DetZero( GetModulePortNumber() ) )
            {
                AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroAdjust" );
                return true;
            }
            return false;
        }

        /// <summary>
        /// Balance
        /// </summary>
        internal bool Balance()
        {
            if ( _cbm.Balance( GetModulePortNumber() ) )
            {
                AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "Balanced" );
                return true;
            }
            return false;
        }

        /// <summary>
        /// RIDPurge
        /// </summary>
        internal bool RIDPurge()
        {
            var index = 0;
            // The port number is both sent and kept as an index into the arrays below.
            if ( _cbm.RIDPurge( index = GetModulePortNumber() ) )
            {
                // Both ports read the same RIDSTATUS word with a different bit, 1 for port 0 and 2
                // for port 1; a clear bit after the command logs a purge start and a set bit logs
                // a purge end.
                uint[] bit = { 1u, 2u };
                uint[] mon = { this._cbm.Mon.RIDSTATUS, this._cbm.Mon.RIDSTATUS };
                if ( ( mon[index] & bit[index] ) != bit[index] )
                    AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RIDPurgeStart" );
                else
                    AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RIDPurgeEnd" );
                return true;
            }
            return false;
        }

        /// <summary>
        /// RIDAutoPurge
        /// </summary>
        internal bool RIDAutoPurge()
        {
            var index = 0;
            // Same pattern as RIDPurge, but each port reads its own status word and tests bit 128.
            if ( _cbm.RIDAutoPurge( index = GetModulePortNumber() ) )
            {
                uint bit = 128u;
                uint[] mon = { this._cbm.Mon.RIDASTATUS, this._cbm.Mon.RIDBSTATUS };
                if ( ( mon[index] & bit ) != bit )
                    AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RIDAutoPurgeStart" );
                else
                    AddActivityLogWithLabel( ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RIDAutoPurgeEnd" );
                return true;
            }
            return false;
        }


        /// <summary>
        /// Display label for logs: the tab label in external detector mode, otherwise the localized
        /// detector name followed by the port name.
        /// </summary>
        private string GetLabel()
        {
            if ( _configData.ExternalDetectorMode )
            {
                return Calvetix.LCDriver.CBM20A.RID.Properties.Resources.TabLabel;
            }
            return string.Format( "{0} {1}", Calvetix.LCDriver.CommonData.Resources.ComponentName.DET, _configData.ModulePortName );
        }

        /// <summary>
        /// Same label built from invariant-culture resources, passed with the localized one to the
        /// log calls.
        /// </summary>
        private string GetEnLabel()
        {
            if ( _configData.ExternalDetectorMode )
            {
                return Calvetix.LCDriver.CBM20A.RID.Properties.Resources.ResourceManager.GetString( "TabLabel", System.Globalization.CultureInfo.InvariantCulture );
            }
            return string.Format( "{0} {1}", Calvetix.LCDriver.CommonData.Resources.ComponentName.ResourceManager.GetString( "DET", System.Globalization.CultureInfo.InvariantCulture ), _configData.ModulePortName );
        }

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        /// <summary>
        /// Detaches both event handlers and drops the connection before base disposal, so no CBM
        /// event reaches this instance afterwards.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( this._cbm != null )
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// CBMの装置情報を取得し、RidTypeと装置情報が一致しているかどうかチェック
        /// </summary>
        private void CheckRidType()
        {
            // Device info for this module's configuration number; null means nothing is
            // registered, and initialization aborts with the configured model name and "<None>".
            LcnfSt info = this._cbm.StInf( this._cnfNo );
            if ( info == null )
            {
                string model = string.Format( "{0} -> <None>", _configData.ModelName );
                string message = string.Format( "{0} ({1})", MessageString.ConfigNotCorrect, model );
                throw ExceptionHelper.CreateUCControlException( UCControlException.UCActions.LogAndAbortSequence, message, true );
            }
            //付属情報よりRidTypeのチェック
            if ( LCID.GetRidType( (int)info.StID ) == EnumRidType.RID20A )
            {
                // A RID20A unit reports 410 mode as an attribute. The configured model and that
                // mode must match in both directions, otherwise initialization fails.
                bool is410mode = info.CheckAttr( CbmAttr.ATTR_RID_410MODE, false );
                // Any other unit type reported by the CBM skips this mode check.
                if ( ( _configData.Model == EnumRidType.RID20A_410 && !is410mode )
                     || ( _configData.Model != EnumRidType.RID20A_410 && is410mode ) )
                {
                    string reason = Properties.Resources.Message_DifferentOperationMode;
                    string message = string.Format( "{0} ({1})", MessageString.ConfigNotCorrect, reason );
                    throw ExceptionHelper.CreateUCControlException( UCControlException.UCActions.LogAndAbortSequence, message, true );
                }
            }
        }
    }
}
