/*
 * Connects one oven module on a CBM connection to the universal-control base class. It pushes
 * method parameters and time programs to the connection and reads monitor and status-log buffers
 * back as traces. OnConfigDataChanged reloads the method and status property descriptions from the
 * model, port and valve settings, then sets up monitor buffering again. SetCbm must then register
 * the module, which yields the configuration number that SetProgram uses. Method property writes,
 * from the method resource or from request XML, are checked for availability, validated on a clone
 * and sent as one LC parameter before the live method data is updated; status refreshes arrive
 * through the MonitorDataReceived event.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Oven.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// CTOデバイスインターフェースです。
	/// </summary>
	public class ControlIF : RCControlIFBase<ConfigData,MethodData,StatusData,ConfigPropertyManager,MethodPropertyManager,StatusPropertyManager>,
		ICbmModule
	{
		/// <summary>
		/// モニタタイプステータス1です。
		/// </summary>
		private const int IDX_MON_STATUS1 = 0x024b;

		#region Static Fields

		/// <summary>
		/// ステータスログインデックス一覧です。
		/// </summary>
		private static readonly int[] STLOGTABLE_A = { 3, 4 };
		/// <summary>
		/// Status-log index tables per module port: port A has two entries, the other ports one
		/// each. GetStatusLogIndex reads entry traceNumber - 1, so a trace number above a table's
		/// length throws IndexOutOfRangeException.
		/// </summary>
		private static readonly int[] STLOGTABLE_B = { 17 };
		private static readonly int[] STLOGTABLE_C = { 18 };
		private static readonly int[] STLOGTABLE_D = { 19 };

		/// <summary>
		/// モニタデータインデックス一覧です。
		/// </summary>
		private static readonly int[] MONITORTABLE_A = { MDBufMon.INDEX_MONITOR_OVENT, MDBufMon.INDEX_MONITOR_ROOMT };
		/// <summary>
		/// Monitor buffer index tables per port, read by GetMonitorTraceIndex at entry traceNumber
		/// - 1; port A has two traces and ports B to D one each.
		/// </summary>
		private static readonly int[] MONITORTABLE_B = { MDBufMon.INDEX_MONITOR_BOVENT };
		private static readonly int[] MONITORTABLE_C = { MDBufMon.INDEX_MONITOR_COVENT };
		private static readonly int[] MONITORTABLE_D = { MDBufMon.INDEX_MONITOR_DOVENT };

		#endregion

		#region Instance Fields (Private)
		
		/// <summary>
		/// コンフィグリソースです。
		/// </summary>
		private ConfigResources _configResources;

		/// <summary>
		/// メソッドリソースです。
		/// </summary>
		private MethodResources _methodResources;

		/// <summary>
		/// ステータスリソースです。
		/// </summary>
		private StatusResources _statusResources;

		/// <summary>
		/// リソースリクエストハンドラです。
		/// </summary>
		private LCBase.ResourceRequestHandler _resourceRequestHandler;

		/// <summary>
		/// トレース情報です。
		/// </summary>
		private TraceRunInfo _traceInfo;

		/// <summary>
		/// CBMインターフェイスです。
		/// </summary>
		private ICbmConnection _cbm;

		/// <summary>
		/// メソッドパラメータです。
		/// </summary>
		private MethodParams _methodParams;

		/// <summary>
		/// ステータスパラメータです。
		/// </summary>
		private StatusParams _statusParams;

		/// <summary>
		/// CBM設定番号です。
		/// </summary>
		private int _cnfNo;

		#endregion

		#region Constructors

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public ControlIF()
		{
			// リソースの生成
			this._configResources = new ConfigResources();
			// Each resource is given the manager instance held by the base class, so a later
			// LoadPropertyDescription on that manager does not require the manager to be assigned
			// again.
			this._configResources.PropertyManager = this._configManager;

			this._methodResources = new MethodResources();
			this._methodResources.PropertyManager = this._methodManager;

            // Routes the method resource's value check and value set to this class, so edits go
            // through CheckMethodPropertyAvailable and then SetMethodProperty, which writes to the
            // device.
            this._methodResources.CheckSetValueHandle = this.CheckSetMethodProperty;

			this._methodResources.SetValueHandle = this.SetMethodProperty;

			this._statusResources = new StatusResources();
			this._statusResources.PropertyManager = this._statusManager;
			// The status resource is bound to the _statusData instance; UpdateStatusData changes
			// that object's properties in place instead of replacing it.
			this._statusResources.DataSource = this._statusData;


			// ダイレクトコントロールの生成
            this._resourceRequestHandler = new LCBase.ResourceRequestHandler(this.SetDirectControlProperty, this.GetDirectControlProperty);

			this._traceInfo = new TraceRunInfo();
			this._methodParams = new MethodParams();
			this._statusParams = new StatusParams();
			// -1 marks that no module has been registered yet; SetCbm replaces it with the number
			// returned by ConnectModule or throws when that number is negative.
			this._cnfNo = -1;
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// コンフィグデータが有効であるかを確認します。
		/// </summary>
		/// <param name="configData">調査するコンフィグデータ。</param>
		/// <returns>コンフィグデータが有効であればtrue、そうでなければfalse。</returns>
		protected override bool OnValidateConfigData(ConfigData configData)
		{
			// デバイスコンフィグの確認
			return (configData.HasDeviceConfig);
		}

		/// <summary>
		/// コンフィグデータを設定します。
		/// </summary>
		/// <param name="data">設定するコンフィグデータ。</param>
		protected override void OnSetConfigData(ConfigData data)
		{
			//型式情報がロード前であるか、または型式が異なる
			if (!this._configManager.DescriptionLoaded || data.Model != this._configManager.Model)
			{
				//型式情報をロードします
				this._configManager.Model = data.Model;
				// The description is reloaded only on first use or when the model changes, so
				// setting the same model again does not reload it.
				this._configManager.LoadPropertyDescription();
			}

			// Both parameter helpers are initialized again for the current module port each time
			// config is set.
			this._methodParams.ModulePort = this._configData.ModulePort;
			this._methodParams.Initialize();			//制限のタイミングが分からないのでここで

			this._statusParams.ModulePort = this._configData.ModulePort;
			this._statusParams.Initialize();
		}

		/// <summary>
		/// コンフィグプロパティが変更されたイベントです。
		/// </summary>
		protected override void OnConfigDataChanged()
		{
            //コンフィグデータ変更をリソースに反映させます
            this._configResources.DataSource = this._configData;

			// The model, port and valve settings must be assigned before LoadPropertyDescription,
			// because the method description is loaded from them.
			this._methodManager.Model = this._configData.Model;
			this._methodManager.ModulePort = this._configData.ModulePort;
            this._methodManager.ValveL_Installed = this._configData.ValveL_Installed;
            this._methodManager.ValveL_Model = this._configData.ValveL_Model;
            this._methodManager.ValveR_Installed = this._configData.ValveR_Installed;
            this._methodManager.ValveR_Model = this._configData.ValveR_Model;
			this._methodManager.LoadPropertyDescription();

			//型式・ポートごとに定義したメソッド情報をステータスの型としてロードする
			this._statusManager.LoadPropertyDescription();

			// トレース情報
			this._traceInfo.Config = this._configData;
			// Notifying the trace info first means SetupMonitorTrace reads the trace count with
			// the new config already applied.
			this._traceInfo.NotifyConfigChange();
			this.SetupMonitorTrace();
		}

		/// <summary>
		/// モニタトレースセットアップです。
		/// </summary>
		private void SetupMonitorTrace()
		{
			// Before SetCbm there is nothing to set up; SetCbm calls this method itself once _cbm
			// is assigned.
			if (this._cbm == null) return;

			// Trace numbers are 1-based and are mapped to per-port buffer indices; for example,
			// port A with two traces enables indices MONITORTABLE_A[0] and MONITORTABLE_A[1].
			for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
			{
				this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(i), true);
			}
		}

		/// <summary>
		/// メソッドプロパティが変更されたイベントです。
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			//メソッドデータ変更をリソースに反映させます
			this._methodResources.DataSource = this._methodData;

			// トレース情報
			this._traceInfo.Method = this._methodData;
			this._traceInfo.NotifyMethodChange();

			// デモモードEventOFF
			if (DemoMode && this._cbm != null)
			{
				// In demo mode with a connection, status logging is enabled again directly on each
				// method change, because no real ready-for-run event drives it.
				this.OnReadyForRun();
			}
		}

		/// <summary>
		/// メソッドをダウンロードできるかどうかを確認します。
		/// </summary>
		/// <returns>ダウンロードできる場合はtrue。そうでない場合はfalse。デフォルトはfalse。</returns>
		protected override bool CanDownloadMethod()
		{
			if (this.DemoMode)
			{
				// Demo mode permits download without asking the base class.
				return true;
			}

			return base.CanDownloadMethod();
		}

		/// <summary>
		/// メソッドをダウンロードします。
		/// </summary>
		/// <param name="data">ダウンロードするメソッド。</param>
		/// <param name="newMethod">新規メソッドフラグ。</param>
		/// <returns>成功でtrue、失敗でfalse。</returns>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			// Download is refused without a connection, and also when overlap injection is enabled
			// and the method is not new.
			if (this._cbm == null || (this._cbm.EnableOverlapInjection && !newMethod))
			{
				return false;
			}

			// CTOのOvenWait
			this._cbm.SetCtoSel(_configData.ModulePortNumber, data.WaitOven);

            //ペルチェ拡張
			List<LCPAR> lCPAR = this._methodParams.GetLCParams(data);
			// Parameters go to the device first and are only then written back into _methodData,
			// so the live method reflects what was sent.
			this._cbm.SetParameters(lCPAR);
			this._methodParams.SetLCParams(this._methodData, lCPAR);
			// WaitOven is not among the LC parameters written back above, so it is copied into the
			// live method separately.
			this._methodData.WaitOven = data.WaitOven;

			// A null time program leaves the device program and _methodData.TimeProgram unchanged;
			// a non-null one is sent under the configuration number obtained in SetCbm.
			if (data.TimeProgram != null)
			{
				LPRG lprg = LPRGHelper.CreateProgram(data.TimeProgram);
				this._cbm.SetProgram(this._cnfNo, lprg);
				this._methodData.TimeProgram = data.TimeProgram;
			}

			return true;
		}

		/// <summary>
		/// デバイススタートランに対して、非同期準備を開始します。
		/// </summary>
		/// <param name="flags">デバイスの初期化フラグ。</param>
		/// <returns>成功でtrue、失敗でfalse。</returns>
		protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
		{
			// No asynchronous preparation is done; the run is always reported as prepared.
			return true;
		}

		/// <summary>
		/// デバイスの分析が開始された時のイベントです。
		/// </summary>
		protected override void OnStartRun()
		{
		}

		/// <summary>
		/// デバイスの分析の準備が整ったイベントです。
		/// 分析開始準備完了でもインテグレータがステータスリーチしない関数です。
		/// </summary>
		protected override void OnReadyForRun()
		{
			// Enables one status log per auxiliary trace, with 1-based numbers mapped through
			// GetStatusLogIndex.
			for (int i = 1; i <= this._traceInfo.NumAuxTraces; i++)
			{
				this._cbm.SetupStatusLog(this.GetStatusLogIndex(i), true);
			}
		}

		#region 未実装、TriggerPortBased
		/// <summary>
		/// ダイレクトコントロールを実行します。
		/// </summary>
		/// <param name="xmlDirectInfo">ダイレクトコントロールのXML。</param>
		protected override void OnDoDirectControl(string xmlDirectInfo)
		{
		}
		#endregion

        #region request_XML関連

		/// <summary>
		/// リクエストXMLに対するレスポンスローディング処理を実行します。
		/// </summary>
		/// <param name="xmlRequest">リクエストXML。</param>
		/// <returns>レスポンスXML。</returns>
		protected override string OnDoRequestResponse(string xmlRequest)
		{
            //リクエスト解析
            XmlSerializer serializer = ControlRequest.Serializer;
            // CanDeserialize advances this reader, so deserialization below reads a new
            // StringReader over the same XML.
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(xmlRequest));
            if (!serializer.CanDeserialize(reader))
            {
                // XML the request serializer cannot read is rejected with an ArgumentException
                // instead of a result string.
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }
            //アクション別レスポンス取得
            ControlRequest request = serializer.Deserialize(new System.IO.StringReader(xmlRequest)) as ControlRequest;
            // The command is matched against the enum names as plain strings; any other command
            // gets an UnknownID result that echoes the command.
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
				return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
				return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                ResultData resultData = LCBase.ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
                return LCBase.ResponseStringCreator.CreateResultString(request.Command, resultData);
            }
		}
        #endregion //リクエスト関連

		/// <summary>
		/// モニタトレースの数を取得します。
		/// </summary>
		protected override int NumMonitorTraces
		{
			get { return this._traceInfo.NumMonitorTraces; }
		}

		/// <summary>
		/// モニタトレースデータ情報を取得します。
		/// </summary>
		/// <param name="traceNumber">トレース番号。</param>
		/// <returns>モニタトレースデータ情報。</returns>
		protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
		{
			// Trace numbers start at 1, so trace 1 reads element 0.
			return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
		}

		/// <summary>
		/// モニタトレースデータを取得します。
		/// </summary>
		/// <param name="traceNumber">トレース番号。</param>
		/// <param name="time">トレース時間。</param>
		/// <param name="monitorData">モニタデータ。</param>
		/// <param name="containsStart">開始時間含めるフラグ。</param>
		/// <param name="startIndex">スタートインデックス。</param>
		protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
		{
			// Data is read from the per-port monitor buffer that SetupMonitorTrace enabled for the
			// same trace number.
			this._cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
		}

		/// <summary>
		/// モニタトレースインデックスを取得します
		/// </summary>
		/// <param name="traceNumber">トレース番号。</param>
		/// <returns>モニタトレースインデックス。</returns>
		private int GetMonitorTraceIndex(int traceNumber)
		{
			// -1 is returned only for a port outside A to D.
			int monitorTraceIndex = -1;
			switch (_configData.ModulePort)
			{
				case EnumModulePort.A:
					monitorTraceIndex = MONITORTABLE_A[traceNumber - 1];
					break;
				case EnumModulePort.B:
					monitorTraceIndex = MONITORTABLE_B[traceNumber - 1];
					break;
				case EnumModulePort.C:
					monitorTraceIndex = MONITORTABLE_C[traceNumber - 1];
					break;
				case EnumModulePort.D:
					monitorTraceIndex = MONITORTABLE_D[traceNumber - 1];
					break;
			}
			return monitorTraceIndex;
		}

		/// <summary>
		/// 補助トレースの数を取得します。
		/// </summary>
		protected override int NumAuxTraces
		{
			get { return this._traceInfo.NumAuxTraces; }
		}

		/// <summary>
		/// 補助トレースデータを取得します。
		/// </summary>
		/// <param name="traceNumber">トレース番号。</param>
		/// <param name="time">トレース時間。</param>
		/// <param name="data">データ。</param>
		/// <param name="endOfData">データ終了フラグ。</param>
		protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
		{
			// Reads the status-log buffer that OnReadyForRun enabled for this trace number.
			this._cbm.GetStLogBuffer(this.GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
		}

		/// <summary>
		/// コンフィグリソースを取得します。
		/// </summary>
		protected override IUCResources ConfigResources
		{
			get { return this._configResources; }
		}

		/// <summary>
		/// メソッドリソースを取得します。
		/// </summary>
		protected override IUCResources MethodResources
		{
			get { return this._methodResources; }
		}

		/// <summary>
		/// ステータスリソースを取得します。
		/// </summary>
		protected override IUCResources StatusResources
		{
			get { return this._statusResources; }
		}

		#endregion

		#region ICbmModule メンバの実装

		/// <summary>
		/// CBMをセットします。
		/// </summary>
		/// <param name="cbm">cbmインターフェイス。</param>
		public void SetCbm(ICbmConnection cbm)
		{
			//CTOの設定とconfigへ新規モジュールポート画面での入力情報を渡す
			//cnfNoには正しい範囲の値が返る
			this._cnfNo = cbm.ConnectModule(EnumComponentID.OVEN, _configData.ModulePortNumber, new string[] { _configData.UnitID });
			// A negative configuration number means registration failed; the exception is thrown
			// before _cbm is assigned, so the instance stays unconnected.
			if (this._cnfNo < 0)
			{
				// cbmライブラリ操作エラー
				throw ExceptionHelper.CreateRCControlException(unchecked((UCControlException.UCActions)0x8A001001), CommonData.Resources.MessageString.IllegalConfig, true);
			}

			//通信処理を初期化
			this._cbm = cbm;
			// A communication error takes the device offline; each MonitorDataReceived event
			// refreshes the status through UpdateStatusData.
			cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
			this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);

			// Both calls read this._cbm, so they must follow its assignment.
			this.SetSystemCheckParameters();
			this.SetupMonitorTrace();
		}

		/// <summary>
		/// システムコンかどうかを取得します。
		/// </summary>
		public bool IsSyscon
		{
			get { return false; }
		}
		
		/// <summary>
		/// アドレスを取得します。
		/// </summary>
		public string Address
		{
			get
			{
				// Returns null when there is no config or no connection info; SubAddress and
				// ConnectionType below follow the same rule.
				if (this._configData != null && this._configData.ConnectionInfo != null)
				{
					return this._configData.ConnectionInfo.Address;
				}

				return null;
			}
		}

		/// <summary>
		/// サブアドレスを取得します。
		/// </summary>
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

		/// <summary>
		/// 接続タイプを取得します。
		/// </summary>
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
		/// デモモードかどうかを取得します。
		/// </summary>
		public bool DemoMode
		{
			get
			{
				// Without config data, the module is treated as not being in demo mode.
				if (this._configData == null)
				{
					return false;
				}
                return this._configData.DemoMode;
			}
		}
		#endregion

		/// <summary>
		/// CBM通信エラー処理
		/// </summary>
		/// <param name="code">エラーコード</param>
		private void OnCbmCommError(int code)
		{
			this.OfflineDevice();
		}

        /// <summary>
        /// ステータスデータのデバイスプロパティ設定。
        /// </summary>
        private void UpdateStatusData()
        {
			// Monitor data that arrives before device initialization is ignored and leaves every
			// state unchanged.
			if (!DeviceInitialized)
			{
				return;
			}

			// Each processed monitor packet reports the device as online and ready.
			this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
			this.DeviceReadyState = EDeviceReadyStates.eReady;

  			uint status1 = this._cbm.Mon.GetUI4(IDX_MON_STATUS1);
			// Two bits of the status word select the states. For example, 0x44 gives eError and
			// eRRun, 0x04 gives eNoError and eRRun, and 0 gives eNoError and eRIdle.
			this.DeviceErrorState = (status1 & 0x00000040u) != 0u ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
			this.DeviceRunState = (status1 & 0x00000004u) != 0u ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			// The per-port status values are copied from the connection into the same _statusData
			// instance the status resource is bound to.
			this._statusParams.UpdateValues(this._statusData, this._cbm);

            this._statusData.KeyLock = this._cbm.KeyLock;
        }

		/// <summary>
		/// ステータスログインデックスを取得します。
		/// </summary>
		/// <param name="traceNumber">トレース番号。</param>
		/// <returns>ステータスログのインデックス。</returns>
		private int GetStatusLogIndex(int traceNumber)
		{
			// -1 is returned only for a port outside A to D. For example, port A with trace 2
			// reads STLOGTABLE_A[1], which is 4.
			int statusLogIndex = -1;
			switch (_configData.ModulePort)
			{
				case EnumModulePort.A:
					statusLogIndex = STLOGTABLE_A[traceNumber - 1];
					break;
				case EnumModulePort.B:
					statusLogIndex = STLOGTABLE_B[traceNumber - 1];
					break;
				case EnumModulePort.C:
					statusLogIndex = STLOGTABLE_C[traceNumber - 1];
					break;
				case EnumModulePort.D:
					statusLogIndex = STLOGTABLE_D[traceNumber - 1];
					break;
			}
			return statusLogIndex;
		}

		/// <summary>
		/// CheckSignalParameterの設定。
		/// </summary>
		private void SetSystemCheckParameters()
		{
			// ModulePort依存のデータをここで入れるようにしています。
			switch (this._configData.ModulePort)
			{
				// A port outside A to D leaves the check parameters untouched; each listed port
				// writes the L and R rotation counts into that port's own pair of fields.
				default:
					break;
				case EnumModulePort.A:
					this._cbm.ChkPar.ACTOLVLV = (uint)this._configData.SystemCheck_RotaryValveL_Rotations;
					this._cbm.ChkPar.ACTORVLV = (uint)this._configData.SystemCheck_RotaryValveR_Rotations;
					break;
				case EnumModulePort.B:
					this._cbm.ChkPar.BCTOLVLV = (uint)this._configData.SystemCheck_RotaryValveL_Rotations;
					this._cbm.ChkPar.BCTORVLV = (uint)this._configData.SystemCheck_RotaryValveR_Rotations;
					break;
				case EnumModulePort.C:
					this._cbm.ChkPar.CCTOLVLV = (uint)this._configData.SystemCheck_RotaryValveL_Rotations;
					this._cbm.ChkPar.CCTORVLV = (uint)this._configData.SystemCheck_RotaryValveR_Rotations;
					break;
				case EnumModulePort.D:
					this._cbm.ChkPar.DCTOLVLV = (uint)this._configData.SystemCheck_RotaryValveL_Rotations;
					this._cbm.ChkPar.DCTORVLV = (uint)this._configData.SystemCheck_RotaryValveR_Rotations;
					break;
			}
		}

		#region メソッドプロパティ処理
		/// <summary>メソッドプロパティに対するSetValueを行う事ができるかどうかを確認する</summary>
		private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
		{
			return this.CheckMethodPropertyAvailable(value.ID);
		}

		/// <summary>メソッドプロパティの使用状態を確認する</summary>
		private IUCResourceResult CheckMethodPropertyAvailable(string id)
		{
			switch (id)
			{
				// Temperature is unavailable while temperature control is off, even if an LC
				// parameter exists for it.
				case "Temperature":
					if (!this._methodData.UseTemperatureControl)
					{
						return RCResourceResult.Unavailable;
					}
					break;
			}

			// Any ID for which the parameter helper builds no LC parameter from the live method is
			// unavailable, which covers unknown IDs.
			if (this._methodParams.GetLCParam(id, this._methodData) == null)
			{
				return RCResourceResult.Unavailable;
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// メソッドプロパティのセットを行います。
		/// </summary>
		private IUCResourceResult SetMethodProperty(IUCKeyValue value)
		{
			// Writes require a live connection; a key-locked device returns AccessDenied instead
			// of Unavailable.
			if (this._cbm == null || !this._cbm.Connected)
			{
				return RCResourceResult.Unavailable;
			}

			if (this._cbm.KeyLock)
			{
				return RCResourceResult.AccessDenied;
			}

			// The value is validated on a copy, so a rejected value leaves _methodData unchanged.
			// The copy is memberwise, so both share the TimeProgram list.
			MethodData newData = (MethodData)this._methodData.Clone();
			IUCKeyValue oldValue;
			IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);
			// The old value is read before SetValue so the audit log can record the value before
			// and after the change.
			this._methodManager.GetValue(newData, value.ID, out oldValue);

			//newDataにセットして、範囲情報をチェックする
			IUCResourceResult result = this._methodManager.SetValue(newData, value);
			// Range or type errors from the manager are returned as they are, before anything is
			// sent to the device.
			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}
			// The LC parameter is built from the validated copy, so only the single changed
			// parameter is sent.
			LCPAR lcpar = this._methodParams.GetLCParam(value.ID, newData);
			if (lcpar == null)
			{
				return RCResourceResult.Unavailable;
			}
			//LCパラメータのリストに、IDから値情報の取り出し方を知っているこのクラスから範囲切りした値を登録する
			List<LCPAR> lcpars = new List<LCPAR>();
			lcpars.Add(lcpar);

			//実際にコントロールに登録
			this._cbm.SetParameters(lcpars);

			//登録できたらmethodDataに反映させる
			this._methodParams.SetLCParams(this._methodData, lcpars);

			// An audit entry is written only when the method manager accepted the value and the
			// parameter was sent to the device.
			if (this.NeedsOutoputAuditLog(value.ID))
			{
				this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), description, oldValue, value);
			}
			return RCResourceResult.OK;
		}

		/// <summary>
		/// 監査ログを出力するかどうかを判断します。
		/// </summary>
		/// <param name="id">propertyのID</param>
		/// <returns>監査ログを出力する場合にはtrue、それ以外はfalse。</returns>
		private bool NeedsOutoputAuditLog(string id)
		{
			// Audit logging applies only while connected and while the status reports the system
			// ready for run; the id argument is not consulted.
			if (!this._cbm.Connected)
			{
				return false;
			}

			if (_statusData.SystemIsReadyForRun)
			{
				return true;
			}

			return false;
		}
		#endregion //メソッドプロパティ処理

		#region ダイレクトコントロール処理
		/// <summary>
		/// プロパティをセットします。
		/// </summary>
		/// <param name="resourceID">リソースID。</param>
		/// <param name="value">プロパティ値。</param>
		/// <returns>リソース処理結果。</returns>
		private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
		{
			// resourceID is not consulted when setting; the property ID's availability is checked
			// before SetMethodProperty.
			IUCResourceResult result = this.CheckMethodPropertyAvailable(value.ID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}
			return SetMethodProperty(value);
		}

		/// <summary>
		/// プロパティを取得します。
		/// </summary>
		/// <param name="resourceID">リソースID。</param>
		/// <param name="propertyID">プロパティID。</param>
		/// <param name="value">プロパティ値。</param>
		/// <returns>リソース処理結果。</returns>
		private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
		{
			// メソッド以外からの値取得は行わない
			if (resourceID != "method")
			{
				// Only the "method" resource is readable here; every other resource ID returns
				// Unavailable with a null value.
				value = null;
				return RCResourceResult.Unavailable;
			}

			IUCResourceResult result = this.CheckMethodPropertyAvailable(propertyID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				value = null;
				return result;
			}
			// The value is read from the live method data, not from the device.
			return this._methodManager.GetValue(this._methodData, propertyID, out value);
		}

		#endregion

		#region 監査ログ出力
		/// <summary>
		/// 監査ログ用のラベルを取得します。
		/// </summary>
		/// <returns>称値</returns>
		private string GetLabel()
		{
			string label = string.Empty;
			// Port A uses the plain component name; other ports format the name together with the
			// port name using the localized tab label format.
			if (this._configData.ModulePort == EnumModulePort.A)
			{
				label = CommonData.Resources.ComponentName.OVEN;
			}
			else
			{
                label = string.Format(Properties.Resources.TabLabel_Format,
									CommonData.Resources.ComponentName.OVEN,
									this._configData.ModulePortName);
			}
			return label;
		}

		/// <summary>
		/// 監査ログ用の英語ラベルを取得します。
		/// </summary>
		/// <returns>称値</returns>
		private string GetEnLabel()
		{
			string label = string.Empty;
			// Both strings are read with the invariant culture, so this label stays in the neutral
			// resource language whatever the UI culture is.
			string ovenLabel = CommonData.Resources.ComponentName.ResourceManager.GetString("OVEN", System.Globalization.CultureInfo.InvariantCulture);
			if (this._configData.ModulePort == EnumModulePort.A)
			{
				label = ovenLabel;
			}
			else
			{
				string tabLabelFormat = Properties.Resources.ResourceManager.GetString("TabLabel_Format", System.Globalization.CultureInfo.InvariantCulture);
				label = string.Format(tabLabelFormat,
										ovenLabel,
										this._configData.ModulePortName);
			}
			return label;
		}
		#endregion



		#region シリアライザの取得
		/// <summary>
		/// Each getter returns the static serializer of the data type, shared by all instances.
		/// </summary>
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
		#endregion
	}
}
