/*
 * Drives one autosampler module through an ICbmConnection for the generic control framework in
 * RCControlIFBase. It checks the connected unit against the configuration, turns MethodData into
 * SilPar parameter lists, pretreatment programs and time programs, and turns each injection
 * request into a SilTbl injection table. OnInitializeDevice and most other paths dereference the
 * shared _cbm connection and the module number _cnfNo, so SetCbm must have supplied both first.
 * Monitor events from the connection drive UpdateStatusData, which derives run, error and
 * injection states from status bit words and writes a rack audit entry when a run begins.
 * Parameters sent as SilPar entries are decoded back into _methodData through SetSilPar, so the
 * stored method holds the scaled values that were actually sent, and rack, tray and vial handling
 * branches on the configured model, with SIL30ACMP using three rack positions mapped to trays by
 * RackOrder.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.BELRARO.CBM20A.CbmNet;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.CommonData.Resources;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.DataHelper;
    using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// オートサンプラーコントロールユニット
    /// </summary>
    public partial class ControlIF : RCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
        Calvetix.UniversalControl.ControlInterfaces.IUCControlAutosampler,
        Calvetix.BELRARO.CBM20A.CbmNet.ICbmModule
    {
        //Contactモニタインデックス
        const int IDX_MON_SILST = 19;
        #region 
        const int IDX_MON_STATUS1 = 587;
        const int IDX_MON_STATUS2 = 591;
        const int IDX_MON_STATUS3 = 595;
        const int IDX_MON_STATUS4 = 1199;
        #endregion

        //ステータスログインデックス
        #region 
        static readonly int[] STLOGTABLE_AC =
            {
                5,                // A/C
                10,               // A/C with Rack Changer
            };
        /// <summary>
        /// Status-log indices that GetStatusLogIndex picks by trace number minus one. The A/C table
        /// above serves the SIL30AC and SIL20A models and this one serves SIL30ACMP, so trace 2 on
        /// SIL30ACMP gives 11. A trace number beyond a table's length throws
        /// IndexOutOfRangeException.
        /// </summary>
        static readonly int[] STLOGTABLE_30ACMP =
            {
                5,                // 30AC/MP
                11,               // 30AC/MP
                12,               // 30AC/MP
            };
        #endregion

        //Monitorログインデックス
        #region 
        static readonly int[] MONITORTABLE_AC =
                {
                    (int) MDBufMon.INDEX_MONITOR_SILT,          // A/C
                    (int) MDBufMon.INDEX_MONITOR_CHANGERT,      // A/C with Rack Changer
                };
        /// <summary>
        /// Monitor-buffer indices chosen the same way by GetMonitorTraceIndex. SetupMonitorTrace
        /// uses the table once per trace and GetMonitorTraceData uses it on every read, so the same
        /// trace number always lands on the same buffer.
        /// </summary>
        static readonly int[] MONITORTABLE_30ACMP =
                {
                    (int) MDBufMon.INDEX_MONITOR_SILT,          // 30AC/MP
                    (int) MDBufMon.INDEX_MONITOR_MSILT,         // 30AC/MP
                    (int) MDBufMon.INDEX_MONITOR_RSILT,         // 30AC/MP
                };
        #endregion

        const int DEFAULT_ADDREAGENT_SVIAL = 1;
        /// <summary>
        /// Resource views for config, method and status data. The constructor binds each one to its
        /// property manager, and the config and method views get their DataSource again whenever
        /// the matching data changes.
        /// </summary>
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private NeedleStrokeSettingsResources _needleStrokeSettingsResources;
        private SolventSettingResources _solventSettingResources;
        /// <summary>
        /// Handlers behind OnDoRequestResponse. The resource handler serves GetProperty and
        /// SetProperty through SetDirectControlProperty and GetDirectControlProperty, and the
        /// action handler receives every other command name.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;
        /// <summary>
        /// Feeds the data audit trail and supplies NumAuxTraces, NumMonitorTraces and the monitor
        /// trace descriptions. It is given the current config and method on each change
        /// notification.
        /// </summary>
        private TraceRunInfo _traceInfo;
        /// <summary>
        /// Copies monitor values into _statusData on each monitor event. It is reinitialised for
        /// the model every time config data is set.
        /// </summary>
        private StatusParams _statusParams;
        /// <summary>
        /// Connection to the device, null from construction until SetCbm succeeds.
        /// SetupMonitorTrace, OnMethodDataChanged and OnDownloadMethod test for null; most other
        /// members use it directly.
        /// </summary>
        private ICbmConnection _cbm;
        /// <summary>
        /// Module number returned by ConnectModule, and -1 until SetCbm. It addresses the unit
        /// status in CheckSamplerType, the demo unit info and the time program sent in
        /// OnDownloadMethod.
        /// </summary>
        private int _cnfNo;
        /// <summary>
        /// Last run state taken from the raw run bit in STATUS1. It is kept apart from
        /// DeviceRunState so UpdateStatusData can detect the idle-to-run edge, and OnOfflineDevice
        /// resets it to eUnknown.
        /// </summary>
        private EDeviceRunStates _systemRunState;

        /// <summary>
        /// Gives code in the same assembly access to the connection; it returns null before SetCbm.
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            get { return this._cbm; }
        }

        /// <summary>
        /// Builds only the resource objects and handlers. No device access happens here, so _cbm
        /// stays null and _cnfNo stays -1 until SetCbm.
        /// </summary>
        public ControlIF()
        {
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;

            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            // The resource layer vets method property writes with CheckSetMethodProperty, then
            // applies them through SetMethodProperty, which sends them straight to the device.
            this._methodResources.CheckSetValueHandle = new RCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
            this._methodResources.SetValueHandle = new RCResourcesSetValueDelegate(this.SetMethodProperty);

            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            // Status resources read the same _statusData object that UpdateStatusData refreshes,
            // so they see live values without being reassigned.
            this._statusResources.DataSource = this._statusData;

            // Both extra resource sets receive this instance. GetResources returns them by
            // identifier.
            this._needleStrokeSettingsResources = new NeedleStrokeSettingsResources(this);
            this._solventSettingResources = new SolventSettingResources(this);

            // Direct-control reads and writes come back into this class, where
            // CheckMethodPropertyAvailable limits them to a per-model whitelist.
            this._resourceRequestHandler = new ResourceRequestHandler(
                    new RCDirectControlSetValueDelegate(this.SetDirectControlProperty),
                    new RCDirectControlGetValueDelegate(this.GetDirectControlProperty)
                );

            this._actionRequestHandler = new ActionRequestHandler(this);

            this._traceInfo = new TraceRunInfo();
            this._statusParams = new StatusParams();

            this._cbm = null;
            this._cnfNo = -1;

            this._systemRunState = EDeviceRunStates.eUnknown;
        }

        //シリアライズ
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Each serializer override returns the data class's static serializer, so config,
            // method and status XML each go through one shared instance per type.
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
        /// Runs in a fixed order. The model check throws on any mismatch before anything is read,
        /// then the device's own parameters overwrite _methodData. The purge settings are rebuilt
        /// from that uploaded method, and finally the change is announced so resources and the
        /// audit trail see the uploaded values.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // AutoSamplerタイプをチェックする
            CheckSamplerType();

            UploadMethodData();

            // PurgeCleaning2メソッドは機器の通信状態によらずメソッドにセットする
            SetAutoPurgeParam(this._methodData);

            // In demo mode this call also runs OnReadyForRun, which starts status-log buffering.
            this.OnMethodDataChanged();
        }

        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Accepts config data only when it carries a device configuration.
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Property descriptions are reloaded only when they are not yet loaded or when the
            // model or the rack-changer choice differs. Repeated sets with unchanged values keep
            // the current descriptions.
            if (!this._configManager.DescriptionLoaded ||                   // 説明読込まれていない
                data.Model != this._configManager.Model ||                  // 型が異なる
                data.UseRackChanger != this._configManager.UseRackChanger   // ラックチェンジャー設定が異なる
                )
            {
                this._configManager.Model = data.Model;
                this._configManager.UseRackChanger = data.UseRackChanger;
                this._configManager.LoadPropertyDescription();
            }

            // Status parameters are reinitialised on every call, even when the descriptions were
            // not reloaded.
            this._statusParams.Model = this._configData.Model;
            this._statusParams.Initialize();
        }

        /// <summary>
        /// Pushes the new configuration into the method and status managers before they reload
        /// their descriptions, because those descriptions are built from model, injection type,
        /// rack changer, rinse pump option and volumes. The monitor buffering setup at the end does
        /// nothing until SetCbm has supplied a connection.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            //Resources
            this._configResources.DataSource = this._configData;

            this._methodManager.Model = this._configData.Model;
            this._methodManager.InjectionType = this._configData.InjectionType;
            this._methodManager.UseRackChanger = this._configData.UseRackChanger;
            this._methodManager.RinsePumpOption = this._configData.RinsePumpOption;
            this._methodManager.MaximumInjectionVolume = this._configData.MaximumInjectionVolume;
            this._methodManager.NeedleLoopVolume = this._configData.NeedleLoopVolume;
            this._methodManager.LoadPropertyDescription();

            this._statusManager.Model = this._configData.Model;
            this._statusManager.LoadPropertyDescription();


            //DataAuditTrail
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            SetupMonitorTrace();
        }

        /// <summary>
        /// Turns on monitor buffering for traces 1 to NumMonitorTraces. OnConfigDataChanged and
        /// SetCbm both call it, so buffering gets set up whichever of the two comes last; an
        /// earlier call with no connection returns at once.
        /// </summary>
        private void SetupMonitorTrace()
        {
            if (this._cbm == null)
            {
                return;
            }

            // Trace numbers are 1-based. GetMonitorTraceIndex turns each one into a buffer index
            // from the model's table, or -1 for models it does not list.
            for (int traceNumber = 1; traceNumber <= this._traceInfo.NumMonitorTraces; traceNumber++)
            {
                this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(traceNumber), true);
            }
        }

        protected override void OnMethodDataChanged()
        {
            //Resources
            this._methodResources.DataSource = this._methodData;

            //DataAuditTrail
            this._traceInfo.Method = this._methodData;
            // The audit trail is notified of each method change, including the upload made during
            // initialization.
            this._traceInfo.NotifyMethodChange();

            //デモモードの場合はここでステータスログを設定する
            if (this.DemoMode && this._cbm != null)
            {
                // In demo mode no real run preparation happens, so status-log buffering starts
                // here instead, once a connection exists.
                this.OnReadyForRun();
            }
        }

        /// <summary>
        /// Demo mode skips the base class checks, so methods can always be downloaded to the demo
        /// connection.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            //DemoModeでもDownloadできるようにする
            if(this.DemoMode)
                return true;

            //デモモード以外ではConfigとかチェック
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// メソッドをダウンロードする。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="newMethod">新しいメソッドデータか？</param>
        /// <returns>メソッドの内容が適用されたか？</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // Overlap実行中はメソッドダウンロードしない
            if (this._cbm == null || (this._cbm.EnableOverlapInjection == true &&
                newMethod == false))
            {
                // Returns false, meaning nothing was applied, when there is no connection. It also
                // returns false when overlapped injection is active and the data is not a new
                // method.
                return false;
            }

            // 前処理OverlapをOffに切り替えた
            if( this._methodData.PretreatmentOverlapMode != MethodData.EnumPretreatmentOverlapMode.Off &&
                        data.PretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Off )
            {
                // 前回メソッドダウンロード時データを取得
                MethodData dataLastDonwload = base.GetLastDownloadedMethodData();
                // Handles switching pretreatment overlap from on to Off. If the last downloaded
                // method differs only in its two overlap fields, only the OVL parameter is
                // switched off and the rest of the method on the device is left alone.
                if( dataLastDonwload != null )
                {
                    // 前処理機能OverlapMode以外を同じであれば処理変更可能と判断する
                    dataLastDonwload.PretreatmentOverlapMode = data.PretreatmentOverlapMode;
                    // With the line above, this copies the incoming overlap mode and time onto the
                    // last downloaded data. The two XML strings then differ only if some other
                    // field changed.
                    dataLastDonwload.PretreatmentOverlapTime = data.PretreatmentOverlapTime;

                    string strLastDownload = XmlUtil.GetSerializedString(typeof(MethodData), dataLastDonwload);
                    string strDownaload = XmlUtil.GetSerializedString(typeof(MethodData), data );

                    // Equal XML means overlap is the only change. Example: the last download was
                    // Manual with time 1.5 and the new data is Off with time 0, with nothing else
                    // different, so both serialize identically after the copy.
                    if(strLastDownload == strDownaload)
                    {
                        // Overlapモードだけ先に切り替える
                        List<SilPar> parList1 = new List<SilPar>();
                        // OVL 0 is the same value CreateSilPar sends for
                        // EnumPretreatmentOverlapMode.Off.
                        parList1.Add(new SilPar((short)EParIndex.OVL, (ushort)0 ) );
                        this._cbm.SetOvlPar( parList1 );

                        // False tells the caller the full method was not applied, even though the
                        // overlap switch was sent.
                        return false;
                    }
                }
            }

            //オートサンプラー使用フラグをセットする。
            this._cbm.UseSIL = data.UseAutosampler;

            //SilParam
            List<SilPar> parList = this.CreateSilPar(data);
            // The full parameter list is sent first and then decoded back into _methodData, so the
            // stored method holds the values exactly as sent. For example, a SamplingSpeed of
            // 15.55 goes out as 155 and comes back as 15.5.
            this._cbm.SetSilPar(parList);
            this.SetSilPar(this._methodData, parList);

            //PreProgram
            LPRP[] prep = this.CreatePreProg(data);
            // Pretreatment programs are compiled from the incoming data and sent as a 20-slot
            // array. CreateSilTbl later reads _methodData.Pretreat_Mode to choose the program
            // slot, so the stored pretreatment is updated right after.
            this._cbm.SetPreProg(prep);

            this._methodData.Pretreat = data.Pretreat;

            //Other
            this._methodData.UseAutosampler = data.UseAutosampler;
            this._methodData.CheckRackInAnalysis = data.CheckRackInAnalysis;

            this._methodData.SamplerRack = data.SamplerRack;
            this._methodData.ChangerStackA = data.ChangerStackA;
            this._methodData.ChangerStackB = data.ChangerStackB;
            this._methodData.ChangerStackC = data.ChangerStackC;
            this._methodData.ChangerStackD = data.ChangerStackD;

            this._methodData.RackPlateL = data.RackPlateL;
            this._methodData.RackPlateM = data.RackPlateM;
            this._methodData.RackPlateR = data.RackPlateR;

            //AutoPurge2メソッドを更新する
            SetAutoPurgeParam(data);

            //TimeProgram
            if (data.TimeProgram != null)
            {
                // A time program is sent only when the data has one. A null TimeProgram sends
                // nothing and leaves _methodData.TimeProgram as it was.
                LPRG timeProgram = LPRGHelper.CreateProgram(data.TimeProgram);
                this._cbm.SetProgram(this._cnfNo, timeProgram);

                this._methodData.TimeProgram = data.TimeProgram;
            }

            return true;
        }

        /// <summary>
        /// OP側パージプロパティを設定する
        /// </summary>
        /// <param name="data"></param>
        private void SetAutoPurgeParam(MethodData data)
        {
            // Rebuilds the connection's auto-purge settings from the given method. A missing
            // settings object is replaced by a new one, and the result is assigned back at the
            // end. SamplerPurgeTime is written at indices 0 to 3.
            AutoPurgeMethodData param = this._cbm.AutoPurge.Method;
            if (param == null) { param = new AutoPurgeMethodData(); }

            param.SamplerRinseType = data.RinseType;
            param.SamplerRinsingPortSolution = data.InternalRinse_RinsingPortSolution;
            param.PurgeSampler = data.ExecuteSamplerPurge;
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    if (data.EnumRinse == EnumRinseType.InternalExternal)
                    {
                        // With internal and external rinse, slots 0 to 2 take R0, R1 and R2, and
                        // slot 3 repeats R0. This matches the PRTR3 entry CreateSilPar sends in
                        // the same case.
                        param.SamplerPurgeTime[0] = data.PurgeTimeR0;
                        param.SamplerPurgeTime[3] = data.PurgeTimeR0;     // R3(Dummy)のParamは設けられていないが、同値を設定する
                        param.SamplerPurgeTime[1] = data.PurgeTimeR1;
                        param.SamplerPurgeTime[2] = data.PurgeTimeR2;
                    }
                    else
                    {
                        // For any other rinse type on the 30A models, slot 0 takes PurgeTimeML,
                        // slot 3 takes PurgeTimeRP, and slots 1 and 2 are zeroed.
                        param.SamplerPurgeTime[0] = data.PurgeTimeML;
                        param.SamplerPurgeTime[3] = data.PurgeTimeRP;
                        //Others : Disable
                        param.SamplerPurgeTime[1] = 0.0;
                        param.SamplerPurgeTime[2] = 0.0;
                    }
                    break;
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    // The SIL20AC and SIL20A models have a single purge time, in slot 0; the other
                    // three slots are zeroed.
                    param.SamplerPurgeTime[0] = data.PurgeTime;
                    //Others : Disable
                    param.SamplerPurgeTime[3] = 0.0;
                    param.SamplerPurgeTime[1] = 0.0;
                    param.SamplerPurgeTime[2] = 0.0;
                    break;
            }

            this._cbm.AutoPurge.Method = param;
        }

        /// <summary>
        /// 分析準備。
        /// </summary>
        /// <param name="flags"></param>
        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            return true;
        }

        /// <summary>
        /// 分析開始。
        /// </summary>
        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// 分析準備が完了した。
        /// </summary>
        protected override void OnReadyForRun()
        {
            //Log Buffering
            for (int traceNumber = 1; traceNumber <= this._traceInfo.NumAuxTraces; traceNumber++)
            {
                // Starts status-log buffering for each auxiliary trace, counting from 1, through
                // GetStatusLogIndex. GetAuxTraceData later reads the same buffers.
                this._cbm.SetupStatusLog(this.GetStatusLogIndex(traceNumber), true);
            }
        }

        /// <summary>
        /// ダイレクトコントロールを実行する
        /// </summary>
        /// <param name="xmlDirectInfo"></param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// リクエスト＆レスポンスを実行する
        /// </summary>
        /// <param name="xmlRequest"></param>
        /// <returns></returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // The request XML is parsed twice. The reader is used only to test that the root
            // matches ControlRequest, and Deserialize gets a fresh StringReader because the test
            // can move the first reader forward.
            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!controlRequestSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest request = controlRequestSerializer.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

            //GetPropertyInfo
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                // Command names are compared as exact text against the enum member names. Any
                // other command, recognised or not, goes to the action handler.
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }

            //SetPropertyInfo
            if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }

            return this._actionRequestHandler.ExecuteAction(request.Command);
        }


        /// <summary>
        /// AuxLogTraceのデータトレース数
        /// </summary>
        protected override int NumAuxTraces
        {
            // The trace count comes straight from the trace info, which is given new config and
            // method data on each change.
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// AuxログTraceのデータを取得する。
        /// </summary>
        /// <param name="traceNumber">Traceデータ番号</param>
        /// <param name="time">取得した時刻データ</param>
        /// <param name="data">取得したデータ</param>
        /// <param name="endOfData">これが最後のデータの場合 true</param>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            // Aux trace numbers map to status-log buffers through the same model table used in
            // OnReadyForRun.
            int stLogIndex = this.GetStatusLogIndex(traceNumber);
            this._cbm.GetStLogBuffer(stLogIndex).GetTraceData(out time, out data, out endOfData);
        }

        /// <summary>
        /// モニタートレースの数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return this._traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// モニタートレースのデータ情報を取得する
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based, so trace 1 reads element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// モニタートレースのデータを取得する
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="monitorData"></param>
        /// <param name="containsStart"></param>
        /// <param name="startIndex"></param>
        protected override void GetMonitorTraceData(
            int traceNumber,
            out double[] time,
            out double[] monitorData,
            out bool containsStart,
            out int startIndex)
        {
            // Uses the same model table as SetupMonitorTrace, so each trace number reads the
            // buffer that was set up for it.
            int monLogIndex = this.GetMonitorTraceIndex(traceNumber);
            this._cbm.GetMonitorDataBuffer(monLogIndex).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Maps a 1-based trace number to a monitor-buffer index. SIL30AC and SIL20A use
        /// MONITORTABLE_AC, SIL30ACMP uses MONITORTABLE_30ACMP, and any other model gets -1.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int monLogIndex = -1;
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                    monLogIndex = MONITORTABLE_AC[traceNumber - 1];
                    break;
                case EnumSamplerType.SIL30ACMP:
                    monLogIndex = MONITORTABLE_30ACMP[traceNumber - 1];
                    break;
            }
            return monLogIndex;
        }

        /// <summary>
        /// リソースを取得します。
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        protected override IUCResources GetResources(string identifier)
        {
            // Empty or null identifiers return null instead of reaching the base lookup.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }

            // Needle-stroke settings exist only for SIL30ACMP. On other models this identifier
            // returns null rather than falling through to the base class.
            if (identifier == "NeedleStrokeSettings")
            {
                if (this._configData.Model == EnumSamplerType.SIL30ACMP)
                {
                    return this._needleStrokeSettingsResources;
                }
                return null;
            }

            if (identifier == "SolventSetting")
            {
                return this._solventSettingResources;
            }

            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }

        #region IUCControlAutosampler Members

        public void DownloadPretreatSettings(string xmlPretreat)
        {
        }

        /// <summary>
        /// Validates one injection and loads it into the device as a SilTbl, plus an optional
        /// look-ahead table for overlapped injection. Only the first injector is used. Any vial or
        /// volume failure throws a control exception that asks the framework to log and abort the
        /// sequence.
        /// </summary>
        public void PerformInjection(IUCInjectionInfo injectInfo)
        {
            // With the autosampler disabled in the method nothing is sent, not even the overlap
            // table.
            if (this._methodData.UseAutosampler == false)
            {
                //AutoSampler不使用の場合は何もしない
                return;
            }

            //InjectVial,InjectVolume
            string injectVial = injectInfo.Injectors[0].Injection.InjectionVial;
            double injectVolume = injectInfo.Injectors[0].Injection.InjectionVolume;
            // A volume of exactly 0 takes the control-vial path: CreateSilTbl turns volume 0 into
            // vial number -1, and the overlap table is cleared so no next injection is queued.
            if (injectVolume == 0)
            {
                // ControlVial
                SilTbl silTbl = this.CreateSilTbl("-1", 0);
                this._cbm.SetSilTbl(silTbl);
                this._cbm.SetOvlTbl(null);
                return;
            }

            // Vial => TrayNo + VialNo
            int trayNo;
            int vialNo;
            // ParseTrayVial accepts "tray:vial" or a bare vial number, which means tray 1. It
            // rejects a negative tray or a vial below 1.
            if (this.ParseTrayVial(injectVial, out trayNo, out vialNo) == false)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InvalidVailNo, true);
            }
            //InjectVial チェック
            if (this.CheckRack(trayNo) == false)
            {
                // The rack check runs before the vial range check, so a wrong rack is reported
                // even when the vial number is also out of range.
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_RackMismatch, true);
            }
            else if (this.ValidateVial(trayNo, vialNo) == false)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InvalidVailNo, true);
            }

            //InjectVolume チェック
            if (this.ValidateVolume(injectVolume) == false)
            {
                // Volume is checked last, after tray and vial have passed.
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InvalidInjVol, true);
            }

            //SilTable 作成
            SilTbl table = this.CreateSilTbl(injectVial, injectVolume);
            // The table is built from the original vial text, which GetVialNumber parses again
            // into the tray*1000+vial encoding.
            this._cbm.SetSilTbl(table);
            // SetWaitRack acts only on the SIL30ACMP model.
            this.SetWaitRack(trayNo);

            //オーバーラップ用の次の注入テーブルを設定する
            SilTbl nextTable = null;
            // The next injection is prepared only if it passes both the vial and volume checks. If
            // it fails, it is dropped without an exception and a null table is sent, the same as
            // when there is no next injection.
            if (injectInfo.Injectors[0].NextInjection != null)
            {
                string injectVial2 = injectInfo.Injectors[0].NextInjection.InjectionVial;
                double injectVolume2 = injectInfo.Injectors[0].NextInjection.InjectionVolume;
                if (this.ValidateVial(injectVial2) && this.ValidateVolume(injectVolume2))
                {
                    nextTable = this.CreateSilTbl(injectVial2, injectVolume2);
                }
            }
            this._cbm.SetOvlTbl(nextTable);
        }

        /// <summary>
        /// Pretreatment injections take the same path. The pretreatment itself comes from the
        /// program slot that CreateSilTbl selects through PFILE.
        /// </summary>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            //前処理付き注入も通常の注入と同じ処理を行う
            this.PerformInjection(injectInfo);
        }
        #endregion


        #region "ICbmModule Implement"

        /// <summary>
        /// Registers this unit with the connection under its configured UnitID and keeps the module
        /// number. If ConnectModule returns a negative number, the exception is thrown before _cbm
        /// is assigned, so no connection is kept.
        /// </summary>
        public void SetCbm(ICbmConnection cbm)
        {
            //接続
            string[] strPlug = { this._configData.UnitID };
            this._cnfNo = cbm.ConnectModule( EnumComponentID.SAMPLER, 0, strPlug);
            if (this._cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            // _cbm is assigned before the demo setup and the event subscriptions, because all of
            // them use it.
            this._cbm = cbm;
            // デモでは、実機の CBM が読み出すユニット情報を設定内容から与える
            DemoEngine demo = cbm as DemoEngine;
            // A demo connection has no real unit to read, so it is given the configured model,
            // injection attribute and aux volumes that CheckSamplerType will compare against
            // later.
            if (demo != null)
            {
                this.SetDemoUnitInfo(demo);
            }
            // Communication errors take the device offline, and every monitor update refreshes
            // status.
            this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
            this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);

            // Environment and system-check parameters come only from config and are written once
            // per connection.
            SetEnvPar();
            SetSystemCheckParameters();

            //接続後Monitor情報をBufferへ格納する
            this.SetupMonitorTrace();
        }

        /// <summary>
        /// This module never acts as the system controller.
        /// </summary>
        public bool IsSyscon
        {
            get { return false; }
        }

        /// <summary>
        /// Address, SubAddress and ConnectionType read the config's connection info. They return
        /// null when either the config or its connection info is missing.
        /// </summary>
        public string Address
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                return null;
            }
        }

        public string SubAddress
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }

        public string ConnectionType
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns false until config data is present, so code that runs before configuration takes
        /// the non-demo paths.
        /// </summary>
        public bool DemoMode
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }
                return this._configData.DemoMode;
            }
        }

        #endregion
        #region "自動導入制御時に使用するユーティリティ関数"

        /// <summary>
        /// Compares the connected unit with the configuration and throws a log-and-abort control
        /// exception at the first difference: a missing unit, then a different model, then
        /// model-specific settings. Each message joins ConfigNotCorrect with a clue, and the model
        /// message shows the configured name next to the name the unit reports.
        /// </summary>
        private void CheckSamplerType()
        {
            LcnfSt lcnfSt = this._cbm.StInf(this._cnfNo);
            if (lcnfSt == null)
            {
                string stExpected = string.Format("{0} -> <None>", this._configData.ModelName);
                string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, stExpected );
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
            }

            //機種チェック
            EnumSamplerType actualModel = ConfigData.GetSamplerType(lcnfSt.StID);
            if( actualModel != this._configData.Model )
            {
                string stExpected = string.Format("{0} -> {1}", this._configData.ModelName, lcnfSt.StName);
                string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, stExpected );
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
            }

            //確認をとりたいバージョン情報
            switch (actualModel)
            {
                case EnumSamplerType.SIL30AC:
                    {
                        // 自動導入：必須
                        ConfigData.EnumInjectionType injectionType = ConfigData.GetInjectionType(lcnfSt.UnitData & lcnfSt.CbmUnitData);
                        // The injection type is derived only from bits set in both UnitData and
                        // CbmUnitData. SetDemoUnitInfo sets both to the same value so the AND
                        // keeps it.
                        if( injectionType != this._configData.InjectionType )
                        {
                            string clue = MessageString.SIL_DifferentInjectionType;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }

                        // 最大注入量：必須
                        int maximumInjectionVolume = (int)this._cbm.AuxConfig.MaximumInjectionVolume;
                        // Volumes are compared after truncation to int, so a configured 50.4
                        // matches a reported 50.9.
                        if( maximumInjectionVolume != ((int)this._configData.MaximumInjectionVolume) )
                        {
                            string clue = MessageString.SIL_DifferentMaxInjVol;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }
                    }
                    break;
                case EnumSamplerType.SIL30ACMP:
                    {
                        // ニードルループ容量：必須
                        int needleLoopVolume = (int)this._cbm.AuxConfig.NeedleLoopVolume;
                        // SIL30ACMP is checked on needle loop volume, valve loop volume and rack
                        // order, not on injection type or maximum volume.
                        if( needleLoopVolume != ((int)this._configData.NeedleLoopVolume))
                        {
                            string clue = MessageString.SIL_DifferentNeedleLoopVol;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }

                        // サンプルループ容量：必須
                        int valveLoopVolume = (int)this._cbm.AuxConfig.ValveLoopVolume;
                        if( valveLoopVolume != ((int)this._configData.ValveLoopVolume) )
                        {
                            string clue = MessageString.SIL_DifferentValveLoopVol;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }

                        // ラック配置設定：必須
                        int rackOrder = this._cbm.AuxConfig.RackOrder;
                        if( rackOrder != this._configData.RackOrder )
                        {
                            string clue = MessageString.SIL_DifferentRackOrder;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }
                    }
                    break;
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    {
                        // 最大注入量：必須
                        int maximumInjectionVolume = (int)this._cbm.AuxConfig.MaximumInjectionVolume;
                        if( maximumInjectionVolume != ((int)this._configData.MaximumInjectionVolume) )
                        {
                            string clue = MessageString.SIL_DifferentMaxInjVol;
                            string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                        }
                    }
                    break;
                // A model outside the four handled ones is rejected as unsupported, even when
                // config and unit agree.
                default:
                    {
                        string clue = MessageString.UnsupportedUnit;
                        string message = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, clue);
                        throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
                    }
            }
        }

        /// <summary>
        /// 設定した機種・注入方式・容量を、CheckSamplerType が読むユニット情報と補助構成情報としてデモ CBM に与える。
        /// </summary>
        private void SetDemoUnitInfo(DemoEngine demo)
        {
            LcnfSt lcnfSt = new LcnfSt();
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC: lcnfSt.StID = (byte)LCID.SIL30AC; break;
                case EnumSamplerType.SIL30ACMP: lcnfSt.StID = (byte)LCID.SIL30ACMP; break;
                case EnumSamplerType.SIL20A: lcnfSt.StID = (byte)LCID.SIL20A; break;
                case EnumSamplerType.SIL20AC: lcnfSt.StID = (byte)LCID.SIL20AC; break;
            }
            lcnfSt.StName = this._configData.ModelName ?? string.Empty;
            // ループ注入は属性 0x0010 (GetInjectionType)
            uint unitAttr = (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop) ? 0x0010u : 0u;
            // Both unit-data fields get the same attribute, because CheckSamplerType ANDs them
            // before deriving the injection type. A non-loop injection type leaves both at 0.
            lcnfSt.UnitData = unitAttr;
            lcnfSt.CbmUnitData = unitAttr;
            // Stored under _cnfNo, which SetCbm has already set, so StInf(_cnfNo) finds it.
            demo.SetUnitInfo(this._cnfNo, lcnfSt);
            // The aux config gets the exact configured volumes and rack order, so the value checks
            // in CheckSamplerType match.
            demo.SetAuxConfig(this._configData.MaximumInjectionVolume, this._configData.NeedleLoopVolume, this._configData.ValveLoopVolume, this._configData.RackOrder);
        }

        /// <summary>
        /// Replaces the autosampler flag and every SilPar-backed field of _methodData with the
        /// values the connection holds. Other method fields stay unchanged.
        /// </summary>
        private void UploadMethodData()
        {
            this._methodData.UseAutosampler = this._cbm.UseSIL;
            this.SetSilPar(this._methodData, this._cbm.SilPar);
        }

        // Cbm通信エラー時の呼び出し
        private void OnCbmCommError(int code)
        {
            // Any communication error code, whatever its value, takes the whole device offline.
            this.OfflineDevice();
        }

        /// <summary>
        /// ステータスデータを更新する。
        /// </summary>
        private void UpdateStatusData()
        {
            // Runs on every monitor event. Events are ignored until the device is initialized;
            // after that the method marks the device online and ready, derives error and run
            // states from status words, logs the start of a run, and copies monitor values into
            // _statusData.
            if (!this.DeviceInitialized)
            {
                return;
            }

            // Device Status
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            // Online and ready are set unconditionally on each event after initialization.
            this.DeviceReadyState = EDeviceReadyStates.eReady;

            uint uiCS = this._cbm.Mon.GetUI1(IDX_MON_SILST);                         // Device Status
            uint uiS1 = this._cbm.Mon.STATUS1;                                       // Status1
            uint uiS2 = this._cbm.Mon.STATUS2;                                       // Status2
            uint uiS3 = this._cbm.Mon.STATUS3;                                       // Status3

            // Bit 6 of STATUS1 set gives eError; clear gives eNoError.
            this.DeviceErrorState = ((uiS1 & (1uL << 6)) != 0)
                                   ? EDeviceErrorStates.eError
                                   : EDeviceErrorStates.eNoError;
  
            // The previous raw run state is kept so the run edge can be detected further down.
            EDeviceRunStates lastState = this._systemRunState;
            this._systemRunState = ((uiS1 & (1uL << 2)) != 0)
                                   ? EDeviceRunStates.eRRun          // bit on -> Active
                                   : EDeviceRunStates.eRIdle;      // bit off -> Idle
            // Run states are tried in priority order. First come prerun bits 1 or 2 of the value
            // at IDX_MON_SILST, then injecting bit 21 of STATUS3; both are suppressed when STATUS2
            // bit 19 is set. Next is bit 22 of STATUS3, and last the plain run bit. Example: a
            // SILST value of 0x2 with STATUS2 clear gives eRPrerun even when STATUS3 bit 21 is
            // also set.
            if ((uiCS & ((1uL << 1) | (1uL << 2))) != 0 &&                  // Prerun or PreRunBoth
                (uiS2 & (1uL << 19)) == 0)                                  // Emergency check
            {
                this.DeviceRunState = EDeviceRunStates.eRPrerun;    // Pretreatment
            }
            else if ((uiS3 & (1uL << 21)) != 0 &&                           // SILSTS_IJNRXXX
                     (uiS2 & (1uL << 19)) == 0)                             // Emergency check
            {
                this.DeviceRunState = EDeviceRunStates.eRInjecting;       // Injection
            }
            else if ((uiS3 & (1uL << 22)) != 0)                             // SILSTS_CLOSING
            {
                this.DeviceRunState = EDeviceRunStates.eRRun;        // Analysis
            }
            else
            {
                // When no special bit is set, DeviceRunState follows STATUS1 bit 2, the same bit
                // that drives _systemRunState.
                this.DeviceRunState = ((uiS1 & (1uL << 2)) != 0)
                                    ? EDeviceRunStates.eRRun
                                    : EDeviceRunStates.eRIdle;
            }

            // ReadyからAnalysis中になったらデータ監査ログ出力
            if ((this._systemRunState != lastState) && (this._systemRunState == EDeviceRunStates.eRRun))
            {
                // Fires once per idle-to-run edge of the raw run bit, not on every event while
                // running. The DeviceRunState sub-states do not affect it.
                this.OnEnterRunState();
            }

            //Update Status
            this._statusParams.UpdateValues(this._statusData, this._cbm);
            // Key lock and the config volumes are copied into status on every event, so status
            // resources show them next to the live values.
            this._statusData.KeyLock = this._cbm.KeyLock;
            this._statusData.MaximumInjectionVolume = this._configData.MaximumInjectionVolume;
            this._statusData.ValveLoopVolume = this._configData.ValveLoopVolume;
            this._statusData.NeedleLoopVolume = this._configData.NeedleLoopVolume;

            //Init Status
            if (!this.DeviceInitializedForRun)
            {
                // Until the device is initialized for a run, the vial is blanked and the volume
                // set to -1, overriding any values set above.
                this._statusData.Vial = string.Empty;
                this._statusData.Volume = -1;
            }
        }

        /// <summary>
        /// 指定したトレース番号のステータスログのインデックスを取得する。
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>ステータスログインデックス</returns>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Same model selection as GetMonitorTraceIndex, but over the status-log tables. Trace
            // 1 on SIL30AC gives 5, and unlisted models give -1.
            int slIndex = -1;
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                    slIndex = STLOGTABLE_AC[traceNumber - 1];
                    break;
                case EnumSamplerType.SIL30ACMP:
                    slIndex = STLOGTABLE_30ACMP[traceNumber - 1];
                    break;
            }
            return slIndex;
        }

        /// <summary>
        /// システムチェックCbm制御パラメータをセットする。
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // Copies the config counter limits into the connection's check parameters. The SIL30AC
            // and SIL30ACMP models also write the two stator-use counters.
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    this._cbm.ChkPar.SILNINJ = (uint)this._configData.SystemCheck_Injections;
                    this._cbm.ChkPar.SILNVLR = (uint)this._configData.SystemCheck_HighPressureValveRotations;
                    this._cbm.ChkPar.SILNLPV = (uint)this._configData.SystemCheck_LowPressureValveRotations;
                    this._cbm.ChkPar.SILNRNS = (uint)this._configData.SystemCheck_RinsePumpOperatingTime;
                    break;
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    this._cbm.ChkPar.SILNINJ = (uint)this._configData.SystemCheck_Injections;
                    this._cbm.ChkPar.SILNVLR = (uint)this._configData.SystemCheck_HighPressureValveRotations;
                    this._cbm.ChkPar.SILNVLRST = (uint)this._configData.SystemCheck_HighPressureValveStatorUsed;
                    this._cbm.ChkPar.SILNLPV = (uint)this._configData.SystemCheck_LowPressureValveRotations;
                    this._cbm.ChkPar.SILNLPVST = (uint)this._configData.SystemCheck_LowPressureValveStatorUsed;
                    this._cbm.ChkPar.SILNRNS = (uint)this._configData.SystemCheck_RinsePumpOperatingTime;
                    break;
            }
        }

        /// <summary>
        /// SilParをMethodDataから作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<SilPar> CreateSilPar(MethodData data)
        {
            // Builds the ordered parameter list for one method: rinse type and rinse parameters,
            // needle stroke and air gap, model-specific cooler and rack entries, loop-injection
            // entries, purge times and overlap. Order matters when SetSilPar decodes the list,
            // because a later OVLTM entry overrides the mode set by OVL. Decimal settings go out
            // as integers scaled by 10, or by 100 for the overlap time, and the ushort or uint
            // cast truncates them.
            List<SilPar> parList = new List<SilPar>();

            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    // Only the 30A models send RNSTYP. Off_FastLC adds no rinse parameters beyond
                    // it.
                    parList.Add(new SilPar((short)EParIndex.RNSTYP, (ushort)data.RinseType));
                    switch (data.RinseType)
                    {
                        case (int)EnumRinseType.Off_FastLC:
                            break;
                        case (int)EnumRinseType.Off:
                            this.CreateSilPar_Rinse0(data, ref parList);
                            break;
                        case (int)EnumRinseType.ExternalOnly:
                            this.CreateSilPar_Rinse1(data, ref parList);
                            break;
                        case (int)EnumRinseType.InternalExternal:
                            this.CreateSilPar_Rinse2(data, ref parList);
                            break;
                    }
                    break;
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    //Rinse1仕様
                    this.CreateSilPar_Rinse1(data, ref parList);
                    // The 20A models always send the Rinse1 set and no RNSTYP, so SetSilPar leaves
                    // RinseType unchanged for them.
                    break;
            }

            //標準系の機能
            parList.Add(new SilPar((short)EParIndex.NDLSTK, (ushort)data.ControlVialNeedleStroke));
            // An air gap of 0 means off. An enabled gap goes out in tenths, e.g. 2.5 becomes 25;
            // an enabled gap that truncates to 0 is read back as off.
            parList.Add(new SilPar((short)EParIndex.AIR_GAP, (data.UseAirGapVolume) ? (ushort)(data.AirGapVolume * 10) : (ushort)0));

            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    // SIL30AC and both 20A models share the cooler and rack-needle-stroke entries.
                    this.CreateSilPar_30AC(data, ref parList);
                    break;

                case EnumSamplerType.SIL30ACMP:
                    this.CreateSilPar_30ACMP(data, ref parList);
                    break;
            }

            // 自動導入でかつループ注入の時
            if (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                // Loop entries are sent only for loop injection. LoopFillFactor is added only for
                // loop type 1, e.g. 3.5 becomes 35.
                parList.Add(new SilPar((short)EParIndex.LPITYP, (ushort)data.LoopInjectionType));
                parList.Add(new SilPar((short)EParIndex.EXCESS, (ushort)data.ExcessVolume));

                if (data.LoopInjectionType == (int)1)
                {
                    parList.Add(new SilPar((short)EParIndex.LPF_FCT, (ushort)(data.LoopFillFactor * 10)));
                }
            }

            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    // On the 30A models the purge entries follow the same split as
                    // SetAutoPurgeParam. With internal and external rinse they are R0, R1, R2 and
                    // an R3 that repeats R0; otherwise they are RP, plus R3 and R0 both taken from
                    // PurgeTimeML.
                    if (data.RinseType == (int)EnumRinseType.InternalExternal)
                    {
                        parList.Add(new SilPar((short)EParIndex.PRTR0, (ushort)(data.PurgeTimeR0 * 10)));
                        parList.Add(new SilPar((short)EParIndex.PRTR1, (ushort)(data.PurgeTimeR1 * 10)));
                        parList.Add(new SilPar((short)EParIndex.PRTR2, (ushort)(data.PurgeTimeR2 * 10)));
                        parList.Add(new SilPar((short)EParIndex.PRTR3, (ushort)(data.PurgeTimeR0 * 10))); // R3はダミー
                    }
                    else
                    {
                        parList.Add(new SilPar((short)EParIndex.PRTRP, (ushort)(data.PurgeTimeRP * 10)));
                        parList.Add(new SilPar((short)EParIndex.PRTR3, (ushort)(data.PurgeTimeML * 10)));
                        parList.Add(new SilPar((short)EParIndex.PRTR0, (ushort)(data.PurgeTimeML * 10)));
                    }
                    break;
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20A:
                    // The 20A models send a single purge time in tenths.
                    parList.Add(new SilPar((short)EParIndex.PRGMAXT, (ushort)(data.PurgeTime * 10)));
                    break;
            }

            // PretreatmentOverlapMode
            switch (data.PretreatmentOverlapMode)
            {
                // Automatic overlap sends OVL 1 with time 0; SetSilPar reads a zero OVLTM as
                // leaving the mode Automatic. Both on-modes send the same fixed OVLTM_MAX value.
                case MethodData.EnumPretreatmentOverlapMode.Automatic:
                    parList.Add(new SilPar((short)EParIndex.OVL, (ushort)1));
                    parList.Add(new SilPar((short)EParIndex.OVLTM, (uint)0));
                    parList.Add(new SilPar((short)EParIndex.OVLTM_MAX, (ushort)65532));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Manual:
                    parList.Add(new SilPar((short)EParIndex.OVL, (ushort)1));
                    // Manual sends the time in hundredths, e.g. 1.25 becomes 125, which SetSilPar
                    // decodes back to 1.25. A Manual time that truncates to 0 reads back as
                    // Automatic.
                    parList.Add(new SilPar((short)EParIndex.OVLTM, (uint)(data.PretreatmentOverlapTime * 100)));
                    parList.Add(new SilPar((short)EParIndex.OVLTM_MAX, (ushort)65532));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Off:
                    // Off sends only OVL 0, with no time entries.
                    parList.Add(new SilPar((short)EParIndex.OVL, (ushort)0));
                    break;
            }


            return parList;
        }

        /// <summary>
        /// 30AC用系列メソッドを作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_30AC(MethodData data, ref List<SilPar> parList)
        {
            //標準系の機能
            parList.Add(new SilPar((short)EParIndex.CLTEMP, (data.CoolerTemperature_IsUsed) ? (ushort)data.CoolerTemperature : (ushort)0xffff));

            //独自の機能
            if (this._configData.UseRackChanger && this._statusData.RackCode == 72)   //RackChanger
            {
                // The per-stack strokes are used only when rack-changer use is configured and the
                // mounted rack reports code 72. Otherwise one stroke is looked up for the mounted
                // RackCode. The cooler entry above sends 0xffff for an unused cooler, which
                // SetSilPar reads back as off.
                this.CreateSilPar_RC(data, ref parList);
            }
            else
            {
                int needleStroke = this.GetRackNeedleStroke(this._statusData.RackCode, data.NeedleStrokeTable);
                // A negative result means the table has no entry for the rack code, so no RNDLSTK
                // entry is sent.
                if (needleStroke >= 0)
                {
                    parList.Add(new SilPar((short)EParIndex.RNDLSTK, (ushort)needleStroke));
                }
            }
        }


        /// <summary>
        /// 30AC用系列メソッドを作成する(RackChanger時)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_RC(MethodData data, ref List<SilPar> parList)
        {
            // Each of the four changer stacks gets its own stroke entry, looked up in its own
            // table by that stack's current code. Stacks with no matching entry are skipped.
            int needleStroke = this.GetStackNeedleStroke(this._statusData.StackA_Code, data.StackA_NeedleStrokeTable);
            if (needleStroke >= 0)
            {
                parList.Add(new SilPar((short)EParIndex.STENDLSTK1, (ushort)needleStroke));
            }
            needleStroke = this.GetStackNeedleStroke(this._statusData.StackB_Code, data.StackB_NeedleStrokeTable);
            if (needleStroke >= 0)
            {
                parList.Add(new SilPar((short)EParIndex.STENDLSTK2, (ushort)needleStroke));
            }
            needleStroke = this.GetStackNeedleStroke(this._statusData.StackC_Code, data.StackC_NeedleStrokeTable);
            if (needleStroke >= 0)
            {
                parList.Add(new SilPar((short)EParIndex.STENDLSTK3, (ushort)needleStroke));
            }
            needleStroke = this.GetStackNeedleStroke(this._statusData.StackD_Code, data.StackD_NeedleStrokeTable);
            if (needleStroke >= 0)
            {
                parList.Add(new SilPar((short)EParIndex.STENDLSTK4, (ushort)needleStroke));
            }
        }

        /// <summary>
        /// 30AC/MP用系列メソッドを作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_30ACMP(MethodData data, ref List<SilPar> parList)
        {
            //標準系の機能
            parList.Add(new SilPar((short)EParIndex.CLTEMP, (ushort)data.CoolerTemperature));
            // The SIL30ACMP cooler temperature is always sent as a number, never as the 0xffff off
            // value. The three flags send 1 or 0 for temperature control of the L, M and R racks
            // under the parameter codes used here.
            parList.Add(new SilPar((short)EParIndex.SILCHKUINT, (ushort)((data.RackL_UseTemperatureControl) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.CLOVENINT, (ushort)((data.RackM_UseTemperatureControl) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.FORMATION_LSUP, (ushort)((data.RackR_UseTemperatureControl) ? 1 : 0)));
        }

        /// <summary>
        /// SilPar(Rinse0) を作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_Rinse0(MethodData data, ref List<SilPar> parList)
        {
            // Rinse0 sends the four common rinse entries. SamplingSpeed goes out in tenths;
            // RinsingSpeed and both purge volumes go out as plain truncated integers. The
            // discharge speed is added only for loop injection.
            parList.Add(new SilPar((short)EParIndex.SMPSPD, (ushort)(data.SamplingSpeed * 10)));
            parList.Add(new SilPar((short)EParIndex.RNSSPD, (ushort)data.RinsingSpeed));
            parList.Add(new SilPar((short)EParIndex.RNSVOL, (ushort)data.RinsingPortPurgeVolume));
            parList.Add(new SilPar((short)EParIndex.MLPUGV, (ushort)data.MeasuringLinePurgeVolume));
            if (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                parList.Add(new SilPar((short)EParIndex.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
            }
        }
        /// <summary>
        /// SilPar(Rinse1) を作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_Rinse1(MethodData data, ref List<SilPar> parList)
        {
            // Rinse1 sends the Rinse0 entries in the same order, plus the four external-rinse
            // entries.
            parList.Add(new SilPar((short)EParIndex.SMPSPD, (ushort)(data.SamplingSpeed * 10)));
            parList.Add(new SilPar((short)EParIndex.RNSSPD, (ushort)data.RinsingSpeed));
            parList.Add(new SilPar((short)EParIndex.RNSVOL, (ushort)data.RinsingPortPurgeVolume));
            parList.Add(new SilPar((short)EParIndex.MLPUGV, (ushort)data.MeasuringLinePurgeVolume));
            parList.Add(new SilPar((short)EParIndex.RINSEMODE, (ushort)data.ExternalRinse_RinseMode));
            parList.Add(new SilPar((short)EParIndex.DIPTIME, (ushort)data.ExternalRinse_DipTime));
            parList.Add(new SilPar((short)EParIndex.PUMPSW, (ushort)data.ExternalRinse_RinsePumpMethod));
            parList.Add(new SilPar((short)EParIndex.PUMPTM, (ushort)data.ExternalRinse_RinseTime));
            if (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                parList.Add(new SilPar((short)EParIndex.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
            }
        }

        /// <summary>
        /// SilPar(Rinse2) を作成する。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parList"></param>
        private void CreateSilPar_Rinse2(MethodData data, ref List<SilPar> parList)
        {
            // Rinse2 sends the Rinse1 set followed by the internal-rinse entries. Start and
            // equilibration times go out as float values, not scaled integers.
            parList.Add(new SilPar((short)EParIndex.SMPSPD, (ushort)(data.SamplingSpeed * 10)));
            parList.Add(new SilPar((short)EParIndex.RNSSPD, (ushort)data.RinsingSpeed));
            parList.Add(new SilPar((short)EParIndex.RNSVOL, (ushort)data.RinsingPortPurgeVolume));
            parList.Add(new SilPar((short)EParIndex.MLPUGV, (ushort)data.MeasuringLinePurgeVolume));
            parList.Add(new SilPar((short)EParIndex.RINSEMODE, (ushort)data.ExternalRinse_RinseMode));
            parList.Add(new SilPar((short)EParIndex.DIPTIME, (ushort)data.ExternalRinse_DipTime));
            parList.Add(new SilPar((short)EParIndex.PUMPSW, (ushort)data.ExternalRinse_RinsePumpMethod));
            parList.Add(new SilPar((short)EParIndex.PUMPTM, (ushort)data.ExternalRinse_RinseTime));
        
            parList.Add(new SilPar((short)EParIndex.RNDSOL, (ushort)data.InternalRinse_RinsingPortSolution));      // 溶液ボトル番号
            parList.Add(new SilPar((short)EParIndex.IRTMMOD, (ushort)((data.InternalRinse_SpecifyRinsingStartTime) ? 1 : 0)));     // 指定する
            parList.Add(new SilPar((short)EParIndex.IRTM, (float)data.InternalRinse_RinsingStartTime));      // 開始時間: 分
            // The rinsing sequence is packed as four ASCII bytes into one uint, with each byte
            // defaulting to a space. BitConverter uses host byte order, so on a little-endian host
            // byte 0 becomes the low byte.
            byte[] internalrinse_rinseFlagBytes = new byte[4] { (byte)' ', (byte)' ', (byte)' ', (byte)' ' };
            // Only a string of exactly four characters is used; any other length leaves all four
            // bytes as spaces. Example: "01x2" gives '0', '1', ' ', '2', because characters
            // outside '0' to '2' stay as spaces.
            if (!string.IsNullOrEmpty(data.InternalRinse_RinsingSequence)       // 4文字を参照してバイト列作成
                && data.InternalRinse_RinsingSequence.Length == 4 )
            {
                for (int i = 0; i < 4; i++)
                {
                    // Casting the char to byte keeps only its low 8 bits before the range test.
                    byte currentbyte = (byte)data.InternalRinse_RinsingSequence[i];
                    if ('0' <= currentbyte && currentbyte <= '2')
                    {
                        internalrinse_rinseFlagBytes[i] = currentbyte;
                    }
                }
            }
            parList.Add(new SilPar((short)EParIndex.WKBMODE, System.BitConverter.ToUInt32(internalrinse_rinseFlagBytes, 0)));
            parList.Add(new SilPar((short)EParIndex.SOLVOL, (ushort)data.InternalRinse_RinseVolume));
            parList.Add(new SilPar((short)EParIndex.IJPRNS0, (ushort)((data.InternalRinse_InjectionPortRinsingR0) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.IJPRNS1, (ushort)((data.InternalRinse_InjectionPortRinsingR1) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.IJPRNS2, (ushort)((data.InternalRinse_InjectionPortRinsingR2) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.LPSMOD, (ushort)((data.InternalRinse_DoSampleEquilibration) ? 1 : 0)));
            parList.Add(new SilPar((short)EParIndex.LPSTM, (float)data.InternalRinse_EquilibrationStartTime));
            parList.Add(new SilPar((short)EParIndex.LPHOLD, (float)data.InternalRinse_EquilibrationHoldTime));

            if (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                parList.Add(new SilPar((short)EParIndex.DISPSPD, (ushort)(data.SampleDischargeSpeed * 10)));
            }
        }

        /// <summary>
        /// Decodes a parameter list back into method fields by code, undoing the scaling
        /// CreateSilPar applied: tenths are divided by 10.0, the overlap time by 100.0, and flags
        /// are compared with 1. Unlisted codes are ignored, and fields whose code is absent keep
        /// their values.
        /// </summary>
        private void SetSilPar( MethodData dst, List<SilPar> parList)
        {
            foreach( SilPar par in parList)
            {
                switch( par.Code )
                {
                   case  (short)EParIndex.RNSTYP :
                        dst.RinseType = par.GetUI2();
                        break;
                   case (short)EParIndex.SMPSPD :
                        dst.SamplingSpeed = par.GetUI2() / 10.0;
                        break;
                   case (short)EParIndex.RNSSPD :
                        dst.RinsingSpeed = par.GetUI2();
                        break;
                   case (short)EParIndex.RNSVOL :
                        dst.RinsingPortPurgeVolume =  par.GetUI2();
                        break;
                   case (short)EParIndex.MLPUGV :
                        dst.MeasuringLinePurgeVolume = par.GetUI2();
                        break;
                   case (short)EParIndex.DISPSPD :
                        dst.SampleDischargeSpeed = par.GetUI2() / 10.0;
                        break;
                   case (short)EParIndex.RINSEMODE :
                        dst.ExternalRinse_RinseMode = par.GetUI2() ;
                        break;
                   case (short)EParIndex.DIPTIME :
                        dst.ExternalRinse_DipTime = par.GetUI2() ;
                        break;
                   case (short)EParIndex.PUMPSW :
                        dst.ExternalRinse_RinsePumpMethod = par.GetUI2() ;
                        break;
                   case (short)EParIndex.PUMPTM :
                        dst.ExternalRinse_RinseTime = par.GetUI2() ;
                        break;
                   case (short)EParIndex.RNDSOL :      // 溶液ボトル番号
                        dst.InternalRinse_RinsingPortSolution  =  par.GetUI2() ;
                        break;
                   case (short)EParIndex.IRTMMOD :     // 指定する
                        dst.InternalRinse_SpecifyRinsingStartTime = (par.GetUI2() == 1);
                        break;
                    case (short)EParIndex.IRTM :      // 開始時間: 分
                        dst.InternalRinse_RinsingStartTime  =  par.GetR4();
                        break;
                   case (short)(int)EParIndex.SOLVOL :
                        dst.InternalRinse_RinseVolume = par.GetUI2();
                        break;
                   case (short)(int)EParIndex.IJPRNS0 :
                        dst.InternalRinse_InjectionPortRinsingR0 =  (par.GetUI2() == 1);
                        break;
                   case (short)(int)EParIndex.IJPRNS1 :
                        dst.InternalRinse_InjectionPortRinsingR1 = (par.GetUI2() == 1);
                        break;
                   case (short)(int)EParIndex.IJPRNS2 :
                        dst.InternalRinse_InjectionPortRinsingR2 =  (par.GetUI2() == 1);
                        break;
                   case (short)(int)EParIndex.LPSMOD :
                        dst.InternalRinse_DoSampleEquilibration = (par.GetUI2() == 1);
                        break;
                   case (short)(int)EParIndex.LPSTM :
                        dst.InternalRinse_EquilibrationStartTime = par.GetR4();
                        break;
                   case (short)(int)EParIndex.LPHOLD :
                        dst.InternalRinse_EquilibrationHoldTime = par.GetR4();
                        break;
                   case (short)(int)EParIndex.NDLSTK :
                        dst.ControlVialNeedleStroke = par.GetUI2();
                        break;
                   case (short)(int)EParIndex.AIR_GAP :
                        {
                            // An air gap of 0 only clears UseAirGapVolume; the old AirGapVolume is
                            // kept.
                            ushort agap = par.GetUI2();
                            if (agap == 0)  //off
                            {
                                dst.UseAirGapVolume = false;
                            } 
                            else
                            {
                                dst.UseAirGapVolume = true;
                                dst.AirGapVolume = agap / 10.0;
                            }   
                        }
                        break;
                   case (short)(int)EParIndex.CLTEMP :
                        {
                            ushort temp = par.GetUI2();
                            // 0xffff marks an unused cooler; any other value is taken as the
                            // temperature.
                            if ( temp == 0xffff )  //off
                            {
                                dst.CoolerTemperature_IsUsed = false;
                            } 
                            else
                            {
                                dst.CoolerTemperature_IsUsed = true;
                                dst.CoolerTemperature = temp;
                            }
                        }
                        break;
                   case (short)EParIndex.SILCHKUINT :
                        dst.RackL_UseTemperatureControl = (par.GetUI2() == 1);
                        break;
                   case (short)EParIndex.CLOVENINT :
                        dst.RackM_UseTemperatureControl = (par.GetUI2() == 1);
                        break;
                   case (short)EParIndex.FORMATION_LSUP :
                        dst.RackR_UseTemperatureControl = (par.GetUI2() == 1);
                        break;
                   case (short)(int)EParIndex.LPITYP :
                        dst.LoopInjectionType = par.GetUI2();
                        break;
                   case (short)(int)EParIndex.EXCESS :
                        dst.ExcessVolume = par.GetUI2();

                        break;
                   case (short)(int)EParIndex.LPF_FCT :
                        dst.LoopFillFactor =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRTRP:
                        dst.PurgeTimeRP =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRTR3 :
                        dst.PurgeTimeML =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRTR0 :
                        dst.PurgeTimeR0 =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRTR1 :
                        dst.PurgeTimeR1 =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRTR2 :
                        dst.PurgeTimeR2 =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.PRGMAXT :
                        dst.PurgeTime =  par.GetUI2() / 10.0;
                        break;
                   case (short)(int)EParIndex.OVL :
                        {
                            // OVL 1 sets Automatic and any other value sets Off. A later nonzero
                            // OVLTM upgrades Automatic to Manual, which works because CreateSilPar
                            // always adds OVL before OVLTM.
                            ushort olap = par.GetUI2();
                            if ( olap == 1)
                            {
                                dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Automatic ;
                            } 
                            else
                            {
                                dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Off;
                            }
                        }
                        break;
                   case (short)(int)EParIndex.OVLTM :
                        {
                            uint time = par.GetUI4();
                            // A zero time leaves the mode that OVL set, and
                            // PretreatmentOverlapTime is not touched.
                            if( time != 0 )
                            {
                                dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Manual ;
                                dst.PretreatmentOverlapTime = time / 100.0;
                            }
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Fills every SilPar-backed method field from the device's parameter table in one pass,
        /// with the same scaling as the list overload. Unlike that overload, it also resets the
        /// overlap time to 0 when overlap is Automatic or Off.
        /// </summary>
        private void SetSilPar( MethodData dst, LTBL silPar)
        {
            //STDPAR1
            dst.RinseType = silPar.Par2.RNSTYPE ; //    : RNSTYP
            dst.SamplingSpeed = silPar.Par1.SMPSPD / 10.0; //  : SMPSPD
            dst.RinsingSpeed = silPar.Par1.RNSSPD; //  : RNSSPD
            dst.RinsingPortPurgeVolume = silPar.Par1.RNSVOL ; //  : RNSVOL
            dst.MeasuringLinePurgeVolume = silPar.Par2.MLPUGV; //  : MLPUGV
            dst.SampleDischargeSpeed = silPar.Par2.DISPSPD / 10.0; //  : DISPSPD
            dst.ExternalRinse_RinseMode = silPar.Par1.RINSEMODE; //  : RINSEMODE
            dst.ExternalRinse_DipTime = silPar.Par1.DIPTIME; //  : DIPTIME
            dst.ExternalRinse_RinsePumpMethod = silPar.Par2.PUMPSW; //  : PUMPSW
            dst.ExternalRinse_RinseTime = silPar.Par2.PUMPTM; //  : PUMPTM

            //STDPAR2:
            dst.InternalRinse_RinsingPortSolution        = silPar.Par2.RNSDSOL; //  : RNDSOL
            dst.InternalRinse_SpecifyRinsingStartTime    = (silPar.Par2.IRTMMOD == 1) ; //  : IRTMMOD
            dst.InternalRinse_RinsingStartTime           = silPar.Par2.IRTM ; //  : IRTM
            dst.InternalRinse_RinseVolume                = silPar.Par2.SOLVOL; //  : SOLVOL
            dst.InternalRinse_InjectionPortRinsingR0      = (silPar.Par2.IJPRNS0 == 1) ; //  : IJPRNS0
            dst.InternalRinse_InjectionPortRinsingR1      = (silPar.Par2.IJPRNS1 == 1) ; //  : IJPRNS1
            dst.InternalRinse_InjectionPortRinsingR2      = (silPar.Par2.IJPRNS2 == 1) ; //  : IJPRNS2
            dst.InternalRinse_DoSampleEquilibration       = (silPar.Par2.LPSMOD == 1) ; //  : LPSMOD
            dst.InternalRinse_EquilibrationStartTime      = silPar.Par2.LPSTM ; //  : LPSTM
            dst.InternalRinse_EquilibrationHoldTime       = silPar.Par2.LPHOLD ; //  : LPHOLD

            //INJPAR1:
            dst.ControlVialNeedleStroke = silPar.Par2.NDLSTK_S; //  : NDLSTK
            {
                // Air gap and cooler use the same off markers as the list overload, 0 and 0xffff.
                ushort agap = silPar.Par2.AIR_GAP;
                if (agap == 0)  //off
                {
                    dst.UseAirGapVolume = false;
                } 
                else
                {
                    dst.UseAirGapVolume = true;
                    dst.AirGapVolume = agap / 10.0;
                }   
            }
            {
                ushort temp = silPar.Par1.CLTEMP;
                if ( temp == 0xffff )  //off
                {
                    dst.CoolerTemperature_IsUsed = false;
                } 
                else
                {
                    dst.CoolerTemperature_IsUsed = true;
                    dst.CoolerTemperature = temp;
                }
            }
            dst.RackL_UseTemperatureControl = silPar.Par2.SILOVENL == 1; //  : SILCHKUINT
            dst.RackM_UseTemperatureControl = silPar.Par2.SILOVENM == 1; //  : CLOVENINT
            dst.RackR_UseTemperatureControl = silPar.Par2.SILOVENR == 1; //  : FORMATION_LSUP
            
            //INJPAR2:
            dst.LoopInjectionType = silPar.Par2.LPITYPE ; //  : LPITYPE
            dst.ExcessVolume = silPar.Par1.EVOL; //  : EXCESS
            dst.LoopFillFactor = silPar.Par2.LP_F_FCT / 10.0 ; //  : LP_F_FCT
            dst.PurgeTimeRP  = silPar.Par2.PRGTRP / 10.0; //  : PRTRP
            dst.PurgeTimeML  = silPar.Par2.PRGTML / 10.0; //  : PRTR3
            dst.PurgeTimeR0  = silPar.Par2.PRGTR0 / 10.0; //  : PRTR0
            dst.PurgeTimeR1  = silPar.Par2.PRGTR1 / 10.0; //  : PRTR1
            dst.PurgeTimeR2  = silPar.Par2.PRGTR2 / 10.0; //  : PRTR2
            dst.PurgeTime    = silPar.Par1.PMAXT / 10.0; //  : PRGMAXT

            //OVERLAPPAR
            if (silPar.Par2.OverLapSw == 1)
            {
                // An overlap switch of 1 with a zero time is Automatic; with a nonzero time it is
                // Manual in hundredths, e.g. 250 becomes 2.5. Any other switch value is Off.
                if ((silPar.Par2.OverLapTm) == 0)
                {
                    dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Automatic;
                    dst.PretreatmentOverlapTime = 0.0;
                }
                else
                {
                    dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Manual;
                    dst.PretreatmentOverlapTime = (silPar.Par2.OverLapTm / 100.0);
                }
            }
            else
            {
                dst.PretreatmentOverlapMode = MethodData.EnumPretreatmentOverlapMode.Off;
                dst.PretreatmentOverlapTime = 0.0;
            }
        }

        /// <summary>
        /// The 30A models get a program array built from the pretreatment settings. All other
        /// models get the fixed program from CreatePreProg1.
        /// </summary>
        private LPRP[] CreatePreProg(MethodData data)
        {
            LPRP[] prg;
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    prg = CreatePreProg2(data);
                    break;
                default :
                    prg = CreatePreProg1(data)  ;
                    break;
            }
            return prg;
        }

        /// <summary>
        /// Returns a 20-slot array in which only slot 0 holds a fixed byte program; the other slots
        /// stay null.
        /// </summary>
        private LPRP[] CreatePreProg1(MethodData data)
        {
            LPRP[] prg = new LPRP[20];

            LPRP lprp = new LPRP();
            // DUMMY : TMOVX1ZmAZvAZIAHALRECUAN
            byte[] prog1 = new byte[]
                        {     0xc2, //TMOVX
                              0xfd, //TMOVX1
                              0x80,
                              0xc0, //ZMOV
                              0xfd, //ZMOV1
                              0x83,
                              0xa2, //ZTIME
                              0xfd, //ZTIME1
                              0x81,
                              0xfd, //FLUSH1
                              0x84, // 0x84 : flash rinse1 port
                              0xe0, //HALREC
                              0xe5, //UAN
                              0xe4,
                        };
            // The whole byte array is passed along with its own length.
            lprp.SetProgram(prog1, prog1.Length);
            prg[0] = lprp;
            return prg;
        }

        /// <summary>
        /// 指定された方法で前処理プログラムを作る。スロット0は空のまま、希釈と試薬添加はスロット1に入れる。
        /// </summary>
        private LPRP[] CreatePreProg2(MethodData data)
        {
            // Any mode other than the three handled here leaves all 20 slots null.
            LPRP[] prg = new LPRP[20];

            if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Dilution)
            {
                prg[1] = CreatePreProg_Dilution(data);
            }
            else if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Reagent)
            {
                prg[1] = CreatePreProg_Reagent(data);
            }
            else if (data.Pretreat_Mode == PretreatData.EnumPretreatMode.Program)
            {
                // Each program ends with "end"; program i-1 of the text goes to slot i.
                string[] contents = (data.Pretreat_Program_Command ?? string.Empty).Split(new string[] { "end\n" }, StringSplitOptions.None);
                // One 251-byte buffer and one compiler instance serve every slot.
                byte[] compiledProg = new byte[251];
                PreProg preProg = new PreProg();
                // Slots 1 to 19 are filled in order from the split text. Example:
                // "a\nend\nb\nend\n" splits into "a\n", "b\n" and a trailing empty string, so slot
                // 1 compiles "a\nend\n", slot 2 compiles "b\nend\n", and slots 3 to 19 stay null.
                // Text that uses "end\r\n" endings does not split on this separator.
                for (int i = 1; i < 20; i++)
                {
                    int compiledLength = 0;
                    int addressEnd = 0;
                    if (i <= contents.Length && !String.IsNullOrEmpty(contents[i - 1]))
                    {
                        // "end\n" is added back because Split removed it. A nonzero compile status
                        // aborts the whole download with an invalid-program exception.
                        int status = preProg.Compile(contents[i - 1] + "end\n", compiledProg, compiledProg.Length, out compiledLength, out addressEnd);
                        if (status != 0)
                        {
                            throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InvalidPretreatmentProgram, true);
                        }
                    }
                    // compiledLength stays 0 for skipped segments, so empty segments leave their
                    // slot null.
                    if (0 < compiledLength)
                    {
                        prg[i] = new LPRP();
                        prg[i].SetProgram(compiledProg, compiledLength);
                    }
                }
            }
            return prg;
        }

        /// <summary>
        /// A diluent vial value of 0 switches to CreatePreProg_DilutionR0. Otherwise the program
        /// dispenses diluent, adds the sample, mixes, washes the port, adds V.Inj for non-loop
        /// injection, waits, jumps with goto f0, and compiles into one LPRP.
        /// </summary>
        private LPRP CreatePreProg_Dilution(MethodData data)
        {
            if( data.Pretreat_Dilution_DiluentVial==0 )
            {
                return CreatePreProg_DilutionR0(data);
            }

            LPRP lprp = new LPRP();
            string strProg = string.Empty;
            int nDVNo       = data.Pretreat_Dilution_DiluentVial;
            int nDTrayNo    = data.Pretreat_Dilution_DiluentVialTrayNumber;
            int nDVialNo    = data.Pretreat_Dilution_DiluentVialNumber;
            int nRVNo       = data.Pretreat_Dilution_SourceVial;
            int nRVOffSet   = data.Pretreat_Dilution_SourceVialOffset;
            int nRTrayNo    = data.Pretreat_Dilution_SourceVialTrayNumber;
            int nRVialNo    = data.Pretreat_Dilution_SourceVialNumber;

            //Mixing(混合)
            int nMixCount   = data.Pretreat_Dilution_MixingCount;
            int nMixVol     = data.Pretreat_Dilution_MixingVolume;
            // The wait time is kept in tenths so it can be written back as whole.tenths text, e.g.
            // 2.5 becomes 25 and later "wait 2.5". Digits past the first decimal are truncated.
            int nWaitTime   = (int)(data.Pretreat_Dilution_MixingWaitTime*10);

            //Dilution Rate
            int nFactor = data.Pretreat_Dilution_DilutionFactor;
            int nTotalVol = data.Pretreat_Dilution_DilutionTotalVolume;
            // Factors below 2, including 0, are raised to 2. This keeps the diluent volume above
            // zero and keeps the division below from failing.
            if ( nFactor < 2 )
            {
                nFactor = 2;
            }
            // The sample volume is the total divided by the factor, using integer division, and
            // the diluent volume passed next is (factor-1) times that. Example: total 100 with
            // factor 4 gives sample 25 and diluent 75; total 100 with factor 3 gives 33 and 66, so
            // the mixture totals 99.
            int nRVol = nTotalVol / nFactor;

            // 希釈で使用する容量計算
            // 試料 + 希釈 = 希釈容量 
            // 試料＝希釈容量/希釈率
            // 希釈＝希釈容量-試料
            CreatePreProg_dilute2(ref strProg, nDVNo, nDTrayNo, nDVialNo, (nFactor-1) * nRVol);
            
            // 洗浄ポート洗う
            if (nDVNo > 0)
            {
                // The port wash after adding diluent runs only for a positive diluent vial value.
                // Negative values produce the dil command in CreatePreProg_dilute2 instead of
                // apport.
                strProg += "n.drain\n";
                strProg += "disp 100,rs\n";
                strProg += "d.rinse\n";
            }

            // The sample is then moved using the source-vial settings. A source vial value of 0
            // addresses it as an offset added to sn.
            CreatePreProg_AddReagent(ref strProg, nRTrayNo, nRVialNo, nRVol, nRVNo, nRVOffSet);
            CreatePreProg_mixing2(ref strProg, nMixCount, nMixVol, data.Pretreat_Dilution_UseMixingUpperAir);
            
            // 洗浄ポート洗う
            strProg += "n.drain\n";
            strProg += "disp 100,rs\n";
            strProg += "d.rinse\n";
            
            // Vol.Loopの時のV.Injを有効にしておく
            if( this._configData.InjectionType != ConfigData.EnumInjectionType.Loop )
            {
                // These two lines are added only when the injection type is not Loop.
                strProg += "inj.p\n";
                strProg += "v.inj\n";
            }

            // Wait
            string strLine = string.Format("wait {0}.{1}\n", nWaitTime / 10, nWaitTime % 10);
            strProg += strLine;
            // Every generated program ends with a jump to f0 and then end.
            strProg += "goto f0\n";
            strProg += "end";
            
            //Prep作成
            byte[] aPrg = new byte[251];
            int nRes;
            int nLine;
            PreProg a = new PreProg();
            // Compile writes the byte code into the 251-byte buffer and its length into nRes,
            // which sets how much of the buffer SetProgram takes.
            a.Compile(strProg, aPrg, aPrg.Length, out nRes, out nLine);

            lprp.SetProgram(aPrg, nRes);
            return lprp;
        }

        /// <summary>
        /// Used when the diluent vial is 0. Dilution is done by repeated cycles that each aspirate
        /// a portion from the source and dispense factor times that volume at rn,sn, split into
        /// chunks no larger than the needle loop volume.
        /// </summary>
        private LPRP CreatePreProg_DilutionR0(MethodData data)
        {
            LPRP lprp = new LPRP();
            string strProg = string.Empty;

            // 洗浄ポート洗う量を固定値にする
            strProg = "n.drain\n";
            // The port is first flushed with a fixed 600 rather than the 100 used elsewhere.
            strProg += "disp 600,rs\n";

            //Dilution Rate
            int nFactor     = data.Pretreat_Dilution_DilutionFactor;
            int nTotalVol   = data.Pretreat_Dilution_DilutionTotalVolume;

            int nRVNo       = data.Pretreat_Dilution_SourceVial;
            int nRVOffSet   = data.Pretreat_Dilution_SourceVialOffset;
            int nRTrayNo    = data.Pretreat_Dilution_SourceVialTrayNumber;
            int nRVialNo    = data.Pretreat_Dilution_SourceVialNumber;

            //Mixing(混合)
            int nMixCount   = data.Pretreat_Dilution_MixingCount;
            int nMixVol     = data.Pretreat_Dilution_MixingVolume;
            int nWaitTime   = (int)(data.Pretreat_Dilution_MixingWaitTime*10);

            // 1回分の分注プログラム
            string strFormat;
            string strLine;
            // Source vial 0 means offset addressing: a0 is set to sn plus the offset and the
            // format uses rn,a0. Otherwise the format names the tray and vial directly.
            if (nRVNo == 0)   // ソースバイアルをオフセットで指定
            {
                strLine = string.Format("a0=sn+{0}\n", nRVOffSet);
                strProg += strLine;
                strFormat = "vial.n rn,a0\n";
            }
            else // ソースバイアルをトレイ・バイアル番号で指定
            {
                strFormat = string.Format("vial.n {0},{1}\n", nRTrayNo, nRVialNo);
            }
            // strFormat keeps {0} for the aspirated volume and {1} for the dispensed volume; both
            // are filled per chunk below.
            strFormat += "n.strk ns\n";
            strFormat += "aspir {0},ss\n";
            strFormat += "vial.n rn,sn\n";
            strFormat += "n.strk ns\n";
            strFormat += "disp {1},ss\n";

            // 希釈倍率
            if (nFactor < 2)
            {
                nFactor = 2;
            }

            // ニードルループ容量ごとに分けて分注する
            int nLoopVol = 0;
            // Example: total 100, factor 4 and needle loop 10 give a sample of 25, which is 2 full
            // chunks of 10 plus a remainder of 5. The program first moves 5 and dispenses 20, then
            // loops twice moving 10 and dispensing 40, for 25 in and 100 out.
            int nRVol = nTotalVol / nFactor;
            int nCount = 0;
            int nNeedleLoopVol = (int)_configData.NeedleLoopVolume;
            // A needle loop volume of 0 or less sends the whole sample as one remainder cycle with
            // no loop.
            if (nNeedleLoopVol > 0)
            {
                nCount = nRVol / nNeedleLoopVol;
                nLoopVol = nNeedleLoopVol;
                nRVol %= nNeedleLoopVol;
            }

            // A remainder of 0 emits no single cycle, so an exact multiple of the loop volume uses
            // only the loop.
            if (nRVol > 0)
            {
                strLine = string.Format(strFormat, nRVol, nRVol * nFactor);
                strProg += strLine;
            }

            if (nCount > 0)
            {
                // a1 is the loop variable here. It is set to 2 again before being passed to mix.
                strLine = string.Format("for a1=1,{0}\n", nCount);
                strProg += strLine;
                strLine = string.Format(strFormat, nLoopVol, nLoopVol * nFactor);
                strProg += strLine;
                strProg += "next a1\n";
            }

            // Mixing
            string strMix = string.Empty;
            // Mix mode 5 is used when upper-layer-plus-air mixing is selected and 0 otherwise, the
            // same choice CreatePreProg_mixing2 makes. Unlike that helper, no vial.n line comes
            // before it.
            int nMode = data.Pretreat_Dilution_UseMixingUpperAir ? 5 : 0;   // 5 : 上層+Air
            strMix = string.Format("mix {0},{1},{2},a1,a2\n", nMixCount, nMode, nMixVol);
            strProg += "a1=2\n";
            strProg += "a2=10\n";
            strProg += strMix;

            // 洗浄ポート洗う
            strProg += "n.drain\n";
            strProg += "disp 100,rs\n";
            strProg += "d.rinse\n";

            // Vol.Loopの時のV.Injを有効にしておく
            if (this._configData.InjectionType != ConfigData.EnumInjectionType.Loop)
            {
                strProg += "inj.p\n";
                strProg += "v.inj\n";
            }

            // Wait
            strLine = string.Format("wait {0}.{1}\n", nWaitTime / 10, nWaitTime % 10);
            strProg += strLine;
            strProg += "goto f0\n";
            strProg += "end";
            
            //Prep作成
            byte[] aPrg = new byte[251];
            int nRes;
            int nLine;
            PreProg a = new PreProg();
            // Compiled the same way as the other builders; nRes limits the bytes SetProgram takes.
            a.Compile(strProg, aPrg, aPrg.Length, out nRes, out nLine);

            lprp.SetProgram(aPrg, nRes);
            return lprp;
        }

        /// <summary>
        /// Builds slot 1 for reagent addition. The sample is moved first, then each enabled reagent
        /// after a port wash, followed by mix, wash, V.Inj for non-loop injection, wait and goto
        /// f0.
        /// </summary>
        private LPRP CreatePreProg_Reagent(MethodData data)
        {
            LPRP lprp = new LPRP();
            string strProg = string.Empty;
            int nRVNo = data.Pretreat_Reagent_SourceVial;
            int nRVOffSet = data.Pretreat_Reagent_SourceVialOffset;
            int nRTrayNo = data.Pretreat_Reagent_SourceVialTrayNumber;
            int nRVialNo = data.Pretreat_Reagent_SourceVialNumber;
            int nRVol = data.Pretreat_Reagent_SourceVialVolume;

            int nR1TrayNo = data.Pretreat_Reagent_Reagent1TrayNumber;
            int nR1VialNo = data.Pretreat_Reagent_Reagent1VialNumber;
            int nR1Vol = data.Pretreat_Reagent_Reagent1Volume;

            int nR2TrayNo = data.Pretreat_Reagent_Reagent2TrayNumber;
            int nR2VialNo = data.Pretreat_Reagent_Reagent2VialNumber;
            int nR2Vol = data.Pretreat_Reagent_Reagent2Volume;

            int nR3TrayNo = data.Pretreat_Reagent_Reagent3TrayNumber;
            int nR3VialNo = data.Pretreat_Reagent_Reagent3VialNumber;
            int nR3Vol = data.Pretreat_Reagent_Reagent3Volume;

            //Mixing(混合)
            int nMixCount = data.Pretreat_Reagent_MixingCount;
            int nMixVol = data.Pretreat_Reagent_MixingVolume;
            int nWaitTime = (int)(data.Pretreat_Reagent_MixingWaitTime * 10);

            // 試料を分注
            this.CreatePreProg_AddReagent(ref strProg, nRTrayNo, nRVialNo, nRVol, nRVNo, nRVOffSet);

            // 試薬1
            if (data.Pretreat_Reagent_Reagent1Use)
            {
                strProg += "n.drain\n";
                strProg += "disp 100,rs\n";
                strProg += "d.rinse\n";
                // Reagents always pass source-vial value 1, so they use the tray-and-vial form of
                // apport and the offset argument is never used for them.
                this.CreatePreProg_AddReagent(ref strProg, nR1TrayNo, nR1VialNo, nR1Vol, 1, nRVOffSet);
            }

            // 試薬2
            if (data.Pretreat_Reagent_Reagent2Use)
            {
                strProg += "n.drain\n";
                strProg += "disp 100,rs\n";
                strProg += "d.rinse\n";
                this.CreatePreProg_AddReagent(ref strProg, nR2TrayNo, nR2VialNo, nR2Vol, 1, nRVOffSet);
            }

            // 試薬3
            if (data.Pretreat_Reagent_Reagent3Use)
            {
                strProg += "n.drain\n";
                strProg += "disp 100,rs\n";
                strProg += "d.rinse\n";
                this.CreatePreProg_AddReagent(ref strProg, nR3TrayNo, nR3VialNo, nR3Vol, 1, nRVOffSet);
            }

            // Mixing
            this.CreatePreProg_mixing2(ref strProg, nMixCount, nMixVol, data.Pretreat_Reagent_UseMixingUpperAir);

            // 洗浄ポート洗う
            strProg += "n.drain\n";
            strProg += "disp 100,rs\n";
            strProg += "d.rinse\n";

            // Vol.Loopの時のV.Injを有効にしておく
            if (this._configData.InjectionType != ConfigData.EnumInjectionType.Loop)
            {
                strProg += "inj.p\n";
                strProg += "v.inj\n";
            }

            // Wait
            string strLine = string.Format("wait {0}.{1}\n", nWaitTime / 10, nWaitTime % 10);
            strProg += strLine;
            strProg += "goto f0\n";
            strProg += "end";
            
            //Prep作成
            byte[] aPrg = new byte[251];
            int nRes;
            int nLine;
            PreProg a = new PreProg();
            // Same compile step as the dilution builders.
            a.Compile(strProg, aPrg, aPrg.Length, out nRes, out nLine);

            lprp.SetProgram(aPrg, nRes);
            return lprp;
        }



        /**
         *  Program作るユーティリティ
         * */
        private void CreatePreProg_dilute2(ref string strProg, int lDVial, int lDTrayNo, int lDVialNo, int lVol)
        {
            // Emits the diluent transfer line. A vial value of 0 or less produces dil with the
            // negated value as its last argument, e.g. -2 with volume 75 gives "dil
            // rn,sn,75,rs,2". A positive value produces apport from the given tray and vial.
            string strLine;
            if (lDVial <= 0) 
            {
                strLine = string.Format("dil rn,sn,{0},rs,{1}\n", lVol, -lDVial); 
            }
            else 
            {
                // Volumes under 10 are written with ".0", e.g. 5 becomes "5.0", while 10 or more
                // are written as plain integers. CreatePreProg_AddReagent follows the same rule.
                if (lVol < 10)
                {
                    strLine = string.Format("apport {0},{1},rn,sn,{2}.0,ss\n", lDTrayNo, lDVialNo, lVol);
                } 
                else 
                {
                    strLine = string.Format("apport {0},{1},rn,sn,{2},ss\n", lDTrayNo, lDVialNo, lVol);
                }
            }
            strProg += strLine;
        }

        /// <summary>
        /// Appends a mix step at rn,sn with mode 5 when bubbling is requested and 0 otherwise. a1
        /// and a2 are set to 2 and 10 just before the mix line that passes them.
        /// </summary>
        private void CreatePreProg_mixing2(ref string strProg, int lMixCnt, int lMixVol, bool bubbling)
        {
            //Mix
            string strLine;
            int nMode = 0;
            if (bubbling)
                nMode = 5;
            
            strProg += "vial.n rn,sn\n";
            strLine = string.Format("mix {0},{1},{2},a1,a2\n", lMixCnt, nMode, lMixVol);
            strProg += "a1=2\n";
            strProg += "a2=10\n";
            strProg += strLine;
        }

        /// <summary>
        /// Appends an apport line that moves lVol into rn,sn. Source vial 0 addresses the source as
        /// sn plus lSOffset through a0; any other value uses lTray and lVial. Example: offset 3 and
        /// volume 20 give "a0=sn+3" followed by "apport rn,a0,rn,sn,20,ss".
        /// </summary>
        private void CreatePreProg_AddReagent(ref string strProg,int lTray, int lVial, int lVol , int lSVial, int lSOffset)
        {

            string strLine;
            if( lSVial == 0 ){
                strLine = string.Format("a0=sn+{0}\n",lSOffset);       
                strProg += strLine;
                
                if (lVol < 10){
                    strLine = string.Format("apport rn,a0,rn,sn,{0}.0,ss\n",lVol);      
                } else {
                    strLine = string.Format("apport rn,a0,rn,sn,{0},ss\n",lVol);      
                }
            } else {
                if (lVol < 10){
                    strLine = string.Format("apport {0},{1},rn,sn,{2}.0,ss\n",lTray,lVial,lVol) ;
                } else {
                    strLine = string.Format("apport {0},{1},rn,sn,{2},ss\n",lTray,lVial,lVol) ;
                }
            }
            strProg += strLine;
        }

        /// <summary>
        /// Builds a single-injection table for one vial. Volume 0 selects vial -1; otherwise
        /// GetVialNumber encodes tray and vial. The pretreatment program number comes from the
        /// stored method, not from the call's arguments.
        /// </summary>
        private SilTbl CreateSilTbl(string vial, double volume)
        {
            // Vial ==> VialNo
            int vialNo;
            if (volume == 0)
            {
                //コントロールバイアル
                vialNo = -1;
            }
            else
            {
                vialNo = this.GetVialNumber(vial);
            }

            //Register
            SilTbl table = new SilTbl();
            // ISMP gets the encoded vial and FSMP the same value. The control-vial -1 wraps to
            // 65535 in the default unchecked context.
            table.ISMP = (ushort)vialNo;
            table.FSMP = table.ISMP;

            table.INJ = (byte)1;    //1回のみの注入

            // Volume is sent in tenths as a float, e.g. 12.5 becomes 125.
            table.VOL = (float)(volume * 10);         //INJVOL=データ*10
            // Program mode uses the configured start page, and Dilution and Reagent use 1, the
            // slot CreatePreProg2 fills for them. Standard uses 0, and any other mode leaves PFILE
            // at its default.
            switch (this._methodData.Pretreat_Mode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    table.PFILE = (byte)0;
                    break;
                case PretreatData.EnumPretreatMode.Program :
                    table.PFILE = (byte)this._methodData.Pretreat_Program_StartPage;
                    break;
                case PretreatData.EnumPretreatMode.Dilution:
                case PretreatData.EnumPretreatMode.Reagent:
                    table.PFILE = (byte)1;
                    break;
            }

            return table;
        }

        /// <summary>
        /// Encodes a vial string as tray*1000 plus vial: "2:15" gives 2015, "15" gives 1015, and
        /// tray 0 maps to 20, so "0:3" gives 20003. Parts that do not parse default to 1.
        /// </summary>
        private int GetVialNumber(string vial)
        {
            int vspNo;
            int traySelect;

            // With no colon, IndexOf returns -1, so Substring(0) takes the whole string as the
            // vial number.
            int rackPos = vial.IndexOf(':');
            if (!int.TryParse(vial.Substring(rackPos + 1), out vspNo))
            {
                vspNo = 1;
            }
            // A colon at position 0 also falls back to tray 1.
            if (rackPos > 0)
            {
                if (!int.TryParse(vial.Substring(0, rackPos), out traySelect))
                {
                    traySelect = 1;
                }
            }
            else
            {
                traySelect = 1;
            }
            if (traySelect == 0)
            {
                traySelect = 20;
            }
            else if (_configData.Model == EnumSamplerType.SIL30AC || _configData.Model == EnumSamplerType.SIL20AC || _configData.Model == EnumSamplerType.SIL20A)
            {
                // On SIL30AC and the 20A models, the four listed rack codes force tray 0, so both
                // "2:15" and "15" encode as 15.
                if (this._statusData.RackCode == 49      //TRAY1P5
                    || this._statusData.RackCode == 65   //TRAY1P5_C
                    || this._statusData.RackCode == 66   //TRAY1M_C
                    || this._statusData.RackCode == 67)  //TRAY4M_C
                {
                    traySelect = 0;
                }
            }
            return (int)(vspNo + traySelect * 1000);
        }

        /// <summary>
        /// Strict parser used for validation. "3:12" gives tray 3 and vial 12, and "12" gives tray
        /// 1 and vial 12; ":5", "3:", "a:5" and "3:0" fail. Tray 0 is allowed and is treated
        /// elsewhere as the control vial.
        /// </summary>
        private bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            trayNo = 0;
            vialNo = 0;

            int rackPos = vial.IndexOf(':');
            if (rackPos >= 0)
            {
                // Rejects a colon in the first position and a colon with nothing after it.
                if (rackPos < 1 || vial.Length <= (rackPos + 1))
                {
                    return false;
                }
                if (!int.TryParse(vial.Substring(0, rackPos), out trayNo))
                {
                    return false;
                }
                if (!int.TryParse(vial.Substring(rackPos + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                trayNo = 1;
                if (!int.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }
            // int.TryParse accepts a leading minus, so "-1:5" parses and is then rejected here.
            // Vial numbers must be 1 or more.
            if (trayNo < 0)
            {
                return false;
            }
            if (vialNo <= 0)
            {
                return false;
            }
            return true;
        }

        /**
         * Rackチェック
         * */
        private bool CheckRack(int trayNo)
        {
            // Checks the mounted rack only when CheckRackInAnalysis is on. Control-vial tray 0
            // always passes, and SIL30ACMP and the rack changer have their own checks. All other
            // cases compare the rack type derived from RackCode with the method's SamplerRack.
            if (this._methodData.CheckRackInAnalysis == false)
            {
                //チェックしない。
                return true;
            }

            //コントロールバイアルなのでチェックしない。
            if (trayNo == 0)
            {
                return true;
            }

            //30AC/MPの場合
            if (this._configData.Model == EnumSamplerType.SIL30ACMP)
            {
                return CheckRack_30ACMP(trayNo);
            }

            //装着されているラックの種類
            int rackCode = this._statusData.RackCode;

            if( rackCode == 72 )   //RackChanger
            {
                //Rackchanger「使用」の場合
                return this.CheckRack_RackChanger( trayNo );
            }

            // RackCode values that GetRackType does not list map to its default type, which is
            // then compared like any other.
            NeedleStrokeRackData.EnumRackType rackType = this.GetRackType(trayNo);
            if (rackType != _methodData.InjectionSettings.SamplerRack)
            {
                return false;
            }
            return true;
        }

        /**
         * Rackチェック(RackChanger)
         * */
        private bool CheckRack_RackChanger(int trayNo)
        {
            //装着されているプレートの種類
            NeedleStrokeStackData.EnumPlateType plate = this.GetPlateType(trayNo);
            // Trays 1-3, 4-6, 7-9 and 10-12 belong to stacks A to D. The plate type derived from
            // the stack's code must equal the method's choice for that stack.
            NeedleStrokeStackData.EnumPlateType statePlate = default(NeedleStrokeStackData.EnumPlateType);
            if (trayNo <= 3)
            {
                statePlate = _methodData.InjectionSettings.ChangerStackA;
            }
            else if (trayNo <= 6)
            {
                statePlate = _methodData.InjectionSettings.ChangerStackB;
            }
            else if (trayNo <= 9)
            {
                statePlate = _methodData.InjectionSettings.ChangerStackC;
            }
            else if (trayNo <= 12)
            {
                statePlate = _methodData.InjectionSettings.ChangerStackD;
            }
            if (plate != statePlate)
            {
                return false;
            }
            return true;
        }

        /* Rackチェック(30AC/MP)
         */
        private bool CheckRack_30ACMP(int trayNo)
        {
            // A position that reports code 252 passes without comparison. Otherwise the plate type
            // derived from that position's code must equal the method's plate choice for L, M or
            // R.
            int rackCode = this.GetRackCode(trayNo);
            if( rackCode == 252 )   //ラックなし
            {
                //ラックNoneの場合は何もしない。
                return true;
            }

            //装着されているラックの種類
            NeedleStrokeStackData.EnumPlateType rack = this.GetPlateType(trayNo);
            NeedleStrokeStackData.EnumPlateType stateRack = default(NeedleStrokeStackData.EnumPlateType);
            // RackOrder 0 pairs trays 1-2, 3-4 and 5-6 with L, M and R; any other RackOrder
            // interleaves them as 1-4, 2-5 and 3-6. The same mapping is repeated in GetRackCode,
            // GetPlateType, ValidateVial_30ACMP, SetWaitRack, GetRackName_30ACMP and
            // GetNeedelStroke_30ACMP, so any change must be made in all of them.
            if( this._configData.RackOrder == 0 )
            {
                switch(trayNo)
                {
                    case 1:
                    case 2:
                        stateRack = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        stateRack = _methodData.InjectionSettings.RackPlateM;
                        break;
                    case 5:
                    case 6:
                        stateRack = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }
            else
            {
                switch( trayNo )
                {
                    case 1:
                    case 4:
                        stateRack = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 5:
                        stateRack = _methodData.InjectionSettings.RackPlateM ;
                        break;
                    case 3:
                    case 6:
                        stateRack = _methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }

            if (rack != stateRack)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// RackCodeを取得する。
        /// </summary>
        /// <param name="trayNo"></param>
        /// <returns></returns>
        private int GetRackCode(int trayNo)
        {
            // Returns the rack code for a tray. SIL30AC uses the single RackCode, and SIL30ACMP
            // uses the position code through the RackOrder mapping. Other models, and SIL30ACMP
            // trays outside 1 to 6, get 0.
            int rackCode = 0;
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                    rackCode = this._statusData.RackCode;
                    break;
                case EnumSamplerType.SIL30ACMP:
                    if (this._configData.RackOrder == 0)
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 3:
                            case 4:
                                rackCode = this._statusData.RackM_Code;
                                break;
                            case 5:
                            case 6:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }
                    else
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 4:
                                rackCode = this._statusData.RackL_Code;
                                break;
                            case 2:
                            case 5:
                                rackCode = this._statusData.RackM_Code;
                                break;
                            case 3:
                            case 6:
                                rackCode = this._statusData.RackR_Code;
                                break;
                        }
                    }
                    break;
            }

            return rackCode;
        }

        /**
         * 装着されているRackの種類を取得する関数
         * */
        private NeedleStrokeRackData.EnumRackType GetRackType(int trayNo)
        {
            // Maps the mounted RackCode to a rack type. Unlisted codes return the initial
            // Rack1p5mL_Vial105, the same as code 49.
            NeedleStrokeRackData.EnumRackType rackType = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
            switch (_statusData.RackCode)
            {
                case 49: //TRAY1P5
                    rackType = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial105;
                    break;
                case 65: //TRAY1P5_C
                    rackType = NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70;
                    break;
                case 66: //TRAY1M_C
                    rackType = NeedleStrokeRackData.EnumRackType.Rack1mL_Cool;
                    break;
                case 67: //TRAY4M_C
                    rackType = NeedleStrokeRackData.EnumRackType.Rack4mL_Cool;
                    break;
                case 68: //TRAY_MTP96
                    rackType = NeedleStrokeRackData.EnumRackType.RackMTP96_Cool;
                    break;
                case 69: //TRAY_MTP384
                    rackType = NeedleStrokeRackData.EnumRackType.RackMTP384_Cool;
                    break;
                case 70: //TRAY_DWP96
                    rackType = NeedleStrokeRackData.EnumRackType.RackDeepWell_96_Cool;
                    break;
                case 71: //TRAY_DWP384
                    rackType = NeedleStrokeRackData.EnumRackType.RackDeepWell_384_Cool;
                    break;
                case 72: //TRAY_RACK CHANGER
                    rackType = NeedleStrokeRackData.EnumRackType.ChangerRack;
                    break;
            }

            return rackType;
        }

        // トレイ番号からプレートタイプをもとめる
        private NeedleStrokeStackData.EnumPlateType GetPlateType(int trayNo)
        {
            // On SIL30ACMP the position code comes from the RackOrder mapping, with 252 for trays
            // outside 1 to 6. Other models take the changer stack code by tray range, and 0 above
            // 12.
            NeedleStrokeStackData.EnumPlateType plateType = default(NeedleStrokeStackData.EnumPlateType);

            switch( this._configData.Model )
            {
                case EnumSamplerType.SIL30ACMP:
                    {
                        int nRackCode = 252;  //ラックなし
                        if( this._configData.RackOrder == 0 )
                        {
                            switch( trayNo )
                            {
                                case 1:
                                case 2:
                                    nRackCode = this._statusData.RackL_Code;
                                    break;
                                case 3:
                                case 4:
                                    nRackCode = this._statusData.RackM_Code;
                                    break;
                                case 5:
                                case 6:
                                    nRackCode = this._statusData.RackR_Code;
                                    break;
                            }
                        }
                        else
                        {
                            switch( trayNo )
                            {
                                case 1:
                                case 4:
                                    nRackCode = this._statusData.RackL_Code;
                                    break;
                                case 2:
                                case 5:
                                    nRackCode = this._statusData.RackM_Code;
                                    break;
                                case 3:
                                case 6:
                                    nRackCode = this._statusData.RackR_Code;
                                    break;
                            }
                        }

                        plateType = SILUtil.GetPlateType_30ACMP(nRackCode ) ;  
                    }
                    break;
                default :
                    {
                        //RackChanger使用の場合のスタックごとのラックコード
                        int rackCode = 0;
                        if( trayNo <= 3 )
                        {
                            rackCode = this._statusData.StackA_Code;
                        } 
                        else if (trayNo <= 6)
                        {
                            rackCode = this._statusData.StackB_Code;
                        }
                        else if( trayNo <= 9 )
                        {
                            rackCode = this._statusData.StackC_Code;
                        }
                        else if( trayNo <= 12 )
                        {
                            rackCode = this._statusData.StackD_Code;
                        }

                        plateType = SILUtil.GetPlateType(rackCode );
                    }
                    break;
           }

           return plateType;
        }

        /**
        * Vialチェック
        * */
        private bool ValidateVial(string vial)
        {
            // Parses the text, then checks the range. Used for the look-ahead injection, where a
            // failure only drops the overlap table.
            int trayNo;
            int vialNo;

            if (this.ParseTrayVial(vial, out trayNo, out vialNo) == false)
            {
                return false;
            }

            return this.ValidateVial(trayNo, vialNo);
        }

        /**
         * Vialチェック
         * */
        private bool ValidateVial(int trayNo, int vialNo)
        {
            // Tray 0 is the control vial, and vial numbers up to 10 pass. The callers' parse
            // already guarantees at least 1.
            if (trayNo == 0) //コントロールバイアル使用
            {
                //コントロールバイアルは10まで
                if (vialNo > 10) return false;
                return true;
            }

            if (this._configData.Model == EnumSamplerType.SIL30ACMP)
            {
                return this.ValidateVial_30ACMP(trayNo, vialNo);
            }

            //TrayChecker
            int rackCode = this._statusData.RackCode;
            // The tray limit comes from GetMaxTrayNumber: 12 with the rack changer in use, 2 for
            // rack codes 68 to 71, and 1 otherwise.
            if (trayNo < 0 || this.GetMaxTrayNumber(this._configData.Model, this._configData.UseRackChanger, rackCode) < trayNo)
            {
                return false;
            }

            //VialChecker
            if ((this._configData.UseRackChanger) && rackCode == 72)
            {
                // With the changer, trays 1-3, 4-6, 7-9 and above 9 map to stacks A to D, and the
                // vial limit comes from that stack's code.
                int plate;
                if (trayNo <= 3)
                {
                    plate = this._statusData.StackA_Code;
                }
                else if (trayNo <= 6)
                {
                    plate = this._statusData.StackB_Code;
                }
                else if (trayNo <= 9)
                {
                    plate = this._statusData.StackC_Code;
                }
                else
                {
                    plate = this._statusData.StackD_Code;
                }
                if (vialNo > SILRack.GetChangerRackMaxVial(plate))
                {
                    return false;
                }
            }
            else
            {
                // Without the changer, the limit comes from the single mounted RackCode.
                if (vialNo > SILRack.GetMaxVial(rackCode))
                {
                    return false;
                }
            }
            return true;
        }

        private bool ValidateVial_30ACMP( int trayNo, int vialNo )
        {
            //TrayChecker
            if (trayNo < 0 || this.GetMaxTrayNumber(this._configData.Model, false, 0) < trayNo)
            {
                // Trays above 6 fail; GetMaxTrayNumber ignores its last two arguments for
                // SIL30ACMP.
                return false;
            }

            //VialChecker
            int nRackLCode = 0;
            NeedleStrokeStackData.EnumPlateType rackPlate = default(NeedleStrokeStackData.EnumPlateType);
            if( this._configData.RackOrder == 0 )
            {
                switch( trayNo )
                {
                    case 1:
                    case 2:
                        nRackLCode = this._statusData.RackL_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        nRackLCode = this._statusData.RackM_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateM;
                        break;
                    case 5:
                    case 6:
                        nRackLCode = this._statusData.RackR_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }
            else
            {
                switch( trayNo )
                {
                    case 1:
                    case 4:
                        nRackLCode = this._statusData.RackL_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 5:
                        nRackLCode = this._statusData.RackM_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateM;
                        break;
                    case 3:
                    case 6:
                        nRackLCode = this._statusData.RackR_Code;
                        rackPlate = this._methodData.InjectionSettings.RackPlateR;
                        break;
                }
            }
            // An empty position reports 252. Its vial limit then comes from the method's plate
            // choice when rack checking is on, and from the fixed code 85 otherwise.
            if( nRackLCode == 252 )  //ラックなし
            {
                if( this._methodData.CheckRackInAnalysis )
                {
                    nRackLCode = (int)SILUtil.GetRackCode_30ACMP(rackPlate) ;
                } 
                else 
                {
                    nRackLCode = 85 ;                 // MTP384
                }
            }
            if ( vialNo > SILRack.GetMaxVial(nRackLCode))
            {
                return false;
            }

            return true;
        }


        /**
         * 採取容量チェック
         * */
        private bool ValidateVolume(double volume)
        {
            // Checks one injection volume after rounding it to one decimal with decimal.Round. The
            // volume must be at least 0.1, no more than the limit, and a whole number once it
            // reaches 10.0 on 30A models or 1.0 on 20A models. For loop type 1, only a volume
            // equal to the valve loop volume passes.
            string strMsg = string.Empty;
            if (_configData == null || _methodData == null)
            {
                return false;
            }

            // Example: 12.34 rounds to 12.3, which a 30A model with a maximum of 50 rejects as not
            // whole. 0.04 rounds to 0.0 and fails the 0.1 minimum.
            decimal dVolume = decimal.Round((decimal)volume, 1); //四捨五入
            const decimal valid_minus = (decimal)0.1;

            // 不正な採取量チェック(0.1未満はダメ）
            if (dVolume < valid_minus)
            {
                strMsg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            // ループモデルの場合のボリュームチェック
            decimal dMaxVol;
            // Loop injection is limited by ValveLoopVolume and other injection by
            // MaximumInjectionVolume, each rounded the same way.
            if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                dMaxVol = decimal.Round((decimal)_configData.ValveLoopVolume, 1);

                if (_methodData.LoopInjectionType ==
                     (int)1)
                {
                    if (dVolume != dMaxVol)
                    {
                        strMsg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                dMaxVol = decimal.Round((decimal)_configData.MaximumInjectionVolume, 1);
            }

            //最大量チェック
            if (dVolume > dMaxVol)
            {
                strMsg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            //一定量以上では小数点以下は不可
            decimal dValidMin;
            // new decimal(100, 0, 0, false, 1) is 10.0 and new decimal(10, 0, 0, false, 1) is 1.0.
            // Models that are neither 30A nor 20A use 10.0.
            if( ConfigData.Is30A(_configData.Model) )
            {
                dValidMin = new decimal(100, 0, 0, false, 1);        // 10μｌ以上
            }
            else if (ConfigData.Is20A(_configData.Model))
            {
                dValidMin = new decimal(10, 0, 0, false, 1);         // 1μｌ以上
            }
            else
            {
                dValidMin = new decimal(100, 0, 0, false, 1);   // 10μｌ
            }

            // Example for a 20A model: 1.5 is rejected while 0.5 and 2 pass. For a 30A model, 9.5
            // passes and 12.5 is rejected.
            if (dVolume >= dValidMin)
            {
                if (dVolume != decimal.Floor(dVolume))
                {
                    //整数値以外はInvalid
                    strMsg = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange );
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Text of the allowed range for error messages. A maximum of 8 gives "0.1 - 8.0", a
        /// maximum of 50 gives "0.1 - 9.9, 10 - 50", and loop type 1 with valve loop 20 gives "20 -
        /// 20". The result is empty when config or method is missing.
        /// </summary>
        private string ValidVolumeRange
        {
            get
            {
                if (_configData == null || _methodData == null)
                {
                    return string.Empty;
                }

                double maxVol;
                string format = string.Empty;

                if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    maxVol = _configData.ValveLoopVolume;
                    if (_methodData.LoopInjectionType ==
                         (int)1)
                    {
                        format = "{0} - {0}";
                    }
                }
                else
                {
                    maxVol = _configData.MaximumInjectionVolume;
                }

                if (format == string.Empty)
                {
                    format = (maxVol < 10) ? "0.1 - {0}" : "0.1 - 9.9, 10 - {0}";
                }
                // ToString uses the current culture, so the decimal separator follows it.
                string maxFormat = (maxVol < 10) ? "F1" : "F0";

                return string.Format(format, maxVol.ToString(maxFormat));
            }
        }

        /// <summary>
        /// SIL30AC and the 20A models allow 12 trays when the rack changer is configured and the
        /// code is 72, 2 trays for rack codes 68 to 71, and 1 otherwise. SIL30ACMP always allows 6,
        /// and other models 1.
        /// </summary>
        private int GetMaxTrayNumber(EnumSamplerType model, bool useRackChanger, int rackCode)
        {
            int nRet = 1;
            switch (model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    if ((useRackChanger) && rackCode == 72)   //RackChanger
                    {
                        nRet = 12;
                    }
                    else if (rackCode >= 68 &&               //TRAY_MTP96
                             rackCode <= 71)                 //TRAY_DWP384
                    {
                        nRet = 2;
                    }
                    break;
                case EnumSamplerType.SIL30ACMP:
                    nRet = 6;
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// SetWaitRackを行う。
        /// </summary>
        /// <param name="trayNo"></param>
        private void SetWaitRack(int trayNo)
        {
            // Only SIL30ACMP tells the device which rack position to wait for: order 1, 2 or 3 for
            // L, M or R, from the RackOrder mapping. The expected rack code is sent when rack
            // checking is on and -1 otherwise. Tray 0 and trays above 6 leave order at -1, so
            // nothing is sent.
            if (this._configData.Model == EnumSamplerType.SIL30ACMP)
            {
                int order = -1;
                int rackId = -1;
                NeedleStrokeStackData.EnumPlateType plate = default(NeedleStrokeStackData.EnumPlateType);
                if (this._configData.RackOrder == 0)
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            order = 1;
                            plate = this._methodData.InjectionSettings.RackPlateL;
                            break;
                        case 3:
                        case 4:
                            order = 2;
                            plate = this._methodData.InjectionSettings.RackPlateM;
                            break;
                        case 5:
                        case 6:
                            order = 3;
                            plate = this._methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            order = 1;
                            plate = this._methodData.InjectionSettings.RackPlateL;
                            break;
                        case 2:
                        case 5:
                            order = 2;
                            plate = this._methodData.InjectionSettings.RackPlateM;
                            break;
                        case 3:
                        case 6:
                            order = 3;
                            plate = this._methodData.InjectionSettings.RackPlateR;
                            break;
                    }
                }

                if (order >= 0)
                {
                    if (this._methodData.CheckRackInAnalysis)
                    {
                        rackId = (int)SILUtil.GetRackCode_30ACMP(plate);
                    }
                    this._cbm.SetWaitRack(order, rackId);
                }
            }
        }

        /// <summary>
        /// ラックに対する針ストローク数を返します。
        /// </summary>
        /// <param name="rackID">ラックID</param>
        /// <param name="needleStrokeTable">ラックごとの針ストロークテーブル</param>
        /// <returns>針ストローク数</returns>
        private int GetRackNeedleStroke(int rackID, NeedleStrokeRackData needleStrokeTable)
        {
            // Linear search that returns the first matching entry's stroke, or -1 when nothing
            // matches; the caller omits the parameter on -1.
            int  needleStroke = -1;
            foreach (NeedleStrokeRackData.RackNeedleStroke rackdata in needleStrokeTable.NeedleStrokeData)
            {
                if (rackdata.RackCode == rackID)
                {
                    needleStroke = (int)rackdata.NeedleStroke;
                    break;
                }
            }
            return needleStroke;
        }

        /// <summary>
        /// ChangerスタックラックIDに対する針ストローク数を返します。
        /// </summary>
        /// <param name="changerRackID">ChangerスタックラックID</param>
        /// <param name="needleStrokeTable">ラックごとの針ストロークテーブル</param>
        /// <returns>針ストローク数</returns>
        private int GetStackNeedleStroke( int changerRackID, NeedleStrokeStackData needleStrokeTable)
        {
            // Same search, over a changer stack table.
            int  needleStroke = -1;
            foreach (NeedleStrokeStackData.StackNeedleStroke stackdata in needleStrokeTable.NeedleStrokeData)
            {
                if (stackdata.RackCode == changerRackID)
                {
                    needleStroke = (int)stackdata.NeedleStroke;
                    break;
                }
            }
            return needleStroke;
        }

        /// <summary>
        /// Injection synchronisation with an external input is written straight from config, once
        /// per connection.
        /// </summary>
        private void SetEnvPar()
        {
            //メソッド設定はなく、直接設定する。
            this._cbm.SyncInj = this._configData.SynchronizeInjectionWithExternalInput;
        }

        #endregion


        /// <summary>
        /// 指定したセッティングが有効であるかチェックします。
        /// </summary>
        /// <param name="value">セッティング情報</param>
        /// <returns>実行可否</returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Method property writes are allowed only for IDs that CheckMethodPropertyAvailable
            // accepts.
            return this.CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// Whitelist by model. SIL30AC and SIL20A allow CoolerTemperature_IsUsed, and
        /// CoolerTemperature only while the cooler is in use; SIL30ACMP allows CoolerTemperature
        /// and the three rack temperature flags. Every other ID, and every ID on other models, is
        /// Unavailable.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            switch (this._configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                    {
                        switch (id)
                        {
                            case "CoolerTemperature":
                                if (this._methodData.CoolerTemperature_IsUsed == false)
                                {
                                    return RCResourceResult.Unavailable;
                                }
                                break;
                            case "CoolerTemperature_IsUsed":
                                return RCResourceResult.OK;
                            default:
                                return RCResourceResult.Unavailable;
                        }
                        return RCResourceResult.OK;
                    }
                case EnumSamplerType.SIL30ACMP:
                    {
                        switch (id)
                        {
                            case "CoolerTemperature":
                            case "RackL_UseTemperatureControl":
                            case "RackM_UseTemperatureControl":
                            case "RackR_UseTemperatureControl":
                                return RCResourceResult.OK;
                        }
                    }
                    break;
            }

            //通常の項目
            return RCResourceResult.Unavailable;
        }

        /// <summary>
        /// Cbmに対して指定した値を設定します
        /// </summary>
        /// <param name="value">セッティング情報</param>
        /// <returns>実行結果</returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // Applies one property change straight to the device. No connection gives Unavailable,
            // and an engaged key lock gives AccessDenied.
            if (this._cbm == null || this._cbm.Connected == false)
            {
                return RCResourceResult.Unavailable;
            }

            if (this._cbm.KeyLock)
            {
                return RCResourceResult.AccessDenied;
            }

            //一時メソッドに設定してチェックする
            MethodData tmpMethodData = (MethodData)this._methodData.Clone();

            //AuditTrail用の情報を取得
            IUCKeyValue oldValue;
            // The old value is read from the clone before the change, so the audit entry records
            // the value being replaced.
            IUCKeyIdentification ki = this._methodManager.GetDescription(value.ID);
            this._methodManager.GetValue(tmpMethodData, value.ID, out oldValue);

            // The change is applied to a clone first, so a rejected value leaves _methodData
            // untouched.
            IUCResourceResult res = this._methodManager.SetValue(tmpMethodData, value);
            if (res.ResourceResult != EResourceResult.OK)
            {
                return res;
            }

            //一時メソッドの内容を機器へ送信する
            List<SilPar> parList = CreateSilPar(tmpMethodData);
            // The whole parameter list is rebuilt from the clone and sent. Only the SilPar-backed
            // fields of _methodData are then updated from it.
            this._cbm.SetSilPar(parList);

            // 送信した内容で_methodDataを更新する
            this.SetSilPar(this._methodData, parList);

            //AuditTrailの取得条件
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                // An audit entry is written only when NeedsOutoputAuditLog returns true.
                this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), ki, oldValue, value);
            }

            return RCResourceResult.OK;
        }

        private bool NeedsOutoputAuditLog(string id)
        {
            if( this._cbm.Connected == false )
            {
                return false;
            }

            // Changes are audited only while connected and while the status reports the system
            // ready for run.
            if( this._statusData.SystemIsReadyForRun )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ダイレクトコントロール設定変更時の処理を行います。
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="value">セッティング情報</param>
        /// <returns>実行結果</returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // Direct-control writes pass the same whitelist before SetMethodProperty checks the
            // connection and key lock.
            IUCResourceResult res = this.CheckMethodPropertyAvailable(value.ID);
            if( res.ResourceResult != EResourceResult.OK )
            {
                return res;
            }

            return this.SetMethodProperty(value);
        }

        /// <summary>
        /// ダイレクトコントロールのプロパティ取得処理を行います。
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="propertyID">プロパティID</param>
        /// <param name="value">プロパティ値</param>
        /// <returns>実行結果</returns>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource is readable, and only for whitelisted properties. Values
            // come from the stored _methodData.
            if (resourceID != "method")
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCResourceResult res = this.CheckMethodPropertyAvailable(propertyID);
            if (res.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return res;
            }

            return this._methodManager.GetValue( _methodData, propertyID, out value);
        }

        internal bool Purge()
        {
            // The purge state is captured before the command, so the activity log records what the
            // command did from the state it found: a start from Ready, an abort while purging, or
            // a skip during a partial purge.
            PurgeStatus status = this.GetPurgeState();
            // Nothing is logged when the purge command fails.
            if (this._cbm.Purge())
            {
                AddPurgeLog(status);
                return true;
            }
            return false;
        }

        /// <summary>
        /// States outside the four listed, including None, write no log entry.
        /// </summary>
        private void AddPurgeLog(PurgeStatus state)
        {
            switch (state)
            {
                case PurgeStatus.Ready:
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeStart");
                    break;
                case PurgeStatus.Purging:
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeAbort");
                    break;
                case PurgeStatus.PurgingML:
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeSkipML");
                    break;
                case PurgeStatus.PurgingRinse:
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeSkipRinse");
                    break;
            }
        }

        /// <summary>
        /// Checks STATUS2 bits in priority order, before STATUS1 bit 11: bit 27 (split by bit 31),
        /// then 28, then 29. The first match wins, and no bit set means Ready.
        /// </summary>
        private PurgeStatus GetPurgeState()
        {
            if ((this._cbm.Mon.STATUS2 & (1u << 27)) == (1u << 27))          // SILSTS_ML_PURGING
            {
                if ((this._cbm.Mon.STATUS2 & (1u << 31)) == (1u << 31))      // SILSTS_SKIP
                {
                    return PurgeStatus.PurgingML;
                }
                else
                {
                    return PurgeStatus.PurgingRinse;
                }
            }
            if ((this._cbm.Mon.STATUS2 & (1u << 28)) == (1u << 28))          // SILSTS_R1P_EXE
            {
                return PurgeStatus.PurgingRinse;
            }
            if ((this._cbm.Mon.STATUS2 & (1u << 29)) == (1u << 29))          // SILSTS_PPS1
            {
                return PurgeStatus.PurgingRinse;
            }
            if ((this._cbm.Mon.STATUS1 & (1u << 11)) == (1u << 11))          // SILSTS_PURGING
            {
                return PurgeStatus.Purging;
            }
            else
            {
                return PurgeStatus.Ready;
            }
        }

        internal bool Rinse()
        {
            if (this._cbm.Rinse())
            {
                // After a successful command, SILST bit 3 decides between the abort and start log
                // entries. A failed command logs nothing.
                if ((_cbm.Mon.SILST & (1 << 3)) == (1 << 3))     // SILST_RNS
                {
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RinseAbort");
                    return true;
                }
                else
                {
                    base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RinseStart");
                    return true;
                }
            }
            return false;
        }

        private string GetLabel()
        {
            return CommonData.Resources.ComponentName.SAMPLER;
        }

        /// <summary>
        /// The English label is read with the invariant culture, so activity and audit logs can
        /// carry it next to the localized label.
        /// </summary>
        private string GetEnLabel()
        {
            return CommonData.Resources.ComponentName.ResourceManager.GetString("SAMPLER", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetPurgeState never returns None.
        /// </summary>
        private enum PurgeStatus
        {
            None,
            Ready,
            Purging,
            PurgingML,
            PurgingRinse,
        }

        /// <summary>
        /// Called on each idle-to-run edge that UpdateStatusData detects.
        /// </summary>
        private void OnEnterRunState()
        {
            this.OutputDataAuditTrail();
        }

        /// <summary>
        /// 分析開始時のラック情報をデータ監査ログへ書き出す。
        /// </summary>
        private void OutputDataAuditTrail()
        {
            // Writes the rack in use for the vial being run to the data audit trail through
            // NotifyControlError. Nothing is written when the device is not initialized for a run,
            // when there is no method, or on non-SIL30ACMP models when rack checking is on.
            if (this.DeviceInitializedForRun == false)
            {
                return;
            }           

            if (this._methodData == null)
            {
                return;
            }

            //30AC/MP以外は分析準備するときにチェックするので、
            //この場合は分析中のラック情報を出力しない。
            if (this._configData.Model != EnumSamplerType.SIL30ACMP && this._methodData.CheckRackInAnalysis)
            {
                return;
            }

            //オートサンプラー分析開始ではなかった場合は出力しない
            int nVialNo = this._cbm.Mon.VIAL;
            // A vial number of 0 or less means no autosampler injection started this run.
            if (nVialNo <= 0)
            {
                return;
            }
            //バイアル番号はトレイ番号*1000+バイアル番号
            int traySelect = (int)(nVialNo / 1000);
            // Decodes the tray from the tray*1000+vial form that GetVialNumber produces. 2015
            // gives tray 2, 15 gives 0 and is read as tray 1, and 20003 gives 20, the control
            // vial.
            if (traySelect == 0)
            {
                traySelect = 1;
            }
            else 
            {
                // コントロールバイアル
                if ( traySelect == 20)
                {
                    // The control vial is reported only on SIL30ACMP, as tray 0; other models
                    // write nothing.
                    if (this._configData.Model != EnumSamplerType.SIL30ACMP)
                    {
                        return;
                    }
                    traySelect = 0;
                }
            }

            //RackName
            string rackName = Properties.Resources.DataAuditTrail_InstInfo;
            string enRackName = this.GetEnString("DataAuditTrail_InstInfo");

            // 30AC/MPはNeedleStrokeもある
            string strName = string.Empty;
            string enName = string.Empty;
            // SIL30ACMP messages add the needle stroke from the device rack definition; other
            // models give only the rack name. Each message is formatted twice, once localized and
            // once invariant.
            if ( this._configData.Model == EnumSamplerType.SIL30ACMP )
            {
                this.GetRackName_30ACMP ( traySelect, out strName, out enName ) ;

                int ns = this.GetNeedelStroke_30ACMP(traySelect);
                strName = string.Format(Properties.Resources.DataAuditTrailFormat_RackInfo_MP, strName, ns ) ;
                enName = string.Format(this.GetEnString("DataAuditTrailFormat_RackInfo_MP"), enName, ns ) ;
            }
            else
            {
                this.GetRackName ( traySelect, out strName, out enName ) ;

                strName = string.Format(Properties.Resources.DataAuditTrailFormat_RackInfo, strName) ;
                enName = string.Format(this.GetEnString("DataAuditTrailFormat_RackInfo"), enName ) ;
            }

            string messageText = rackName + strName;
            string enMessageText = enRackName + enName;

            // The audit entry goes out through the error notification path, using the
            // data-audit-trail log code.
            this.NotifyControlError( ELogErrorCodes.eLogDataAuditTrailEntry, messageText, enMessageText);
        }

        /// <summary>
        /// 指定したリソースから値を取得する。
        /// </summary>
        /// <param name="name">取得する名前</param>
        /// <param name="manager">取得元リソースマネージャー</param>
        /// <returns>取得した値</returns>
        private string GetEnString(string name, System.Resources.ResourceManager manager = null)
        {
            // Falls back to this project's resources when no manager is given.
            if (manager == null)
            {
                manager = Properties.Resources.ResourceManager;
            }
            return manager.GetString(name, CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Rack種類を指定して、2言語のRack文字列を取得する。
        /// </summary> 
        private void GetRackName (int trayNo, out string rackName, out string enRackName )
        {
            rackName = string.Empty;
            enRackName = string.Empty;
            // Reads the live rack code from the monitor, not from _statusData. Code 72 delegates
            // to the changer lookup, and unlisted codes leave both names empty.
            int nRackCode  = this._cbm.Mon.SILRACK;
            if( nRackCode == 72 )
            {
                this.GetRackName_RackChanger ( trayNo, out rackName, out enRackName ) ;
                return ;
            }

            switch (nRackCode)
            {
                case 49: //TRAY1P5
                    rackName = Properties.Resources.RackName_1P5ML;
                    enRackName = this.GetEnString("RackName_1P5ML");
                    break;
                case 65: //TRAY1P5_C
                    rackName = Properties.Resources.RackName_1P5ML_COOL;
                    enRackName = this.GetEnString("RackName_1P5ML_COOL");
                    break;
                case 66: //TRAY1M_C
                    rackName = Properties.Resources.RackName_1ML_COOL;
                    enRackName = this.GetEnString("RackName_1ML_COOL");
                    break;
                case 67: //TRAY4M_C
                    rackName = Properties.Resources.RackName_4ML_COOL;
                    enRackName = this.GetEnString("RackName_4ML_COOL");
                    break;
                case 68: //TRAY_MTP96
                    rackName = Properties.Resources.RackName_MTP_96_COOL;
                    enRackName = this.GetEnString("RackName_MTP_96_COOL");
                    break;
                case 69: //TRAY_MTP384
                    rackName = Properties.Resources.RackName_MTP_384_COOL;
                    enRackName = this.GetEnString("RackName_MTP_384_COOL");
                    break;
                case 70: //TRAY_DWP96
                    rackName = Properties.Resources.RackName_DWP_96_COOL;
                    enRackName = this.GetEnString("RackName_DWP_96_COOL");
                    break;
                case 71: //TRAY_DWP384
                    rackName = Properties.Resources.RackName_DWP_384_COOL;
                    enRackName = this.GetEnString("RackName_DWP_384_COOL");
                    break;
            }
        }

        private void GetRackName_RackChanger ( int trayNo, out string rackName, out string enRackName )
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Trays outside 0 to 12 give empty names. Tray 0 is treated like trays 1 to 3 and
            // reads stack 1.
            if (trayNo < 0 || 12 < trayNo)
            {
                return;
            }

            int rackCode = 0;

            if( trayNo <= 3 )
            {
                rackCode = this._cbm.Mon.CHANGERSTACK1;
            }
            else if (trayNo <= 6)
            {
                rackCode = this._cbm.Mon.CHANGERSTACK2;
            }
            else if( trayNo <= 9 )
            {
                rackCode = this._cbm.Mon.CHANGERSTACK3;
            }
            else if( trayNo <= 12 )
            {
                rackCode = this._cbm.Mon.CHANGERSTACK4;
            }

            // Only the five listed stack codes have names; any other code leaves both strings
            // empty.
            switch (rackCode)
            {
                case 1:
                    rackName = Properties.Resources.RackName_RC_MTP96;
                    enRackName = this.GetEnString("RackName_RC_MTP96");
                    break;
                case 2:
                    rackName = Properties.Resources.RackName_RC_MTP384;
                    enRackName = this.GetEnString("RackName_RC_MTP384");
                    break;
                case 4:
                    rackName = Properties.Resources.RackName_RC_DWP96;
                    enRackName = this.GetEnString("RackName_RC_DWP96");
                    break;
                case 3:
                    rackName = Properties.Resources.RackName_RC_DWP384;
                    enRackName = this.GetEnString("RackName_RC_DWP384");
                    break;
                case 7:
                    rackName = Properties.Resources.RackName_RC_1P5ML;
                    enRackName = this.GetEnString("RackName_RC_1P5ML");
                    break;
            }
        }

        private void GetRackName_30ACMP ( int trayNo, out string rackName, out string enRackName )
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Trays outside 0 to 6 give empty names, and tray 0 gives the control-vial name.
            if (trayNo < 0 || 6 < trayNo)
            {
                return;
            }

            if (trayNo == 0)
            {
                rackName = Properties.Resources.RackName_ControlVial;
                enRackName = this.GetEnString("RackName_ControlVial");
                return;
            }

            int rackCode = 252; //ラックなし

            // Live rack IDs are read from the monitor and mapped to trays with the same RackOrder
            // rule as GetPlateType.
            if( this._configData.RackOrder == 0 )
            {
                switch( trayNo )
                {
                    case 1 :
                    case 2 :
                        rackCode = this._cbm.Mon.LRACKID;
                        break;
                    case 3 :
                    case 4 :
                        rackCode = this._cbm.Mon.MRACKID;
                        break;
                    case 5 :
                    case 6 :
                        rackCode = this._cbm.Mon.RRACKID;
                        break;
                }
            }
            else
            {
                switch( trayNo )
                {
                    case 1 :
                    case 4 :
                        rackCode = this._cbm.Mon.LRACKID ;
                        break;
                    case 2 :
                    case 5 :
                        rackCode = this._cbm.Mon.MRACKID ;
                        break;
                    case 3 :
                    case 6 :
                        rackCode = this._cbm.Mon.RRACKID;
                        break;
                }
            }

            // Only the five listed codes have names; any other code leaves both strings empty.
            switch (rackCode)
            {
                case 84: //MTP96
                    rackName = Properties.Resources.RackName_MP_MTP96;
                    enRackName = this.GetEnString("RackName_MP_MTP96");
                    break;
                case 85: //MTP384
                    rackName = Properties.Resources.RackName_MP_MTP384;
                    enRackName = this.GetEnString("RackName_MP_MTP384");
                    break;
                case 86: //DWP96
                    rackName = Properties.Resources.RackName_MP_DWP96;
                    enRackName = this.GetEnString("RackName_MP_DWP96");
                    break;
                case 87: //DWP384
                    rackName = Properties.Resources.RackName_MP_DWP384;
                    enRackName = this.GetEnString("RackName_MP_DWP384");
                    break;
                case 83: //1.5mL
                    rackName = Properties.Resources.RackName_MP_1P5ML;
                    enRackName = this.GetEnString("RackName_MP_1P5ML");
                    break;
            }
        }


        /// <summary>
        /// Finds the rack definition whose ID equals the position's LRACKDEF, MRACKDEF or RRACKDEF
        /// value and returns its NDLSTK. Trays outside 0 to 6 return 0, as does a search with no
        /// match; tray 0 searches with ID 0.
        /// </summary>
        private int GetNeedelStroke_30ACMP ( int trayNo)
        {
            if (trayNo < 0 || 6 < trayNo)
            {
                return 0;
            }

            byte rackID = 0;

            if( this._configData.RackOrder == 0 )
            {
                switch( trayNo )
                {
                    case 1 :
                    case 2 :
                        rackID = this._cbm.Mon.LRACKDEF;
                        break;
                    case 3 :
                    case 4 :
                        rackID = this._cbm.Mon.MRACKDEF;
                        break;
                    case 5 :
                    case 6 :
                        rackID = this._cbm.Mon.RRACKDEF;
                        break;
                }
            }
            else
            {
                switch( trayNo )
                {
                    case 1 :
                    case 4 :
                        rackID = this._cbm.Mon.LRACKDEF;
                        break;
                    case 2 :
                    case 5 :
                        rackID = this._cbm.Mon.MRACKDEF;
                        break;
                    case 3 :
                    case 6 :
                        rackID = this._cbm.Mon.RRACKDEF;
                        break;
                }
            }

            int ns = 0;
            foreach( RckDef i in this._cbm.Rck.Rack )
            {
                if( rackID == i.ID )
                {
                    ns = i.NDLSTK ;
                    break;
                }
            }

            return ns;
        }

        protected override void OnOfflineDevice()
        {
            // Clearing the last run state means the first run bit seen after reconnecting counts
            // as a new run edge and is audited.
            this._systemRunState = EDeviceRunStates.eUnknown;
        }
    }
}
