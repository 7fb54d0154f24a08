/*
 * Pump control interface that connects the base framework's configuration, method and status model
 * to a device connection supplied through SetCbm. Configuration changes feed the property
 * managers, the parameter builders and the trace info. A method download turns MethodData into
 * parameter lists, time and flow programs, purge settings and solvent names, sends them over the
 * connection and mirrors them into the held method data. Every direct-control change, whether it
 * arrives as XML or through the internal Set* helpers, goes through SetMethodProperty. Monitor
 * events from the connection refresh the device state flags and the status data. Configuration
 * must be set before SetCbm, and SetCbm must run before the initialization and download paths,
 * which use _cbm without a null check.
 */
namespace Calvetix.LCDriver.LC2030.Pump {

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;
	using System.Resources;
	using System.Xml;
	using System.Xml.Serialization;
	using Calvetix.LCDriver.CbmNet;
	using Calvetix.LCDriver.CommonData;
	using Calvetix.LCDriver.DataHelper;
	using Calvetix.LCDriver.LC2030.Pump.Properties;
	using Calvetix.LCDriver.LCBase;
	using Calvetix.LCDriver.LC2030.Pump.Resources;
	using Calvetix.UniversalControl.KeyValueInterfaces;
	using Calvetix.UniversalControl.Types;

	/// <summary>
	/// コントロールインターフェイスコンポーネント
	/// </summary>
	public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
                             ICbmModule {

		/// <summary>
		/// Looks up "DESC_" + property id texts for audit logs, once in the current culture and
		/// once in the invariant culture.
		/// </summary>
		private System.Resources.ResourceManager _resourceManager;
		/// <summary>
		/// Starts at MPa, is overwritten on every OnSetConfigData, and is copied into _statusParams
		/// before that object is initialized.
		/// </summary>
		private EnumPressureUnit _pressureUnit; // リモートコントロール用に確保しておくデータ単位

		/// <summary>
		/// The three resource objects expose the base class's property managers; their DataSource
		/// is filled in the constructor (status) or in the change handlers (config, method).
		/// </summary>
		private ConfigResources _configResources;
		private MethodResources _methodResources;
		private StatusResources _statusResources;

		/// <summary>
		/// The two request handlers are filled in the constructor and used by OnDoRequestResponse;
		/// both call back into this class.
		/// </summary>
		private ResourceRequestHandler _resourceRequestHandler;
		private ActionRequestHandler _actionRequestHandler;
		/// <summary>
		/// Receives the current config, method and stop time, and supplies the aux and monitor
		/// trace counts used by the trace members.
		/// </summary>
		private TraceRunInfo _traceInfo;

		/// <summary>
		/// Null until SetCbm runs and set back to null in Dispose; SetCbm casts it to the LC2030
		/// interface, so any other connection type fails the cast.
		/// </summary>
		private ICbmConnection_LC2030 _cbm;

		/// <summary>
		/// Converts between MethodData values and LCPAR parameter lists in both directions.
		/// </summary>
		private MethodParams _methodParams;
		private StatusParams _statusParams;

		/// <summary>
		/// -1 means no connection yet; SetCbm stores the ConnectModule result here, and
		/// OnDownloadMethod passes it as the program slot for the time program.
		/// </summary>
		private int _cnfNo; // Cbmに接続したときのcnfNo

		/// <summary>
		/// Cbmインターフェースの参照を返します。
		/// </summary>
		internal ICbmConnection CbmConnection {
			// Returns the stored connection under its base interface; this is null before SetCbm
			// and after Dispose.
			get {
				return _cbm;
			}
		}

		/// <summary>
		/// 新しいControlIFクラスのインスタンスを初期化します。
		/// </summary>
		/// <remaks>標準コンストラクタ</remaks>
		public ControlIF(){
			// The constructor only wires objects together and does not touch the device; the base
			// class's managers and status data must already exist, because their references are
			// captured here.
			_resourceManager = Resources.NamedStrings.ResourceManager;
			_pressureUnit = EnumPressureUnit.Unit_MPa;

			_configResources = new ConfigResources();
			_configResources.PropertyManager = this._configManager;

			_methodResources = new MethodResources();
			_methodResources.PropertyManager = this._methodManager;
			// Generic method-resource writes are checked by CheckSetMethodProperty, which always
			// denies them, and are applied through SetMethodProperty.
			_methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(this.CheckSetMethodProperty);
			_methodResources.SetValueHandle = new UCResourcesSetValueDelegate(this.SetMethodProperty);

			_statusResources = new StatusResources();
			_statusResources.PropertyManager = this._statusManager;
			_statusResources.DataSource = this._statusData;

			// Direct-control get and set requests are handed back to GetDirectControlProperty and
			// SetDirectControlProperty.
			this._resourceRequestHandler = new ResourceRequestHandler(new UCDirectControlSetValueDelegate(this.SetDirectControlProperty), new UCDirectControlGetValueDelegate(this.GetDirectControlProperty));

			this._actionRequestHandler = new ActionRequestHandler(this);

			this._traceInfo = new TraceRunInfo();

			this._methodParams = new MethodParams();
			this._statusParams = new StatusParams();
			// Marks the instance as not connected until SetCbm assigns a real configuration
			// number.
			this._cnfNo = -1;
		}

		/// <summary>
		/// デバイスを初期化するためのメソッドです。
		/// </summary>
		protected override void OnInitializeDevice() {
			// 接続機器のチェック処理
			CheckDeviceConfig();
		}

		/// <summary>
		/// ConfigDataを設定するメソッドです。
		/// </summary>
		protected override void OnSetConfigData(ConfigData data) {
			// The pressure unit comes from the argument, while model and valve details are read
			// from the _configData field, so that field must already hold the new configuration.
			this._pressureUnit = data.PressureUnit;
			this._configManager.Model = this._configData.Model;
			this._configManager.LoadPropertyDescription();
			this._methodParams.Model = this._configData.Model;
			this._methodParams.GradientAdjustmentSupported = this._configData.Attribute_GradientAdjustmentSupported;
			this._methodParams.SVModel = this._configData.Valve_Model;
			this._methodParams.SV_ConnectedPort1 = this._configData.Valve1_ConnectedPort;
			this._methodParams.SV_ConnectedPort2 = this._configData.Valve2_ConnectedPort;
			this._methodParams.SV_ConnectedPort3 = this._configData.Valve3_ConnectedPort;
			// Initialize runs only after all model and valve fields are assigned, so it builds its
			// tables from the current values; the status parameters follow the same order.
			this._methodParams.Initialize();
			this._statusParams.PressureUnit = this._pressureUnit;
			this._statusParams.Initialize();
		}

		/// <summary>
		/// ConfigDataが変更された際に呼び出すメソッドです。
		/// </summary>
		protected override void OnConfigDataChanged() {
			// The method property manager needs the model, the pressure unit and the valve layout
			// before LoadPropertyDescription, because the available method properties depend on
			// them.
			this._configResources.DataSource = this._configData;
			this._methodManager.Model = this._configData.Model;
			this._methodManager.PressureUnitType = this._configData.PressureUnit;
			this._methodManager.Valve_Installed = this._configData.ValveInstalled;
			this._methodManager.Valve_Model = this._configData.Valve_Model;
			this._methodManager.Valve1_ConnectedPortType = this._configData.Valve1_ConnectedPort;
			this._methodManager.Valve2_ConnectedPortType = this._configData.Valve2_ConnectedPort;
			this._methodManager.Valve3_ConnectedPortType = this._configData.Valve3_ConnectedPort;
			this._methodManager.LoadPropertyDescription();
			this._statusManager.ComponentType = this._configData.Type;
			this._statusManager.LoadPropertyDescription();
			// Trace info must see the new configuration before the trace counts are used to set up
			// monitor buffering below.
			this._traceInfo.Config = _configData;
			this._traceInfo.NotifyConfigChange();
			// Does nothing while no connection exists; SetCbm calls it again once one does.
			this.SetupMonitorTrace();
		}

		/// <summary>
		/// MethodDataが変更された場合に呼び出されるメソッドです。
		/// </summary>
		protected override void OnMethodDataChanged() {
			// Method resources and trace info are pointed at the current _methodData each time it
			// changes.
			this._methodResources.DataSource = this._methodData;
			this._traceInfo.Method = this._methodData;
			this._traceInfo.NotifyMethodChange();
		}

		/// <summary>
		/// Compares the valve hardware the device reports with the configured valve setup, and
		/// checks gradient support; it throws to abort initialization when they differ. All ports
		/// start as A, so ports the valve model does not use hold a fixed value.
		/// </summary>
		private void CheckDeviceConfig() {
			bool valveInstalled = false;
			EnumSolenoidValveModel valveModel = EnumSolenoidValveModel.None;
			ConfigData.EnumMobilePhasePort portA = ConfigData.EnumMobilePhasePort.A;
			ConfigData.EnumMobilePhasePort portB = ConfigData.EnumMobilePhasePort.A;
			ConfigData.EnumMobilePhasePort portC = ConfigData.EnumMobilePhasePort.A;

			// SVunit 0 means no valve is fitted. Any nonzero value is a valve: 465 selects
			// FCV11ALS and every other value selects FCV11AL.
			int svUnit = _cbm.Cnf.Op2Inf.SVunit;
			valveInstalled = svUnit != 0;
			if( valveInstalled ) {
				valveModel = svUnit == 465 ? EnumSolenoidValveModel.FCV11ALS : EnumSolenoidValveModel.FCV11AL;
			}
			// FCV11AL reports three connected ports and FCV11ALS only one; for example, with
			// SVunit 465 only portA is read from Fcv1Opt.
			if( valveModel == EnumSolenoidValveModel.FCV11AL ) {
				portA = ConfigData.MobilePhasePortFromPortValue(_cbm.Env.Fcv1Opt);
				portB = ConfigData.MobilePhasePortFromPortValue(_cbm.Env.Fcv2Opt);
				portC = ConfigData.MobilePhasePortFromPortValue(_cbm.Env.Fcv3Opt);
			} else if( valveModel == EnumSolenoidValveModel.FCV11ALS ) {
				portA = ConfigData.MobilePhasePortFromPortValue(_cbm.Env.Fcv1Opt);
			}

			// The exception carries LogAndAbortSequence, so a mismatch stops the sequence rather
			// than continuing with the wrong valve setup.
			if( !CheckSvConfig(valveInstalled, valveModel, portA, portB, portC) ) {
				// コンフィグレーション設定が一致しない buf.Cnf/comd.Cnfの値とデバイスの設定が一致しない場合
				string errorMessage = Properties.Resources.ErrorMessage_DifferentSvSetting;
				string detailInfo = String.Format("{0} ({1})", CommonData.Resources.MessageString.ConfigNotCorrect, errorMessage);
				throw ExceptionHelper.CreateUCControlException((Calvetix.UniversalControl.Types.UCControlException.UCActions)Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence, detailInfo, true);
			}

			// グラジエント調整機のチェック
			if( this._configData.Attribute_GradientAdjustmentSupported ) {
				// Only a configuration that claims gradient adjustment is checked; the device's
				// own attribute flag must confirm it or initialization aborts.
				if( !_cbm.Cnf.SclInf.CheckCbmAttr(CbmAttr_LC2030.ATTR_CBM_GRADIENTADJUSTMENT) ) {
					string errorMessage = Properties.Resources.ErrorMessage_DifferentRomVersion;
					string detailInfo = String.Format("{0} ({1})", CommonData.Resources.MessageString.ConfigNotCorrect, errorMessage);
					throw ExceptionHelper.CreateUCControlException((Calvetix.UniversalControl.Types.UCControlException.UCActions)Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence, detailInfo, true);
				}
			}
		}

		/// <summary>
		/// Returns false on the first difference: the installed flag first, then the model, then
		/// the ports. FCV11AL compares all three ports and FCV11ALS only the first, so unused ports
		/// never cause a mismatch.
		/// </summary>
		private bool CheckSvConfig(bool valveInstalled, EnumSolenoidValveModel valveModel, ConfigData.EnumMobilePhasePort connectedPort1, ConfigData.EnumMobilePhasePort connectedPort2, ConfigData.EnumMobilePhasePort connectedPort3) {
			// 搭載有無が違っていたら
			if( valveInstalled != this._configData.ValveInstalled ) {
				return false;
			}
			// 搭載している場合、機種が違っていたら
			if( valveInstalled ) {
				if( valveModel != this._configData.Valve_Model ) {
					return false;
				} else {
					if( valveModel == EnumSolenoidValveModel.FCV11AL ) {
						// 流路が違っていたら
						if( connectedPort1 != this._configData.Valve1_ConnectedPort || connectedPort2 != this._configData.Valve2_ConnectedPort || connectedPort3 != this._configData.Valve3_ConnectedPort ) {
							return false;
						}
					} else if( valveModel == EnumSolenoidValveModel.FCV11ALS ) {
						// 流路が違っていたら
						if( connectedPort1 != this._configData.Valve1_ConnectedPort ) {
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 任意の Method を 装置にダウンロードするメソッドです。
		/// </summary>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod) { // Method の新規ダウンロード時用
			// A non-new download is refused with false when overlap injection is enabled, and
			// nothing is sent in that case.
			if( _cbm.EnableOverlapInjection && !newMethod ) {
				return false;
			}

			// The solvent delivery mode is set on the connection before any parameters are sent.
			_cbm.SlvMod = this.GetSlvMod(data.OperationMode);
			this._methodData.OperationMode = data.OperationMode;

			// A gradient adjustment mode on a device without that support only sends an
			// information-level control error; the download still continues.
			if( data.GradientAdjustmentMode != MethodData.EnumGradientAdjustmentMode.None ) {
				if( _configData.Attribute_GradientAdjustmentSupported == false ) {
					// ERROR
					ELogErrorCodes errID = ELogErrorCodes.eLogInformationMessage;
					string logDetail = CommonData.Resources.MessageString.ActoNotSupported;
					string enLogDetail = CommonData.Resources.MessageString.ResourceManager.GetString("ActoNotSupported", System.Globalization.CultureInfo.InvariantCulture);
					base.NotifyControlError(errID, logDetail, enLogDetail);
				}
			}

			// SetLCParams writes the sent parameter values into _methodData, and the flow program
			// below reads its initial values from there.
			List<LCPAR> lcparams = this._methodParams.GetLCParams(data);
			_cbm.SetParameters(lcparams, data.PressureUnit);
			_methodParams.SetLCParams(this._methodData, lcparams);

			this.SetAutoPurgeParam(data);

			// _methodData.StopTime is stored even when the option is off, because both
			// CreateProgram overloads read it to append the stop step.
			if( OptionalSettings.Settings.MethodStopTimeEnabled ) {
				this._cbm.StopTime = UnitConverter.MIN2CMIN(data.StopTime);
			}
			this._methodData.StopTime = data.StopTime;

			if( data.FlowProgram != null ) {
				// Flow program slot 0 is used. The initial values start at time 0.0 and come from
				// the flow, percentages and curves just written to _methodData.
				LPRG flowprogram = this.CreateProgram(data.FlowProgram, new FlowProgramData(0.0, this._methodData.Flow, this._methodData.PercentB, this._methodData.PercentC, this._methodData.PercentD, this._methodData.CurveB, this._methodData.CurveC, this._methodData.CurveD));
				this._cbm.SetFlowProgram(0, flowprogram);
				this._methodData.FlowProgram = data.FlowProgram;
			}

			if( data.TimeProgram != null ) {
				LPRG timeprogram = CreateProgram(data.TimeProgram);
				// Null programs are neither sent nor stored, so a previously stored program stays
				// in _methodData.
				this._cbm.SetProgram(this._cnfNo, timeprogram);
				this._methodData.TimeProgram = data.TimeProgram;
			}

			// All eight solvent names are sent together in one LEL2 block and then copied locally.
			LEL2 elu = new LEL2();
			elu.NameA1 = data.MobilePhaseA1Name;
			elu.NameA2 = data.MobilePhaseA2Name;
			elu.NameB1 = data.MobilePhaseB1Name;
			elu.NameB2 = data.MobilePhaseB2Name;
			elu.NameC1 = data.MobilePhaseC1Name;
			elu.NameC2 = data.MobilePhaseC2Name;
			elu.NameD1 = data.MobilePhaseD1Name;
			elu.NameD2 = data.MobilePhaseD2Name;
			_cbm.SetEluCnf(elu);
			this._methodData.MobilePhaseA1Name = data.MobilePhaseA1Name;
			this._methodData.MobilePhaseA2Name = data.MobilePhaseA2Name;
			this._methodData.MobilePhaseB1Name = data.MobilePhaseB1Name;
			this._methodData.MobilePhaseB2Name = data.MobilePhaseB2Name;
			this._methodData.MobilePhaseC1Name = data.MobilePhaseC1Name;
			this._methodData.MobilePhaseC2Name = data.MobilePhaseC2Name;
			this._methodData.MobilePhaseD1Name = data.MobilePhaseD1Name;
			this._methodData.MobilePhaseD2Name = data.MobilePhaseD2Name;
			this._methodData.UseAdvancedGradientSetting = data.UseAdvancedGradientSetting;

			// The compressibility types are only stored locally; nothing in this method sends them
			// to the device.
			this._methodData.CompressA1_Type = data.CompressA1_Type;
			this._methodData.CompressA2_Type = data.CompressA2_Type;
			this._methodData.CompressB1_Type = data.CompressB1_Type;
			this._methodData.CompressB2_Type = data.CompressB2_Type;
			this._methodData.CompressC1_Type = data.CompressC1_Type;
			this._methodData.CompressC2_Type = data.CompressC2_Type;
			this._methodData.CompressD1_Type = data.CompressD1_Type;
			this._methodData.CompressD2_Type = data.CompressD2_Type;
			return true;
		}

		private void SetAutoPurgeParam(MethodData data) {
			// Starts from the connection's current auto-purge settings and creates a new object
			// only when none exist, so fields not set here keep their values.
			var autoPurgeMethodData = this._cbm.AutoPurge.Method;
			if( autoPurgeMethodData == null ) {
				autoPurgeMethodData = new AutoPurgeMethodData();
			}

			autoPurgeMethodData.PumpOperationMode = data.OperationMode;
			autoPurgeMethodData.PurgeLine = CreatePurgeLine(data);
			autoPurgeMethodData.PurgeTime = data.PurgeTime;
			autoPurgeMethodData.InitConc = data.InitConcReplacement;
			autoPurgeMethodData.InitConcTime = data.InitConcReplacementTime;

			//RIDフラッシュ用の移動相流量
			if( autoPurgeMethodData.RIDetectorA_ExecutePurge || autoPurgeMethodData.RIDetectorB_ExecutePurge ) {
				SetRIDAutoPurgeFlow(data, autoPurgeMethodData);
			}

			// Written back last, so the connection receives the object only after it is fully
			// updated.
			this._cbm.AutoPurge.Method = autoPurgeMethodData;
		}

		// Bufに送るパージラインの番号を生成する。バルブ搭載機の場合はバルブパージラインの番号になる
		private int[] CreatePurgeLine(MethodData data) {
			// Without configuration data or an installed valve, the method's purge line array is
			// returned as is, not copied.
			if( _configData == null || !_configData.ValveInstalled ) {
				return data.PurgeLine;
			}

			// The result has one entry per input line, in the same order, each passed through
			// ConvertPurgeLine.
			int[] purgeLine = new int[data.PurgeLine.Length];
			for( int i = 0; i < data.PurgeLine.Length; i++ ) {
				purgeLine[i] = ConvertPurgeLine(data.PurgeLine[i]);
			}
			return purgeLine;
		}

		private int ConvertPurgeLine(int line) {
			if( line == 0 ) {
				return line;
			}
			if( HasValve(ConvertPurgeLineToPort(line)) ) {
				line += 100;
			}
			return line;
		}

		private bool HasValve(ConfigData.EnumMobilePhasePort port) {
			// Valve1's port counts whenever a valve is installed; Valve2's and Valve3's ports
			// count only for FCV11AL.
			if( !_configData.ValveInstalled ) {
				return false;
			}

			if( port == this._configData.Valve1_ConnectedPort ) {
				return true;
			} else if( _configData.Valve_Model == EnumSolenoidValveModel.FCV11AL ) {
				if( port == this._configData.Valve2_ConnectedPort || port == this._configData.Valve3_ConnectedPort ) {
					return true;
				}
			}
			return false;
		}

		private ConfigData.EnumMobilePhasePort ConvertPurgeLineToPort(int line) {
			// Lines map onto port values 1 to 4 by remainder: 1 to 4 stay the same, 5 gives 1 and
			// 8 gives 4 (remainder 0 becomes 4).
			int portNum = line % 4;
			if( portNum == 0 ) {
				portNum = 4;
			}
			return ConfigData.MobilePhasePortFromPortValue(portNum);
		}

		//RIDフラッシュ用の移動相流量
		private void SetRIDAutoPurgeFlow(MethodData data, AutoPurgeMethodData autoPurgeData) {
			double purgeFlow = 0;
			//可変波長モードなら1(RIDのFlowleの最大値)以下にする
			if( autoPurgeData.RIDAModeLargeScale || autoPurgeData.RIDBModeLargeScale ) {
				// For example, a method flow of 1.5 gives a purge flow of 1.0 in large-scale mode
				// and 1.5 otherwise; a flow of 0.8 stays 0.8.
				purgeFlow = data.Flow < 1.0 ? data.Flow : 1.0;
			} else {
				purgeFlow = data.Flow;
			}

			autoPurgeData.Flow_RIDPurge = purgeFlow;
		}

		private LPRG CreateProgram(List<TimeProgramData> data) {
			// All four FCV position types are FcvType0 when the pump time program is built through
			// LPRGHelper.
			EnumFcvType FCV_POSITION_TYPE_A = EnumFcvType.FcvType0;
			EnumFcvType FCV_POSITION_TYPE_B = EnumFcvType.FcvType0;
			EnumFcvType FCV_POSITION_TYPE_C = EnumFcvType.FcvType0;
			EnumFcvType FCV_POSITION_TYPE_D = EnumFcvType.FcvType0;
			LPRG program = LPRGHelper.CreatePumpProgram(data, FCV_POSITION_TYPE_A, FCV_POSITION_TYPE_B, FCV_POSITION_TYPE_C, FCV_POSITION_TYPE_D);
			// The stop step uses LPRG.StopCode at _methodData.StopTime converted with MIN2CMIN, so
			// StopTime must be stored before this runs.
			if( OptionalSettings.Settings.MethodStopTimeEnabled ) {
				// Stop時間1が設定されている場合
				program.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0.0f));
			}
			return program;
		}

		private LPRG CreateProgram(List<FlowProgramData> flowProgram, FlowProgramData initialValue) {
			// Builds the flow program in two passes: the first decides which function codes to
			// emit, and the second emits one step per enabled function for each program row.
			LPRG program = new LPRG();
			FlowProgramFunc initialFunc = this.GetFlowProgramFunc();
			FlowProgramFunc func = new FlowProgramFunc();

			foreach( FlowProgramData step in flowProgram ) {
				// A function is enabled only when the mode defines a code for it (not 0xff) and at
				// least one row differs from the initial value. Curves need only one nonzero row.
				// In ISO mode only flow has a code, so a program whose flows all equal the initial
				// flow produces no flow steps.
				if( initialFunc.Flow != 0xff && func.Flow == 0xff && step.Flow != initialValue.Flow ) {
					func.Flow = initialFunc.Flow;
				}
				if( initialFunc.BConc != 0xff && func.BConc == 0xff && step.PercentB != initialValue.PercentB ) {
					func.BConc = initialFunc.BConc;
				}
				if( initialFunc.CConc != 0xff && func.CConc == 0xff && step.PercentC != initialValue.PercentC ) {
					func.CConc = initialFunc.CConc;
				}
				if( initialFunc.DConc != 0xff && func.DConc == 0xff && step.PercentD != initialValue.PercentD ) {
					func.DConc = initialFunc.DConc;
				}
				if( initialFunc.BCurv != 0xff && func.BCurv == 0xff && step.CurveB != 0 ) {
					func.BCurv = initialFunc.BCurv;
				}
				if( initialFunc.CCurv != 0xff && func.CCurv == 0xff && step.CurveC != 0 ) {
					func.CCurv = initialFunc.CCurv;
				}
				if( initialFunc.DCurv != 0xff && func.DCurv == 0xff && step.CurveD != 0 ) {
					func.DCurv = initialFunc.DCurv;
				}
			}

			// The second pass uses the enabled set for every row, so an enabled channel appears in
			// each row, even in rows where its value did not change.
			foreach( FlowProgramData step in flowProgram ) {
				List<LprgStep> lprgSteps = CreateProgramStep(func, step);
				if( lprgSteps != null ) {
					foreach( LprgStep _step in lprgSteps ) {
						program.AddStep(_step);
					}
				}
			}
			// The same stop step as in the time program is appended after all flow steps.
			if( OptionalSettings.Settings.MethodStopTimeEnabled ) {
				// Stop時間1が設定されている場合
				program.AddStep(new LprgStep((uint)UnitConverter.MIN2CMIN(this._methodData.StopTime), LPRG.StopCode, 0.0f));
			}
			return program;
		}

		private List<LprgStep> CreateProgramStep(FlowProgramFunc func, FlowProgramData data) {
			List<LprgStep> steps = new List<LprgStep>();
			// The row time is converted with MIN2CMIN and cast to uint, and every step from this
			// row shares that time.
			uint time = (uint)(UnitConverter.MIN2CMIN(data.Time)); // commandtime
			// Steps are added in a fixed order: flow, then B, C and D concentration, each followed
			// by its curve.
			if( func.Flow != 0xff ) {
				steps.Add(new LprgStep(time, func.Flow, (float)data.Flow));
			}
			if( func.BConc != 0xff ) {
				steps.Add(new LprgStep(time, func.BConc, (float)data.PercentB));
			}
			// A curve step is skipped for any row whose curve is 0, even when that curve function
			// is enabled.
			if( func.BCurv != 0xff && data.CurveB != 0 ) {
				steps.Add(new LprgStep(time, func.BCurv, (float)data.CurveB));
			}
			if( func.CConc != 0xff ) {
				steps.Add(new LprgStep(time, func.CConc, (float)data.PercentC));
			}
			if( func.CCurv != 0xff && data.CurveC != 0 ) {
				steps.Add(new LprgStep(time, func.CCurv, (float)data.CurveC));
			}
			if( func.DConc != 0xff ) {
				steps.Add(new LprgStep(time, func.DConc, (float)data.PercentD));
			}
			if( func.DCurv != 0xff && data.CurveD != 0 ) {
				steps.Add(new LprgStep(time, func.DCurv, (float)data.CurveD));
			}
			// Always returns a list; it is empty when no function is enabled.
			return steps;
		}

		private FlowProgramFunc GetFlowProgramFunc() {
			// ISO enables only flow, with code 0. BGE assigns codes 4 to 10 to flow, the B, C and
			// D concentrations and the B, C and D curves. Any other mode leaves every code at
			// 0xff, so no flow-program steps are emitted.
			FlowProgramFunc func = new FlowProgramFunc();
			switch( _methodData.OperationMode ) {
				case EnumPumpMode.ISO:
					func.Flow = 0;
					break;
				case EnumPumpMode.BGE:
					func.Flow = 4;
					func.BConc = 5;
					func.CConc = 6;
					func.DConc = 7;
					func.BCurv = 8;
					func.CCurv = 9;
					func.DCurv = 10;
					break;
			}
			return func;
		}

		/// <summary>
		/// Holds one function code per flow-program channel; 0xff means the channel is not emitted.
		/// </summary>
		private class FlowProgramFunc {
			public byte Flow {
				get;
				set;
			}
			public byte BConc {
				get;
				set;
			}
			public byte CConc {
				get;
				set;
			}
			public byte DConc {
				get;
				set;
			}
			public byte BCurv {
				get;
				set;
			}
			public byte CCurv {
				get;
				set;
			}
			public byte DCurv {
				get;
				set;
			}
			public FlowProgramFunc() {
				// Every channel starts disabled and is enabled only by copying a code from
				// GetFlowProgramFunc.
				this.Flow = 0xff;
				this.BConc = 0xff;
				this.CConc = 0xff;
				this.DConc = 0xff;
				this.BCurv = 0xff;
				this.CCurv = 0xff;
				this.DCurv = 0xff;
			}
		}

		/// <summary>
		/// 分析開始準備時に補助波形のステータスログを設定します。
		/// </summary>
		protected override void OnReadyForRun() {
			// Trace numbers are 1-based; numbers 1 and 2 map to status log indexes, and any higher
			// number maps to -1.
			for( int traceNum = 1; traceNum <= _traceInfo.NumAuxTraces; traceNum++ ) {
				this._cbm.SetupStatusLog(GetStatusLogIndex(traceNum), true);
			}
		}

		/// <summary>
		/// リクエストに応じた値を返す
		/// </summary>
		/// <param name="xmlRequest">リクエスト文字列</param>
		/// <returns>レスポンス文字列</returns>
		protected override string OnDoRequestResponse(string xmlRequest) {
			// The request is checked with CanDeserialize and then deserialized from a new
			// StringReader over the same text.
			XmlSerializer requestSerializer = ControlRequest.Serializer;
			XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
			if( !requestSerializer.CanDeserialize(reader) ) {
				throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
			}
			ControlRequest requestCommand = requestSerializer.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

			// The command string is compared with enum names through ToString, so the match is
			// case-sensitive.
			if( requestCommand.Command == EnumCommonActionCommand.GetProperty.ToString() ) {
				return this._resourceRequestHandler.GetPropertyAction(requestCommand.Data);
			} else if( requestCommand.Command == EnumCommonActionCommand.SetProperty.ToString() ) {
				return this._resourceRequestHandler.SetPropertyAction(requestCommand.Data);
			} else if( requestCommand.Command == EnumActionCommand.SetFlow.ToString() ) {
				// Flow取得
				if( string.IsNullOrEmpty(requestCommand.Data) ) {
					// An empty Data payload is rejected before any attempt to deserialize it.
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				// The nested payload has its own serializer and is validated the same way before
				// it is passed to the action handler; the other set commands below repeat this
				// pattern.
				XmlSerializer setFlowSerializer = SetFlowRequest.Serializer;
				XmlReader setFlowReader = XmlReader.Create(new StringReader(requestCommand.Data));
				if( !setFlowSerializer.CanDeserialize(setFlowReader) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				SetFlowRequest flow = setFlowSerializer.Deserialize(setFlowReader) as SetFlowRequest;
				return this._actionRequestHandler.SetFlow(flow);
			} else if( requestCommand.Command == EnumActionCommand.SetMinimunPressure.ToString() ) {
				// MinimunPressure取得
				if( string.IsNullOrEmpty(requestCommand.Data) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				XmlSerializer setMinimumPressureSerializer = SetMinimumPressureRequest.Serializer;
				XmlReader setMinimumPressureReader = XmlReader.Create(new StringReader(requestCommand.Data));
				if( !setMinimumPressureSerializer.CanDeserialize(setMinimumPressureReader) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				SetMinimumPressureRequest minimunPressure = setMinimumPressureSerializer.Deserialize(setMinimumPressureReader) as SetMinimumPressureRequest;
				return this._actionRequestHandler.SetMinimumPressure(minimunPressure);
			} else if( requestCommand.Command == EnumActionCommand.SetMaximumPressure.ToString() ) {
				// MaximumPressure取得
				if( string.IsNullOrEmpty(requestCommand.Data) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				XmlSerializer setMaximumPressureSerializer = SetMaximumPressureRequest.Serializer;
				XmlReader setMaximumPressureReader = XmlReader.Create(new StringReader(requestCommand.Data));
				if( !setMaximumPressureSerializer.CanDeserialize(setMaximumPressureReader) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				SetMaximumPressureRequest maximumPressure = setMaximumPressureSerializer.Deserialize(setMaximumPressureReader) as SetMaximumPressureRequest;
				return this._actionRequestHandler.SetMaximumPressure(maximumPressure);
			} else if( requestCommand.Command == EnumActionCommand.SetConc.ToString() ) {
				// Conc取得
				if( string.IsNullOrEmpty(requestCommand.Data) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				XmlSerializer setConcSerializer = SetConcRequest.Serializer;
				XmlReader setConcReader = XmlReader.Create(new StringReader(requestCommand.Data));
				if( !setConcSerializer.CanDeserialize(setConcReader) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				SetConcRequest conc = setConcSerializer.Deserialize(setConcReader) as SetConcRequest;
				return this._actionRequestHandler.SetConc(conc);
			} else if( requestCommand.Command == EnumActionCommand.SetValve.ToString() ) {
				// Valve取得
				if( string.IsNullOrEmpty(requestCommand.Data) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				XmlSerializer setValveSerializer = SetValveRequest.Serializer;
				XmlReader setValveReader = XmlReader.Create(new StringReader(requestCommand.Data));
				if( !setValveSerializer.CanDeserialize(setValveReader) ) {
					throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
				}
				SetValveRequest valve = setValveSerializer.Deserialize(setValveReader) as SetValveRequest;
				return this._actionRequestHandler.SetValve(valve);
			} else {
				// An unrecognized command does not throw; it returns a result string built with
				// UnknownID and the command name echoed back.
				ResultData resultData = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
				return ResponseStringCreator.CreateResultString(requestCommand.Command, resultData);
			}
		}

		/// <summary>
		/// 補助波形の数を返します。
		/// </summary>
		protected override int NumAuxTraces {
			get {
				// Taken from trace info, so the value depends on the last configuration passed to
				// it.
				return _traceInfo.NumAuxTraces;
			}
		}

		/// <summary>
		/// 補助波形の情報を取得します。
		/// </summary>
		/// <param name="traceNumber">取得する波形番号</param>
		/// <param name="time">時間配列</param>
		/// <param name="data">データ配列</param>
		/// <param name="endOfData">すべてのデータを転送したか</param>
		protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData) {
			// Reads from the status log buffer selected by GetStatusLogIndex, the same index
			// enabled in OnReadyForRun.
			this._cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
		}

		/// <summary>
		/// モニター波形からstatuslog波形の番号に変換する
		/// </summary>
		/// <param name="traceNumber">モニター波形番号</param>
		/// <returns>statuslog波形番号</returns>
		private int GetStatusLogIndex(int traceNumber) {
			// Maps the 1-based trace number to a status log index: 1 gives 0 and 2 gives 13; any
			// other number gives -1.
			switch( traceNumber ) {
				case 1:
					// 送液圧力
					return 0;

				case 2:
					// 送液液漏れ量
					return 13;

				default:
					break;
			}
			return -1;
		}

		/// <summary>
		/// モニター波形の数を返します。
		/// </summary>
		protected override int NumMonitorTraces {
			get {
				return this._traceInfo.NumMonitorTraces;
			}
		}

		/// <summary>
		/// 情報を返します。
		/// </summary>
		/// <param name="traceNumber">情報を取得する波形番号</param>
		/// <returns>情報</returns>
		protected override Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber) {
			// traceNumber is 1-based, so trace 1 reads element 0 of MonitorTraceDataInfo.
			return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
		}

		/// <summary>
		/// データを取得します。
		/// </summary>
		/// <param name="traceNumber">データを取得する波形番号</param>
		/// <param name="time">時間配列</param>
		/// <param name="monitorData">データ配列</param>
		/// <param name="containsStart">始点を含む</param>
		/// <param name="startIndex">始点</param>
		protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex) {
			// In demo no CBM link is handed to the module: it has no monitor data then (empty traces).
			if( this._cbm == null ) { time = new double[0]; monitorData = new double[0]; containsStart = false; startIndex = 0; return; }
			// The buffer index comes from GetMonitorTraceIndex, matching the buffering enabled in
			// SetupMonitorTrace.
			this._cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
		}

		private int GetMonitorTraceIndex(int traceNumber) {
			// Maps trace 1 and 2 to the MDBufMon monitor indexes; any other trace number gives -1.
			switch( traceNumber ) {
				case 1:
					// 送液圧力
					return MDBufMon.INDEX_MONITOR_APRESS;

				case 2:
					// 送液液漏れ量
					return MDBufMon.INDEX_MONITOR_PDEGA;

				default:
					break;
			}
			return -1;
		}

		private void SetupMonitorTrace() {
			// Called from both OnConfigDataChanged and SetCbm, so buffering is enabled by
			// whichever runs once a connection exists.
			if( this._cbm == null ) {
				return;
			}

			for( int traceNum = 1; traceNum <= this._traceInfo.NumMonitorTraces; traceNum++ ) {
				this._cbm.SetupMonitorBuffering(GetMonitorTraceIndex(traceNum), true);
			}
		}

		/// <summary>
		/// StopTimeが変更された場合に呼出されるメソッド
		/// </summary>
		protected override void OnSystemStopTimeChanged() {
			// When the option is on, the system stop time is sent and shown as is, with no
			// program-based calculation.
			if( OptionalSettings.Settings.MethodStopTimeEnabled ) {
				// LC-2010モード
				this._cbm.StopTime = UnitConverter.MIN2CMIN(base.SystemStopTime);
				this._traceInfo.StopTime = base.SystemStopTime;
				return;
			}

			// A system stop time within DoubleEpsilon of zero counts as zero and triggers the
			// program-based value.
			if( Math.Abs(base.SystemStopTime - 0.0) < CommonData.LC_Constant.DoubleEpsilon ) {
				// 通常は自動計算値
				double updateStopTime = GetUpdatingStopTime();
				// For example, if the programs give 12 minutes and the device's stop time converts
				// to a longer value, the device keeps its value and only the trace display shows
				// 12.
				if( UnitConverter.MIN2CMIN(updateStopTime) < this._cbm.StopTime ) {
					// 現在値より算出した値のほうが短かったら(手動変更との比較)
					this._traceInfo.StopTime = updateStopTime;
					return;
				}
				// 長かったら突っ込んで表示に反映させる
				this._cbm.StopTime = UnitConverter.MIN2CMIN(updateStopTime);
				this._traceInfo.StopTime = updateStopTime;
			} else {
				// LC-2010モードでないかつ0以外であれば手動変更との比較はなし
				this._cbm.StopTime = UnitConverter.MIN2CMIN(base.SystemStopTime);
				this._traceInfo.StopTime = base.SystemStopTime;
			}
		}

		/// <summary>
		/// StopTimeを更新するメソッド
		/// TimePrg
		/// FlolPrg
		/// 両方比較しStopTimeを更新する
		/// </summary>
		/// <returns>StopTimeの値</returns>
		double GetUpdatingStopTime() {
			// プログラムが両方なければプログラムstop時間にしない
			if( (this._methodData.TimeProgram == null || this._methodData.TimeProgram.Count == 0) && (this._methodData.FlowProgram == null || this._methodData.FlowProgram.Count == 0) ) {
				// With both programs empty the result is just DEFAULT_SYSTEMSTOPTIME. Otherwise it
				// is the later last-step time plus that constant; for example, time program 12 and
				// flow program 8 give 12 + DEFAULT_SYSTEMSTOPTIME.
				return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
			}

			double timeProgramStopTime = 0;
			double flowProgramStopTime = 0;

			if( this._methodData.TimeProgram != null && this._methodData.TimeProgram.Count > 0 ) {
				timeProgramStopTime = GetTimeProgramLastTime();
			}
			if( this._methodData.FlowProgram != null ) {
				if( this._methodData.FlowProgram.Where(item => item != null).Count() > 0 ) {
					flowProgramStopTime = GetFlowProgramLastTime();
				}
			}

			return (timeProgramStopTime > flowProgramStopTime ? timeProgramStopTime : flowProgramStopTime) + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
		}

		private double GetTimeProgramLastTime() {
			// Uses the time of the list's last entry, not the largest time in the list.
			return this._methodData.TimeProgram.Last().Time;
		}

		private double GetFlowProgramLastTime() {
			// Skips null rows and uses the time of the last non-null row; the caller has already
			// checked that one exists.
			return this._methodData.FlowProgram.Where(item => item != null).Last().Time;
		}

		/// <summary>
		/// コンフィグレーションリソースを取得します。
		/// </summary>
		/// <value>構成リソースインターフェイス</value>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources {
			get {
				// The three resource properties return the objects built in the constructor.
				return this._configResources;
			}
		}

		/// <summary>
		/// メソッドリソースを取得します。
		/// </summary>
		/// <value>方法リソースインターフェイス</value>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources MethodResources {
			get {
				return this._methodResources;
			}
		}

		/// <summary>
		/// ステータスリソースを取得します。
		/// </summary>
		/// <value>状況リソースインターフェイス</value>
		protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources StatusResources {
			get {
				return this._statusResources;
			}
		}

		/// <summary>
		/// CBMインターフェースオブジェクトを取得し接続処理を行います。
		/// </summary>
		/// <param name="cbm">共通バスインターフェイス</param>
		public void SetCbm(Calvetix.LCDriver.CbmNet.ICbmConnection cbm) {
			// Needs _configData to be set, because its Type is passed to ConnectModule; a negative
			// result aborts the sequence before any state changes.
			this._cnfNo = cbm.ConnectModule(this._configData.Type, 0, new string[]{ String.Empty } );
			if(this._cnfNo < 0){
				// 接続の失敗
				throw ExceptionHelper.CreateUCControlException((Calvetix.UniversalControl.Types.UCControlException.UCActions)Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence, CommonData.Resources.MessageString.IllegalConfig, true);
			}

			// Handlers are detached from any previous connection before it is replaced, so the old
			// connection no longer raises events into this object.
			if( this._cbm != null ) {
				this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
				this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);
			}

			this._cbm = (ICbmConnection_LC2030)cbm;
			// Gradient support and pressure unit are pushed before the event handlers are attached
			// and before the system check and monitor setup run.
			this._cbm.GradientAdjustmentEnabled = this._configData.Attribute_GradientAdjustmentSupported;
			this._cbm.PressureUnit = this._configData.PressureUnit;

			this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);
			this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(UpdateStatusData);

			SetSystemCheckParameters();
			SetupMonitorTrace();
		}

		/// <summary>
		/// SyconのCBMに接続しているかを返します。
		/// </summary>
		public bool IsSyscon {
			get {
				// Always false for this module.
				return false;
			}
		}

		/// <summary>
		/// CBMのアドレスを返します。
		/// </summary>
		public string Address {
			get {
				// Address, SubAddress and ConnectionType each return null when the configuration
				// or its connection info is missing.
				if( this._configData != null && this._configData.ConnectionInfo != null ) {
					return this._configData.ConnectionInfo.Address;
				}
				return null;
			}
		}

		/// <summary>
		/// CBMのサブアドレスを返します。
		/// </summary>
		public string SubAddress {
			get {
				if( this._configData != null && this._configData.ConnectionInfo != null ) {
					return this._configData.ConnectionInfo.SubAddress;
				}
				return null;
			}
		}

		/// <summary>
		/// コネクションタイプを返します。
		/// </summary>
		public string ConnectionType {
			get {
				if( this._configData != null && this._configData.ConnectionInfo != null ) {
					return this._configData.ConnectionInfo.Type;
				}
				return null;
			}
		}

		/// <summary>
		/// DemoModeかどうかを返します。
		/// </summary>
		public bool DemoMode {
			get {
				// Always false here.
				return false;
			}
		}

		private void OnCbmCommError(int code) {
			// Any communication error code takes the device offline; the code value itself is not
			// examined.
			OfflineDevice();
		}

		private void UpdateStatusData() {
			// Monitor events are ignored until the base class reports that the device is
			// initialized.
			if( !base.DeviceInitialized ) {
				return;
			}

			//通信確立状態、装置の動作状態を取得する
			base.DeviceConnectionState = EDeviceConnectionStates.eOnline;
			base.DeviceReadyState = EDeviceReadyStates.eReady;
			uint status1 = _cbm.Mon.STATUS1;
			base.DeviceErrorState = ((status1 & (uint)Calvetix.LCDriver.CbmNet.LMON.STATUS1_ERROR) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
			base.DeviceRunState = ((status1 & (uint)Calvetix.LCDriver.CbmNet.LMON.STATUS1_RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			//データの更新
			this._statusParams.UpdateValues(this._statusData, _cbm);
			// Status parameters are refreshed from the connection first, then the four flags are
			// copied directly from it.
			this._statusData.IsBusy = _cbm.IsBusy;
			this._statusData.IsReady = _cbm.IsReady;
			this._statusData.IsError = _cbm.IsError;
			this._statusData.KeyLock = _cbm.KeyLock;
		}

		private void SetSystemCheckParameters() {
			// The configured total delivered volume is cast to uint and stored as the ATDLVL
			// system check parameter.
			this._cbm.ChkPar.ATDLVL = (uint)this._configData.SystemCheck_TotalDeliveredVolume;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckSetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value) {
			// MainData には設定できない
			return UCResourceResult.AccessDenied;
		}

		private bool NeedsOutoputAuditLog(string id) {
			// 装置が通信不能な状態なら監査ログを取らない
			if( !this._cbm.Connected ) {
				return false;
			}
			// 装置がReady状態なら監査ログを取る
			if( this._statusData.SystemIsReadyForRun ) {
				return true;
			}
			// 装置がReady状態で無いなら監査ログを取らない
			return false;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetDirectControlProperty(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value) {
			// Any set is denied while the device is busy; only the method resource is accepted,
			// and any other resource returns Unavailable.
			if( this._cbm != null && this._cbm.IsBusy ) {
				return UCResourceResult.AccessDenied;
			}

			switch( resourceID ) {
				case UCResourcesNames.MethodID:
					return this.SetMethodProperty(value);

				default:
					value = null;
					return UCResourceResult.Unavailable;
			}
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value) {
			// Checks in order: the id whitelist, connection, and key lock. The change is applied
			// to a clone of the method data first, so a rejected value leaves _methodData
			// unchanged.
			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = CheckDirectControlProperty(value.ID);
			if( result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK ) {
				return result;
			}

			if( this._cbm == null || !this._cbm.Connected ) {
				return UCResourceResult.Unavailable;
			}
			if( this._cbm.KeyLock ) {
				return UCResourceResult.AccessDenied;
			}

			MethodData data = (MethodData)this._methodData.Clone();

			IUCKeyValue oldValue;
			// The description and old value are read before SetValue so the audit log can show
			// both old and new values.
			var descName = this._methodManager.GetDescription(value.ID);
			this._methodManager.GetValue(data, value.ID, out oldValue);

			result = this._methodManager.SetValue(data, value);
			if( result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK ) {
				return result;
			}

			string id = value.ID;
			// Operation mode is sent as the solvent delivery mode; any other property becomes a
			// single LCPAR parameter, and only that parameter is copied back into _methodData.
			switch( id ) {
				case MethodPropertyManager.MethodProperties.OperationMode:
					return SetOperationModeProperty(oldValue, value, data);
				default:
					LCPAR param = _methodParams.GetLCParam(value.ID, data);
					// When no parameter exists for the id, Unavailable is returned and nothing is
					// sent, even though SetValue accepted the value.
					if( param == null ) {
						return UCResourceResult.Unavailable;
					}
					List<LCPAR> lcparams = new List<LCPAR>();
					lcparams.Add(param);
					this._cbm.SetParameters(lcparams, data.PressureUnit);
					_methodParams.SetLCParams(this._methodData, lcparams);
					break;
			}

			if( NeedsOutoputAuditLog(value.ID) ) {
				// Any id containing "ValvePosition" is logged with the valve naming, which uses a
				// shared value-name id.
				if( value.ID.Contains("ValvePosition") ) {
					OutputValvePositionAuditLog(oldValue, value, _resourceManager);
				} else {
					this.OutputAuditLog(this.GetLabel(), this.GetEnLabel(), descName, oldValue, value, this._resourceManager);
				}
			}
			return UCResourceResult.OK;
		}

		private void OutputValvePositionAuditLog(IUCKeyValue oldValue, IUCKeyValue newValue, ResourceManager _resourceManager) {
			// The description is looked up with the port-specific id, while the value names use
			// the shared VALVEPOS_COMMONID, so all four ports translate positions the same way.
			var id = oldValue.ID;
			var jaName = _resourceManager.GetString("DESC_" + id);
			var enName = _resourceManager.GetString("DESC_" + id, System.Globalization.CultureInfo.InvariantCulture);

			var jaHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, null, false);
			var enHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, null, true);

			// Both values are read through IUCKeyValueString, so valve positions must arrive as
			// string key values.
			IUCKeyValueString oldStrValue = oldValue as IUCKeyValueString;
			IUCKeyValueString newStrValue = newValue as IUCKeyValueString;

			string oldAuditValue = jaHelper.GetStringValue(VALVEPOS_COMMONID, oldStrValue.Value);
			string newAuditValue = jaHelper.GetStringValue(VALVEPOS_COMMONID, newStrValue.Value);
			string oldEnAuditValue = enHelper.GetStringValue(VALVEPOS_COMMONID, oldStrValue.Value);
			string newEnAuditValue = enHelper.GetStringValue(VALVEPOS_COMMONID, newStrValue.Value);
			AddAuditLog(GetLabel(), GetEnLabel(), jaName, enName, oldAuditValue, newAuditValue, oldEnAuditValue, newEnAuditValue);
		}

		private static readonly string VALVEPOS_COMMONID = "ValvePosition";

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value) {
			// Only the method resource is readable; whitelisted properties are read from the held
			// _methodData, not from the device.
			if( resourceID == UCResourcesNames.MethodID ) {
				Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = CheckDirectControlProperty(propertyID);
				if( result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK ) {
					value = null;
					return result;
				} else {
					return this._methodManager.GetValue(this._methodData, propertyID, out value);
				}
			}
			value = null;
			return UCResourceResult.Unavailable;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckDirectControlProperty(string id) {
			// Lists the method properties that direct control may read or write; any other id
			// returns Unavailable.
			switch( id ) {
				case MethodPropertyManager.MethodProperties.OperationMode:
				case MethodPropertyManager.MethodProperties.Flow:
				case MethodPropertyManager.MethodProperties.PercentB:
				case MethodPropertyManager.MethodProperties.PercentC:
				case MethodPropertyManager.MethodProperties.PercentD:
				case MethodPropertyManager.MethodProperties.MinimumPressureLimit:
				case MethodPropertyManager.MethodProperties.MaximumPressureLimit:
				case MethodPropertyManager.MethodProperties.MobilePhasePort:
				case MethodPropertyManager.MethodProperties.PortA_ValvePosition:
				case MethodPropertyManager.MethodProperties.PortB_ValvePosition:
				case MethodPropertyManager.MethodProperties.PortC_ValvePosition:
				case MethodPropertyManager.MethodProperties.PortD_ValvePosition:
					return UCResourceResult.OK;
				case MethodPropertyManager.MethodProperties.Channel:
					// グラジエント調整機有無によって返す値を変更
					if( !_configData.Attribute_GradientAdjustmentSupported ) {
						return UCResourceResult.Unavailable;
					}
					return UCResourceResult.OK;
				default:
					return UCResourceResult.Unavailable;
			}
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetOperationModeProperty(IUCKeyValue oldValue, IUCKeyValue value, MethodData data) {
			// The mode is sent as the solvent delivery mode, with no parameter list, and the
			// pump-mode audit log is used instead of the generic one.
			_cbm.SlvMod = this.GetSlvMod(data.OperationMode);

			this._methodData.OperationMode = data.OperationMode;

			if( NeedsOutoputAuditLog(value.ID) ) {
				this.OutputPumpModeAuditLog(oldValue, value);
			}
			return UCResourceResult.OK;
		}

		private EnumSolventDeliveryMode GetSlvMod(EnumPumpMode pumpMode) {
			// BGE maps to BGE and every other pump mode maps to ISO.
			if( pumpMode == EnumPumpMode.BGE ) {
				return EnumSolventDeliveryMode.BGE;
			} else {
				return EnumSolventDeliveryMode.ISO;
			}
		}

		private string GetLabel() {
			// The label is in the current culture; GetEnLabel reads the same resource key in the
			// invariant culture.
			return Properties.Resources.TabLabel_Pump;
		}

		private string GetEnLabel() {
			return Properties.Resources.ResourceManager.GetString("TabLabel_Pump", System.Globalization.CultureInfo.InvariantCulture);
		}

		private void OutputPumpModeAuditLog(IUCKeyValue oldValue, IUCKeyValue newValue) {
			// Unlike the valve log, the property's own id is used both for the description and for
			// value-name lookup.
			var id = oldValue.ID;
			var jaName = _resourceManager.GetString("DESC_" + id);
			var enName = _resourceManager.GetString("DESC_" + id, System.Globalization.CultureInfo.InvariantCulture);

			var jaHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, null, false);
			var enHelper = new NamedValueResoucreHelper(NamedValues.ResourceManager, null, true);

			IUCKeyValueString oldStrValue = oldValue as IUCKeyValueString;
			IUCKeyValueString newStrValue = newValue as IUCKeyValueString;

			string oldAuditValue = jaHelper.GetStringValue(id, oldStrValue.Value);
			string newAuditValue = jaHelper.GetStringValue(id, newStrValue.Value);
			string oldEnAuditValue = enHelper.GetStringValue(id, oldStrValue.Value);
			string newEnAuditValue = enHelper.GetStringValue(id, newStrValue.Value);
			AddAuditLog(GetLabel(), GetEnLabel(), jaName, enName, oldAuditValue, newAuditValue, oldEnAuditValue, newEnAuditValue);
		}

		/// <summary>
		/// ConfigDataのシリアライザーを取得します。
		/// </summary>
		protected override XmlSerializer GetConfigDataSerializer() {
			// The three serializer members return each data class's static Serializer.
			return ConfigData.Serializer;
		}

		/// <summary>
		/// MethodDataのシリアライザーを取得します。
		/// </summary>
		protected override XmlSerializer GetMethodDataSerializer() {
			return MethodData.Serializer;
		}

		/// <summary>
		/// StatusDataのシリアライザーを取得します。
		/// </summary>
		protected override XmlSerializer GetStatusDataSerializer() {
			return StatusData.Serializer;
		}

		#region DirectControl

		/// <summary>
		/// The value goes through SetMethodProperty, so the busy, whitelist, connection and
		/// key-lock rules for direct control apply here too.
		/// </summary>
		internal Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetFlow(double flowValue) {
			var keyValue = new KeyValueDouble();
			keyValue.ID = MethodPropertyManager.MethodProperties.Flow;
			keyValue.Value = flowValue;
			return SetMethodProperty(keyValue);
		}
		internal Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetMinimumPressure(double minimumPressure) {
			var keyValue = new KeyValueDouble();
			keyValue.ID = MethodPropertyManager.MethodProperties.MinimumPressureLimit;
			keyValue.Value = minimumPressure;
			return SetMethodProperty(keyValue);
		}
		internal Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetMaximumPressure(double maximumPressure) {
			var keyValue = new KeyValueDouble();
			keyValue.ID = MethodPropertyManager.MethodProperties.MaximumPressureLimit;
			keyValue.Value = maximumPressure;
			return SetMethodProperty(keyValue);
		}
		internal Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetConc(SetConcRequest concRequest) {
			// All three percentages are attempted even if one fails, and earlier successes stay
			// applied. For example, if B succeeds and C is refused, B keeps its new value and the
			// overall result is AccessDenied with the formatted failure message.
			var results = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
			results.Add(SetConcParameter("B", concRequest.PercentB));
			results.Add(SetConcParameter("C", concRequest.PercentC));
			results.Add(SetConcParameter("D", concRequest.PercentD));

			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
			if( results.Count(x => x.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK) != 0 ) {
				string failedMessage = string.Format(CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.SetConc);
				result = UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied, failedMessage);
			}
			return result;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetConcParameter(string concType, double concValue) {
			// Builds ids such as "PercentB", which must match the whitelisted method property
			// names or the change returns Unavailable.
			string itemName = string.Format("Percent{0}", concType);
			var keyValue = new KeyValueDouble();
			keyValue.ID = itemName;
			keyValue.Value = concValue;
			return SetMethodProperty(keyValue);
		}

		internal Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetValve(SetValveRequest valveRequest) {
			// The mobile phase port is set before the four valve positions, and any single failure
			// makes the combined result AccessDenied.
			var results = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
			results.Add(SetMobliePhasePort(valveRequest.MobilePhasePort));
			results.Add(SetValvePosition("A", valveRequest.PortA_ValvePosition));
			results.Add(SetValvePosition("B", valveRequest.PortB_ValvePosition));
			results.Add(SetValvePosition("C", valveRequest.PortC_ValvePosition));
			results.Add(SetValvePosition("D", valveRequest.PortD_ValvePosition));

			Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult result = UCResourceResult.OK;
			if( results.Count(x => x.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK) != 0 ) {
				string failedMessage = string.Format(CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.SetValve);
				result = UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied, failedMessage);
			}
			return result;
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetMobliePhasePort(string mobilePhasePort) {
			var keyValue = new KeyValueString();
			keyValue.ID = MethodPropertyManager.MethodProperties.MobilePhasePort;
			keyValue.Value = mobilePhasePort;
			return SetMethodProperty(keyValue);
		}

		private Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetValvePosition(string port, string valvePosition) {
			// Builds ids such as "PortA_ValvePosition", which match the whitelist and the audit
			// check for "ValvePosition".
			string itemName = string.Format("Port{0}_ValvePosition", port);
			var keyValue = new KeyValueString();
			keyValue.ID = itemName;
			keyValue.Value = valvePosition;
			return SetMethodProperty(keyValue);
		}
		#endregion

		/// <summary>
		/// 関連oCBM イベントを解除、cbmをNullをセットし解放します。
		/// </summary>
		/// <param name="disposing">マネージドリソースが解放される場合 true、アンマネージリソースだけが解放される場合 false を指定</param>
		protected override void Dispose(bool disposing) {
			// Handlers are detached and the reference cleared before base disposal, so later
			// monitor or error events no longer reach this object.
			if( this._cbm != null ) {
				this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(OnCbmCommError);
				this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);
				this._cbm = null;
			}
			base.Dispose(disposing);
		}
	}
}
