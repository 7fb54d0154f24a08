/*
 * Connects one fluorescence detector unit, on module port A or B of a shared CBM connection, to
 * the universal control base class. Config changes reload property descriptions and monitor trace
 * setup. Method data goes to the device as LCPAR parameter lists, and the values are merged back
 * into the held method data only after SetParameters returns. Status is refreshed on each
 * MonitorDataReceived event from the connection, and per-port tables map one-based trace numbers
 * to device buffer indices. SetCbm supplies the connection. Run setup and trace reads dereference
 * _cbm without a null check, while download, monitor setup and property edits return early when it
 * is null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

using GL = Calvetix.BELRARO.CBM20A.FLD.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>全蛍光検出器 制御インターフェースクラス</summary>
    public class ControlIF : RCControlIFBase<
                                         ConfigData
                                        ,MethodData
                                        ,StatusData
                                        ,ConfigPropertyManager
                                        ,MethodPropertyManager
                                        ,StatusPropertyManager>
                                    ,ICbmModule
    {
        #region private member values
        // オートチューン状態ステータス1
        private const int IDX_MON_STATUS1 = 587;

        //機器情報リソース
        private ConfigResources _configResources;
        //メソッドリソース
        private MethodResources _methodResources;
        //ステータスリソース
        private StatusResources _statusResources;
        //リソースリクエストハンドラ
        private ResourceRequestHandler _resourceRequestHandler;
        //アクションリクエストハンドラ
        private ActionRequestHandler _actionRequestHandler;

        //トレース
        private TraceRunInfo _traceInfo;

        //CBM制御インターフェース
        private ICbmConnection _cbm;

        //メソッド設定保持クラス
        private MethodParams _methodParams;

        //ステータス取得保持クラス
        private StatusParams _statusParams;

        //CNFNo
        private int _cnfNo;

        //データバッファインデックス（Detector A）
        private static readonly int[] BUFFERTABLE_A = new int[] { 0, 1, 7, 8 };
        //データバッファインデックス（Detector B）
        private static readonly int[] BUFFERTABLE_B = new int[] { 2, 3, 9, 10 };
        //モニターバッファインデックス（Detector A）
        private static readonly int[] MONITORTABLE_A = new int[] {
                                                            MDBufMon.INDEX_MONITOR_DET1_CH1,
                                                            MDBufMon.INDEX_MONITOR_DET1_CH2,
                                                            MDBufMon.INDEX_MONITOR_DET1_CH3,
                                                            MDBufMon.INDEX_MONITOR_DET1_CH4,
                                                            MDBufMon.INDEX_MONITOR_ACELLT };
        //モニターバッファインデックス（Detector B）
        private static readonly int[] MONITORTABLE_B = new int[] {
                                                            MDBufMon.INDEX_MONITOR_DET2_CH1,
                                                            MDBufMon.INDEX_MONITOR_DET2_CH2,
                                                            MDBufMon.INDEX_MONITOR_DET2_CH3,
                                                            MDBufMon.INDEX_MONITOR_DET2_CH4,
                                                            MDBufMon.INDEX_MONITOR_BCELLT };
        //ランプ設定項目ID
        private static readonly string LAMP_ID = "Lamp";
        #endregion

        #region internal properties
        /// <summary>
        /// Returns the connection stored by SetCbm. It stays null until SetCbm succeeds.
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            get { return _cbm; }
        }

        /// <summary>
        /// Stop time used for data buffering. It is the method's own AcquisitionStopTime when
        /// UseAcquisitionStopTime is set, and otherwise the base class SystemStopTime.
        /// OnReadyForRun converts the result with MIN2CMIN before passing it to the device.
        /// </summary>
        private double AcquisitionStopTime
        {
            get { return (this._methodData.UseAcquisitionStopTime) ? this._methodData.AcquisitionStopTime : base.SystemStopTime; }
        }

        #endregion

        #region Construnction/Destruction

        /// <summary>コンストラクタ</summary>
        public ControlIF()
        {
            //機器情報リソースを初期化
            _configResources = new ConfigResources();
            // The config resource and the base class read the same property manager instance, so
            // descriptions loaded in OnSetConfigData are visible through the resource.
            _configResources.PropertyManager = _configManager;

            //メソッドリソースを初期化
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            // Edits made through the method resource come back into this class.
            // CheckSetMethodProperty decides availability and SetMethodProperty sends the value to
            // the device, so resource writes and direct control share one device path.
            _methodResources.CheckSetValueHandle = new RCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
            _methodResources.SetValueHandle = new RCResourcesSetValueDelegate(this.SetMethodProperty);

            //ステータスリソースを初期化
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            // The status resource reads straight from _statusData, which UpdateStatusData rewrites
            // on every monitor notification.
            _statusResources.DataSource = _statusData;

            //リソースリクエストハンドラを初期化
            this._resourceRequestHandler = new ResourceRequestHandler(
                                            new RCDirectControlSetValueDelegate(this.SetDirectControlProperty),
                                            new RCDirectControlGetValueDelegate(this.GetDirectControlProperty));
            //アクションリクエストハンドラを初期化
            this._actionRequestHandler = new ActionRequestHandler(this);

            //トレース情報初期化
            this._traceInfo = new TraceRunInfo();

            //メソッド設定保持クラス初期化
            this._methodParams = new MethodParams();

            //ステータス取得保持クラス初期化
            this._statusParams = new StatusParams();

            //CNFNoは規定値(-1)
            this._cnfNo = -1;
        }
        #endregion

        #region virtual method implementation

        #region RCControlIFBase derived method

        /// <summary>デバイス初期化時のメソッドデータアップロード</summary>
        protected override void OnInitializeDevice()
        {
            // Current parameter values are read from the device into _methodData first, and only
            // then republished to resources and trace info. In the reverse order the resources
            // would show the values held before the upload.
            UploadMethodData();
            OnMethodDataChanged();
        }

        /// <summary>
        /// コンフィグレーションデータ内容でのサンプルデータ転送のための接続開始の可否を検証。
        /// </summary>
        /// <param name="configData">ユーザによりGUIで設定させた内容を含めた設定。</param>
        /// <returns>接続開始の可否。</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Connection is allowed only when the config carries a device configuration.
            return configData.HasDeviceConfig;
        }

        /// <summary>システム予約―コンフィグレーションデータ変更通知処理。</summary>
        /// <param name="data">通知されるデータ（正常性確認済み）。</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // Descriptions are reloaded only on the first load or when the model differs, so
            // repeated config updates for the same model skip the reload.
            if (!this._configManager.DescriptionLoaded ||
                data.Model != this._configManager.Model)
            {
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }
            // Both parameter holders are rebound to the module port and reinitialised, so later
            // LCPAR and status lookups use the current port.
            this._methodParams.ModulePort = this._configData.ModulePort;
            this._methodParams.Initialize();
            this._statusParams.ModulePort = this._configData.ModulePort;
            this._statusParams.Initialize();
        }

        /// <summary>コンフィグレーションデータ変更通知。</summary>
        protected override void OnConfigDataChanged()
        {
            //設定値をリソースに設定

            //機器情報リソースへ設定
            this._configResources.DataSource = this._configData;
            //メソッド設定項目へモデル名設定
            this._methodManager.Model = this._configData.Model;
            //メソッド設定項目へ識別（Detector A/B）を設定
            this._methodManager.ModulePort = this._configData.ModulePort;
            //セル温度制御有にフラグを設定
            this._methodManager.CellTemperatureControlInstalled = this._configData.Attribute_CellTemperatureControlInstalled;
            // Config can arrive while _methodData is still null. In that case the wavelength mode
            // is left as it is, and OnMethodDataChanged sets it later.
            if (this._methodData != null)
                this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
            
            //各設定項目にフレンドリな名称を設定
            this._methodManager.LoadPropertyDescription();
            // Status descriptions are reloaded together with the method ones, because both depend
            // on the model set above.
            this._statusManager.LoadPropertyDescription();

            //コンフィグ情報をトレース情報へ通知
            this._traceInfo.Config = this._configData;
            //トレース情報にコンフィグの変更を通知
            this._traceInfo.NotifyConfigChange();
            //モードに応じてモニタートレースを設定
            this.SetupMonitorTrace();
        }

        /// <summary>
        /// Enables device-side monitor buffering for every monitor trace of the current port. It
        /// does nothing until SetCbm has stored a connection, and SetCbm then calls it itself.
        /// Trace numbers are one-based, so trace 5 on port B maps to MONITORTABLE_B[4], which is
        /// INDEX_MONITOR_BCELLT.
        /// </summary>
        private void SetupMonitorTrace()
        {
            if (this._cbm == null) return;

            for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
            {
                this._cbm.SetupMonitorBuffering(GetMonitorTraceIndex(i), true);
            }
        }

        /// <summary>メソッドデータが変更された後に通知を受ける。</summary>
        protected override void OnMethodDataChanged()
        {
            //メソッドデータをリソースに渡す
            this._methodResources.DataSource = this._methodData;
            // 波長モードを反映し設定項目の状態を更新
            this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
            // After the wavelength mode is copied, descriptions are updated so that availability
            // matches the new mode.
            this._methodManager.UpdatePropertyDescription();

            // メソッド情報をトレース情報へ通知
            this._traceInfo.Method = this._methodData;
            //トレース情報にメソッドの変更を通知
            this._traceInfo.NotifyMethodChange();
 
            // データ取込み方法をステータスデータへ通知する
            this._statusData.DataAcquisition = this._methodData.DataAcquisition;

            // In demo mode with a connection, buffering is reconfigured at once through
            // OnReadyForRun. It therefore picks up the new sampling rate and stop time without a
            // run start.
            if (DemoMode && this._cbm != null)
            {
                OnReadyForRun();
            }
        }
        /// <summary>
        /// メソッド項目名称変更通知
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // Only the description of the named property is refreshed, not the whole set.
            this._methodManager.UpdatePropertyDescription(id);
        }
        /// <summary>メソッド転送確認。</summary>
        /// <returns>デモモード時はtrueを返す</returns>
        protected override bool CanDownloadMethod()
        {
            // Demo mode skips the base class check, so downloads are always allowed there.
            if (DemoMode) return true;

            return base.CanDownloadMethod();
        }

        /// <summary>デバイスへのメソッド送信。</summary>
        /// <param name="data">転送するメソッドデータ。</param>
        /// <param name="newMethod">メソッドの新規アップロード。指定時はtrue。初期化時は常にfalse。</param>
        protected override bool OnDownloadMethod(MethodData data, Boolean newMethod)
        {
            // The download is refused (false) when there is no connection. It is also refused when
            // overlap injection is enabled and this is not a new method upload, for example a
            // download during initialisation.
            if (this._cbm == null || (this._cbm.EnableOverlapInjection == true &&
               newMethod == false))
            {
                return false;
            }

            // Auto zero is sent on its own for this port number, separately from the LCPAR list.
            _cbm.EnableAutoZero(this._configData.ModulePortNumber, data.AutoZero);
            // GetLCParams builds the LCPAR list from the incoming data. SetLCParams writes those
            // values into _methodData only if SetParameters returned, so a throwing send leaves
            // _methodData unchanged.
            List<LCPAR> parameters = this._methodParams.GetLCParams(data);
            this._cbm.SetParameters(parameters);
            //デバイスに転送成功後に値をマージする。
            this._methodParams.SetLCParams(this._methodData, parameters);

            // These settings are copied directly from the downloaded data. SamplingRate,
            // UseAcquisitionStopTime and AcquisitionStopTime feed the buffering set up in
            // OnReadyForRun, and DataAcquisition is passed to status data in OnMethodDataChanged.
            this._methodData.AutoZero = data.AutoZero;
            this._methodData.DataAcquisition = data.DataAcquisition;
            this._methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            this._methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            this._methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            this._methodData.SamplingRate = data.SamplingRate;

            //タイムプログラム設定
            if (data.TimeProgram != null)
            {
                // The time program is converted to an LPRG and sent under the configuration number
                // that ConnectModule returned. A null TimeProgram leaves the held program as it
                // was.
                LPRG program = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, program);
                this._methodData.TimeProgram = data.TimeProgram;
            }

            return true;
        }

        /// <summary>
        /// ドライバ再初期化で送信の前処理
        /// </summary>
        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            // No preparation is done, so a run is never blocked here.
            return true;
        }

        /// <summary>
        ///データ転送前の内部状態更新
        /// </summary>
        protected override void OnStartRun()
        {
        }

        /// <summary>データ再送信モード移行時の制御情報の更新</summary>
        protected override void OnReadyForRun()
        {
            //分析トレース数分の装置内部トレース情報※を取得
            for (int i = 1; i <= this._traceInfo.NumChromTraces; i++)
            {
                // Sets up one device data buffer per chromatogram trace, with the acquire flag,
                // the sampling period and the stop time. Port A trace 3 maps to buffer 7 and port
                // B trace 3 maps to buffer 9. Each table has four entries, so a trace count above
                // 4 would index past it.
                _cbm.SetupBuffering(
                    GetDataBufferIndex(i),
                    _traceInfo.GetChromTraceAcquire(i),
                    SamplingRate.GetPeriod(_methodData.SamplingRate),
                    UnitConverter.MIN2CMIN(AcquisitionStopTime));
            }

            for (int i = 1; i <= this._traceInfo.NumAuxTraces; i++)
            {
                // All aux traces of a port use the same status log index, 6 for A and 7 for B.
                this._cbm.SetupStatusLog(GetStatusLogIndex(i), true);
            }
        }

        /// <summary>ダイレクトコントロール実行</summary>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// 一般用途リクエスト処理
        /// </summary>
        /// <param name="xmlRequest">XML文字列形式のリクエスト情報</param>
        /// <returns></returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // リクエスト情報（XML文字列）をオブジェクトへ変換
            XmlSerializer serializer = ControlRequest.Serializer;
            // This reader is used only for the CanDeserialize check. Deserialize gets a fresh
            // StringReader, so it reads from the start of the text whatever the check consumed.
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            // Any XML that is not a ControlRequest is rejected with an argument exception before
            // it is dispatched.
            if (!serializer.CanDeserialize(reader))
            {
                // リクエスト情報が期待する型で無い場合は例外
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest request = serializer.Deserialize(
                                        new StringReader(xmlRequest)) as ControlRequest;

            // The command is compared as a string with the GetProperty and SetProperty enum names.
            // Any other command string is passed to the action handler as an action name, and that
            // handler's XML becomes the response.
            string xmlResponse;
            //リクエストコマンドで処理を分岐
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                //パラメータの取得
                xmlResponse = this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                //パラメータの設定
                xmlResponse = this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                //アクションを実行し応答情報を取得
                xmlResponse = this._actionRequestHandler.ExecuteAction(request.Command);
            }

            return xmlResponse;
        }
        #endregion

        #region IUCTraceDataSourceBase derived method

        /// <summary>クロマトトレース数取得</summary>
        protected override int NumChromTraces
        {
            // Chromatogram trace count comes from the trace info, which tracks config and method
            // changes.
            get { return this._traceInfo.NumChromTraces; }
        }
        /// <summary>補助トレース数取得</summary>
        protected override int NumAuxTraces
        {
            // Aux trace count also comes from the trace info.
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>分析トレース情報取得</summary>
        protected override void GetChromTraceData(int traceNumber,
                                                  out double[] time,
                                                  out double[] chromData,
                                                  out bool endOfData)
        {
            // Outputs start as null arrays with endOfData false, so the skipped branch still
            // returns defined values.
            time = null;
            chromData = null;
            endOfData = false;

            // A trace that is not acquired reports end of data at once with null arrays. An
            // acquired trace reads the port's data buffer chosen by GetDataBufferIndex.
            if (true == this._traceInfo.GetChromTraceAcquire(traceNumber))
            {
                //データ転送
                _cbm.GetDataBuffer(GetDataBufferIndex(traceNumber)).
                    GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                endOfData = true;
            }
        }

        /// <summary>補助トレース情報取得</summary>
        protected override void GetAuxTraceData(int traceNumber,
                                                out double[] time,
                                                out double[] data,
                                                out bool endOfData)
        {
            //ステータスログ（トレース）数分の装置内部トレース情報※を取得
            this._cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(
                    out time, out data, out endOfData);

        }

        #endregion

        /// <summary>
        /// 終了時間変更通知
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // Only the trace info follows the system stop time here. The buffering stop time is
            // recomputed through AcquisitionStopTime on the next OnReadyForRun.
            this._traceInfo.StopTime = base.SystemStopTime;
        }

        #region IUCMonitorTraceDataSourceBase derived method

        /// <summary>モニタートレース数プロパティ</summary>
        protected override int NumMonitorTraces
        {
            // Monitor trace count comes from the trace info and also bounds the loop in
            // SetupMonitorTrace.
            get { return this._traceInfo.NumMonitorTraces; }
        }
        /// <summary>モニタートレースのトレース情報を取得</summary>
        /// <param name="traceNumber">[in] トレース番号(1 以上)</param>
        /// <returns>制御インターフェースが返すモニタートレースのトレース情報</returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Names are refreshed from the current status before the info is returned. The list is
            // zero-based while trace numbers start at 1, so trace 1 is element 0.
            this._traceInfo.UpdateMonitorTraceName(_statusData);
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }
        /// <summary>
        /// モニタートレースのトレースデータを取得
        /// </summary>
        /// <param name="traceNumber">[in] トレース番号(1 以上)
        /// </param>
        /// <param name="time">[out] デバイスが転送する時刻データ配列（分）
        /// </param>
        /// <param name="monitorData">[out] デバイスが転送するモニトーデータ配列
        /// </param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out Int32 startIndex)
        {
            // Reads the port's monitor buffer and passes the time, data, start flag and start
            // index through unchanged.
            this._cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Maps a one-based monitor trace number to the device monitor index for the current port.
        /// It returns -1 for any port other than A or B. Each table has five entries: four channel
        /// indices and one CELLT index.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int ret = -1;
            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    ret = MONITORTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    ret = MONITORTABLE_B[traceNumber - 1];
                    break;
            }
            return ret;
        }
        #endregion

        /// <summary>指定されたIDのリソース取得</summary>
        protected override IUCResources GetResources(string identifier)
        {
            // A null or empty identifier returns null without a base class lookup. Other
            // identifiers are resolved by the base class.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }
            else
            {
                return base.GetResources(identifier);
            }
        }

        /// <summary>機器情報リソースを取得</summary>
        protected override IUCResources ConfigResources
        {
            // Returns the resource built in the constructor. Its DataSource is set in
            // OnConfigDataChanged.
            get { return this._configResources; }
        }
        /// <summary>メソッドリソースを取得</summary>
        protected override IUCResources MethodResources
        {
            // Its DataSource is replaced in OnMethodDataChanged.
            get { return this._methodResources; }
        }
        /// <summary>機器状態リソースを取得</summary>
        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }

        /// <summary>機器情報データのシリアライザを取得</summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Each serializer is the static one exposed by its data type.
            return ConfigData.Serializer;
        }
        /// <summary>メソッドデータのシリアライザを取得</summary>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
        /// <summary>ステータスデータのシリアライザを取得</summary>
        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        #endregion

        #region ICbmModule Members

        public void SetCbm(ICbmConnection cbm)
        {
            // Registers this unit with component ID RF, the configured port number and unit ID. A
            // negative configuration number aborts with IllegalConfig. In that case _cbm is not
            // assigned and no events are attached.
            _cnfNo = cbm.ConnectModule(EnumComponentID.RF, _configData.ModulePortNumber, new string[] { _configData.UnitID });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig,
                    true);
            }

            // The connection is stored only after ConnectModule succeeded, so the null checks
            // elsewhere still see no connection after a failed call.
            this._cbm = cbm;

            //装置コネクションエラー発生時に装置を切り離す処理
            this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);

            // Every monitor data event from the connection runs UpdateStatusData, which drives the
            // device states and status data.
            this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);

            // System check parameters and monitor buffering both write to the connection, so they
            // are set only here, once it exists.
            SetSystemCheckParameters();
            SetupMonitorTrace();
        }

        public bool IsSyscon
        {
            // This module never reports itself as the system controller.
            get { return false; }
        }

        public string Address
        {
            // Address, SubAddress and ConnectionType return null when either the config or its
            // connection info is missing.
            get { return (this._configData != null && this._configData.ConnectionInfo != null) ? this._configData.ConnectionInfo.Address : null; }
        }

        public string SubAddress
        {
            get { return (this._configData != null && this._configData.ConnectionInfo != null) ? this._configData.ConnectionInfo.SubAddress : null; }
        }

        /// <summary>
        /// 接続形態
        /// </summary>
        public string ConnectionType
        {
            get { return (this._configData != null && this._configData.ConnectionInfo != null) ? this._configData.ConnectionInfo.Type : null; }
        }

        public bool DemoMode
        {
            // Without config data, demo mode is false.
            get { return (this._configData == null) ? false : this._configData.DemoMode; }
        }

        /// <summary>
        /// 通信エラーイベントハンドラ
        /// オフライン化
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnCbmCommError(int code)
        {
            // 基底クラスRCControlIFBaseのオフライン化メソッドを呼ぶ
            this.OfflineDevice();
        }

        /// <summary>
        /// メソッドデータアップロード
        /// </summary>
        private void UploadMethodData()
        {
            // Reads parameter values from the device into _methodData. It is called from
            // OnInitializeDevice.
            this._methodParams.UpdateValues(this._methodData, this._cbm);
        }

        /// <summary>
        /// ステータス更新
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor events are ignored until the device is initialized.
            if (!this.DeviceInitialized) return;

            // Each processed monitor event marks the device online and ready before the error and
            // run bits are read.
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = EDeviceReadyStates.eReady;

            // ステータス1で、装置の状態を判定する
            uint st1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            // Bit 0x40 of the status word sets the error state and bit 0x04 sets the run state.
            // For example, st1 = 0x44 gives error and running, and st1 = 0x04 gives no error and
            // running.
            this.DeviceErrorState = ((st1 & 0x00000040) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            this.DeviceRunState = ((st1 & 0x00000004) != 0) ? (EDeviceRunStates.eRRun) : (EDeviceRunStates.eRIdle);

            // Status parameters are copied from the device first, then the key lock flag.
            // SetMethodProperty checks the same flag on the connection.
            this._statusParams.UpdateValues(this._statusData, this._cbm);

            this._statusData.KeyLock = this._cbm.KeyLock;
        }

        /// <summary>モジュールポート番号取得</summary>
        /// <returns>モジュールポート番号</returns>
        internal int GetModulePortNumber()
        {
            // The port number is passed to DetZero, EnableAutoZero and ConnectModule.
            return this._configData.ModulePortNumber;
        }

        /// <summary>
        /// Maps a one-based chromatogram trace to a device data buffer index: port A uses 0, 1, 7,
        /// 8 and port B uses 2, 3, 9, 10. For example, trace 2 on port B gives 3. Any other port
        /// gives -1.
        /// </summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            int ret = -1;
            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    ret = BUFFERTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    ret = BUFFERTABLE_B[traceNumber - 1];
                    break;
            }
            return ret;
        }

        /// <summary>
        /// traceNumber is not used. Each port has one status log index, and any other port gives
        /// -1.
        /// </summary>
        private int GetStatusLogIndex(int traceNumber)
        {
            int ret = -1;
            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    ret = 6;
                    break;
                case EnumModulePort.B:
                    ret = 7;
                    break;
            }
            return ret;
        }

        private void SetSystemCheckParameters()
        {
        // The configured Xe lamp change interval is written to the A or B slot of the check
        // parameters, cast to uint. Any other port leaves both slots untouched.
        switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    this._cbm.ChkPar.ARFXeOT = (uint)this._configData.SystemCheck_XeLampChangeInterval;
                    break;
                case EnumModulePort.B:
                    this._cbm.ChkPar.BRFXeOT = (uint)this._configData.SystemCheck_XeLampChangeInterval;
                    break;
            }
        }
        #endregion

        #region private methods

        /// <summary>メソッド設定項目の設定可否確認用デリゲート宣言</summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Availability depends only on the property ID, not on the value being set.
            return this.CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// メソッド設定項目のパラメータ有効確認
        /// </summary>
        /// <param name="id">設定項目(LCPAR)のID</param>
        /// <returns></returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            //項目固有-温度制御未使用時のセル温度
            if (id == "CellTemperature")
            {
                // CellTemperature is unavailable while UseTemperatureControl is off.
                if (!this._methodData.UseTemperatureControl)
                {
                    return RCResourceResult.Unavailable;
                }
            }
            //項目固有-波長モード・Fixedのゼロ次光波長
            if (id == "EmissionWavelength1_ZeroOrder")
            {
                //Fixed時以外アクセス不可
                if (this._methodData.WavelengthMode != (int)EnumWavelengthMode.ExWavelengthEmWavelength)
                {
                    // Zero order is reachable only in the ExWavelengthEmWavelength mode and
                    // unavailable in every other mode.
                    return RCResourceResult.Unavailable;
                }
            }

            //各装置リソースで応答可否を判断
            if (_methodParams.GetLCParam(id, this._methodData) == null)
            {
                // Any ID that MethodParams cannot map to an LCPAR for the current data is
                // unavailable, even after the two checks above pass.
                return RCResourceResult.Unavailable;
            }

            return RCResourceResult.OK;
        }

        /// <summary>メソッド設定項目設定用デリゲート宣言</summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // Edits need a connected device and are reported unavailable otherwise.
            if (this._cbm == null || !this._cbm.Connected)
            {
                return RCResourceResult.Unavailable;
            }

            // While the device key lock is on, edits are denied.
            if (this._cbm.KeyLock)
            {
                return RCResourceResult.AccessDenied;
            }

            //新規オブジェクト生成→バックアップとして使用
            MethodData method = (MethodData)this._methodData.Clone();

            // The description and the old value are captured before the change so that the audit
            // log can show the before and after values.
            IUCKeyIdentification oldDesc;
            IUCKeyValue oldValue;
            oldDesc = this._methodManager.GetDescription(value.ID);
            // The old value is read from the clone, which still equals _methodData at this point.
            this._methodManager.GetValue(method, value.ID, out oldValue);

            // The value is applied to the clone only. A rejection returns here and leaves
            // _methodData and the device untouched.
            IUCResourceResult result = this._methodManager.SetValue(method, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // These two IDs take paths that may send an extra parameter first. All other IDs fall
            // through to a single parameter send.
            switch (value.ID)
            {
                // ゼロ次光、モード切替時の波長を自動設定は当機種特有。
                case "EmissionWavelength1_ZeroOrder":
                    return this.SetZeroOrderPropertyWithAdjustWavelength(oldValue, value, method);
                case "WavelengthMode":
                    return this.SetModePropertyWithAdjustWavelength(oldValue, value, method);
                default:
                    break;
            }

            // Sends the parameter built from the clone. _methodData changes only through
            // SetLCParams inside SetMethodParam, and the clone is discarded afterwards.
            IUCResourceResult paramResult = this.SetMethodParam(value, method);
            if (paramResult != RCResourceResult.OK)
            {
                return paramResult;
            }

            //監査ログ設定
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                // The audit entry is written only after the device accepted the value.
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), oldDesc, oldValue, value);
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// Handles EmissionWavelength1_ZeroOrder. When it goes from off to on, the clone is first
        /// put back to off, EmissionWavelength1 is reset to its default and sent, and the clone is
        /// then set to on again. After that, zero order itself is sent. For on to off, or an
        /// unchanged value, only the zero order parameter is sent. On a failure in the wavelength
        /// step, the clone is restored to the new value and that result is returned.
        /// </summary>
        private IUCResourceResult SetZeroOrderPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification oldDesc;
            oldDesc = this._methodManager.GetDescription(value.ID);

            Boolean zOld = ((oldValue as IUCKeyValueBool).Value);
            Boolean zZNew = ((value as IUCKeyValueBool).Value);

            if (zOld == false)
            {
                if (zZNew == true)
                {
                    //前回との差分での波長対処。
                    IUCResourceResult oldResult = this._methodManager.SetValue(data, oldValue);
                    //波長
                    IUCKeyIdentification emission = this._methodManager.GetDescription("EmissionWavelength1");
                    // This relies on the EmissionWavelength1 description supporting a default
                    // value, which supplies the wavelength to send.
                    IUCKeyIdentificationDefault emissionDef = emission as IUCKeyIdentificationDefault;
                    IUCKeyValue wlenOld = emissionDef.CreateDefaultValue();
                    oldResult = this._methodManager.SetValue(data, wlenOld);
                    if (oldResult.ResourceResult != EResourceResult.OK)
                    {
                        this._methodManager.SetValue(data, value);
                        return oldResult;
                    }
                    // The default wavelength reaches the device and _methodData before zero order
                    // is switched on.
                    IUCResourceResult paramOldResult = this.SetMethodParam(wlenOld, data);
                    if (paramOldResult != RCResourceResult.OK)
                    {
                        this._methodManager.SetValue(data, value);
                        return paramOldResult;
                    }
                    // The clone gets the requested value back, so the following send builds zero
                    // order from it.
                    this._methodManager.SetValue(data, value);
                }
            }

            //いつもの処理
            IUCResourceResult paramResult = this.SetMethodParam(value, data);
            if (paramResult != RCResourceResult.OK)
            {
                return paramResult;
            }

            //監査ログ設定
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), oldDesc, oldValue, value);
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// Handles WavelengthMode. zZ is read from the clone, which already has the new mode but
        /// still holds the current zero order value. For example, going from
        /// ExWavelengthEmWavelength to another mode with zero order on sends zero order off first
        /// and then the mode. A failure in the zero order step returns before the mode is sent.
        /// </summary>
        private IUCResourceResult SetModePropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification oldDesc;
            oldDesc = this._methodManager.GetDescription(value.ID);

            Boolean zZ = data.EmissionWavelength1_ZeroOrder;
            Int32 wmOld = ((oldValue as IUCKeyValueInt).Value);
            Int32 wmNew = ((value as IUCKeyValueInt).Value);

            // Leaving the single-channel mode (1) for any other mode with zero order on clears zero order on
            // the device first. Zero order is only accessible in the single-channel mode.
            if ((wmOld == (int)EnumWavelengthMode.ExWavelengthEmWavelength) &&
                    // every other mode (2-4 channels) has no zero order
                    (wmNew != (int)EnumWavelengthMode.ExWavelengthEmWavelength))
            {
                if (zZ == true)
                {
                    //前回との差分での波長対処。
                    KeyValueBool zO = new KeyValueBool();
                    zO.ID = "EmissionWavelength1_ZeroOrder";
                    zO.Value = false;
                    // The clone is set to zero order off first, so the LCPAR built by
                    // SetMethodParam carries false.
                    IUCResourceResult oldResult = this._methodManager.SetValue(data, zO);
                    if (oldResult.ResourceResult != EResourceResult.OK)
                    {
                        return oldResult;
                    }
                    IUCResourceResult paramOldResult = this.SetMethodParam(zO, data);
                    if (paramOldResult != RCResourceResult.OK)
                    {
                        return paramOldResult;
                    }
                }
            }

            //いつもの処理
            IUCResourceResult paramResult = this.SetMethodParam(value, data);
            if (paramResult != RCResourceResult.OK)
            {
                return paramResult;
            }

            //監査ログ設定
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), oldDesc, oldValue, value);
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// Builds one LCPAR for the ID from the given data, sends it as a one-item list and merges
        /// it into _methodData. An unmappable ID returns Unavailable before anything is sent.
        /// Callers have already checked that _cbm is connected.
        /// </summary>
        private IUCResourceResult SetMethodParam(IUCKeyValue value, MethodData data)
        {
            IUCResourceResult result;
            LCPAR param = this._methodParams.GetLCParam(value.ID, data);
            if (param == null)
            {
                result = RCResourceResult.Unavailable;
                return result;
            }
            List<LCPAR> parameters = new List<LCPAR>();
            parameters.Add(param);

            //デバイスにパラメータ送信
            _cbm.SetParameters(parameters);

            //設定値を保持
            this._methodParams.SetLCParams(this._methodData, parameters);

            result = RCResourceResult.OK;
            return result;
        }

        /// <summary>監査ログを出力する必要があるかどうか</summary>
        /// <param name="id">IDプロパティ</param>
        /// <returns>監査ログを出力する必要があるときはtrue。</returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // Nothing is audit-logged while disconnected.
            if (!this._cbm.Connected)
            {
                return false;
            }
            // Logging happens only when status reports the system ready for run; otherwise it
            // returns false.
            if (this._statusData.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        #region IRDirectControlSetValueDelegate Members

        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // resourceID is not used here. Availability is checked before the value goes through
            // the same path as resource edits.
            IUCResourceResult result = this.CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }
            else
            {
                return this.SetMethodProperty(value);
            }
        }

        #endregion

        #region IRDirectControlGetValueDelegate Members

        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource is readable through direct control. Any other resource
            // gives Unavailable with a null value.
            if (resourceID != "method")
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCResourceResult result = this.CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }
            else
            {
                // The value is read from the held _methodData, not fetched from the device.
                return this._methodManager.GetValue(this._methodData, propertyID, out value);
            }
        }

        #endregion

        /// <summary>ゼロ補正</summary>
        /// <returns>true:成功</returns>
        internal bool DetZero()
        {
            // Zeroes this port's detector. An activity log entry is added only when the device
            // reports success.
            if (!_cbm.DetZero(GetModulePortNumber()))
            {
                return false;
            }
            this.AddActivityLogWithLabel(
                GL.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "InstrumentZeroAdjust");
            return true;
        }

        /// <summary>
        /// 監査ログを出力する。運転中に値が変更された場合に動作。
        /// </summary>
        /// <param name="instrumentLabel"></param>
        /// <param name="enInstrumentLabel"></param>
        /// <param name="description"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue">更新値であること。</param>
        protected override void OutputAuditLog(
                        string instrumentLabel,
                        string enInstrumentLabel,
                        IUCKeyIdentification description,
                        IUCKeyValue oldValue,
                        IUCKeyValue newValue)
        {
            // The Lamp property gets its own log format. Every other ID goes to the base class.
            if (description.ID == LAMP_ID)
            {
                this.OutputLampAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
                return;
            }

            base.OutputAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
        }

        /// <summary>LAMP状態の監査ログ出力</summary>
        /// <param name="instrumentLabel"></param>
        /// <param name="enInstrumentLabel"></param>
        /// <param name="description"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private void OutputLampAuditLog(
            string instrumentLabel,
            string enInstrumentLabel,
            IUCKeyIdentification description,
            IUCKeyValue oldValue,
            IUCKeyValue newValue)
        {
            NamedValueResoucreHelper ja =
                new NamedValueResoucreHelper(GL.NamedValues.ResourceManager, null, false);
            NamedValueResoucreHelper en =
                new NamedValueResoucreHelper(GL.NamedValues.ResourceManager, null, true);

            // 演算
            IUCKeyValueInt oldIntValue = oldValue as IUCKeyValueInt;
            // Both values are read as integers. 0 maps to the false label and any other number to
            // the true label, so 0 to 2 logs False to True.
            IUCKeyValueInt newIntValue = newValue as IUCKeyValueInt;

            //nullは出てこない、型が変わらない。
            string vaE = (oldIntValue.Value == 0) ? Properties.Resources.AuditLog_FalseLabel  : Properties.Resources.AuditLog_TrueLabel;
            string naE = (newIntValue.Value == 0) ? Properties.Resources.AuditLog_FalseLabel  : Properties.Resources.AuditLog_TrueLabel;

            // 記述
            this.AddAuditLog(
                    instrumentLabel,
                    enInstrumentLabel,
                    description.Name,
                    description.ID,
                    vaE,
                    naE,
                    vaE,
                    naE
                    );
        }

        /// <summary>装置ラベルを取得</summary>
        private string GetLabel()
        {
            // The instrument label is TabLabel_Format filled with the DET component name and this
            // unit's port name.
            string instrumentLabel = string.Format(Properties.Resources.TabLabel_Format, CommonData.Resources.ComponentName.DET, this._configData.ModulePortName);
            return instrumentLabel;
        }
        /// <summary>英語名装置ラベルを取得</summary>
        private string GetEnLabel()
        {
            // The English label uses the same format, but looks up DET with the invariant culture
            // instead of the current one.
            string enInstrumentLabel = string.Format(Properties.Resources.TabLabel_Format,
                                            CommonData.Resources.ComponentName.ResourceManager.GetString("DET",
                                                                                    System.Globalization.CultureInfo.InvariantCulture),
                                            this._configData.ModulePortName);
            return enInstrumentLabel;
        }

        #endregion
    }
}
