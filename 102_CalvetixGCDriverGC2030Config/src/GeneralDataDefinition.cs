/*
 * Holds the instrument's general settings, its module tree and CRG settings, and moves them to and
 * from the GCZ device structures. GCGeneral and GCCRG read a GCZGeneralConfig through UpdateBy and
 * write it back through CreateNCBMData or MergeNCBMDataTo. GCModules does the same for every
 * module container and for the per-line layout, and it also checks autosampler line assignments
 * during validation. GCZChromTraceInfo and GCZStatusTraceID are small value holders for one trace
 * or status signal; they produce UC info objects or a string key. Child items are created in the
 * constructors, and IDs of sibling items are passed in so that dependent items can look up those
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCInformation;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using static Calvetix.TalleDex.DALTENIX.GCDevice.Z.GCAcquiredData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030Config
{
	/// <summary>
	/// 本体基本情報
	/// </summary>
	/// <remarks>
	/// 	<para>History</para>
	/// 	<para>2013.07.04 V1.00</para>
	/// 	<para>2014.06.15 UTF-8対応</para>
	/// 	<para>2014.06.25 IsoPressModule追加</para>
	/// 	<para>2014.07.02 PressureUnit GasSavingMode削除、SepTemplModule削除</para>
	/// 	<para>2014.07.10 INJなどのConfiguring判定は、各classへ移植</para>
	/// 	<para>2014.12.08 MonitorTrace、ReferenceTrace、LastRunTrace対応</para>
	/// 	<para>2015.02.27 GCGeneral追加</para>
	/// 	<para>2015.4.6 PressureUnit Max値追加</para>
	/// 	<para>2015/06/29 GCI：Single Injectorのデータを分かりやすくするようにConfigクラス名変更(GCZIsochomによる変更)</para>
	/// 	<para>2015/12/10 MonitorTraceInfo Integrityと、GasSaving有無属性変更(CC20i&GCI改善対応)</para>
	/// 	<para>2016.05.10 LCDBackLight対応(GC2030 Z11_H)</para>
	/// 	<para>2016.07.06 SystemOn, SystemOff対応（Autoconditioning）</para>
	/// 	<para>2016.09.06 AUX Mux対応（GC-2030ｉ対応）</para>
	/// 	<para>2017.03.01 GSAOCLink追加 (GC2030 Z4 Crown対応)</para>
	/// 	<para>2018.01.11 Inj2CRG, OvenCRG対応</para>
	/// 	<para>2019/10/27 PressureUnitMax PIDMax廃止によるフィールド移動</para>
	/// 	<para>2019.10.29 GC-2030の廃止</para>
	/// 	<para>2021.07.09 GC-2030Z-500対応</para>
	/// </remarks>
	public class GCGeneral : StructDataBase<GCGeneral>
	{
		static public readonly string DATA_ID = "General";

		public GCPressureUnitMax PressUnitMax { get; private set; }
		public AUXTracesSettings AUXTrace { get; private set; }
		public BoolData EnableAtmComp { get; private set; }
		public LCDBackLightSettings LCDBackLight { get; private set; }
		public SystemStart SystemOn { get; private set; }
		public SystemStop SystemOff { get; private set; }
		public BoolData EnableGasSaverAOCLink { get; private set; }

		/// <summary>public constructor</summary>
		public GCGeneral(bool isReadOnly)
			:base(DATA_ID, ConfigResource.General, true, isReadOnly)
		{
			// Both steps must run in the constructor because every child property has a private
			// setter, and UpdateBy and CreateNCBMData use the children without null checks.
			this.InitializeInternalData();
			this.Initialize();
		}

		#region InitializeChildren
		#region InitializeInternalData
		private void InitializeInternalData()
		{
			var resGetter = new PropertyNameGetter();

			EnableGasSaverAOCLink = new BoolData(resGetter.GetName(() => EnableGasSaverAOCLink), "Gas saver AOC link", false, true, this.IsReadonly());
		}
		#endregion
		
		#region Initialize
		private void Initialize()
		{
			var resGetter = new PropertyNameGetter();
			
			PressUnitMax = new GCPressureUnitMax(this.IsReadonly());
			AUXTrace = new AUXTracesSettings(this.IsReadonly());
			// Unlike the plain flags, this one passes its own display texts for true and false.
			EnableAtmComp = new BoolData(resGetter.GetName(() => EnableAtmComp),
			                             ConfigResource.EnableAtmComp,
			                             false, true, this.IsReadonly(),
			                             ConfigResource.BoolExecution_DisplayTrue,
			                             ConfigResource.BoolExecution_DisplayFalse);
			LCDBackLight = new LCDBackLightSettings(this.IsReadonly());
			SystemOn = new SystemStart(this.IsReadonly());
			SystemOff = new SystemStop(this.IsReadonly());
		}
		#endregion
		#endregion

		#region override SessionDataBase members
		/// <summary>
		/// Builds the changed copy through the base helper with the same argument this constructor
		/// takes, so the copy is created read-only or writable like the original.
		/// </summary>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			return CreateChangedWithParams(value, this.IsReadonly());
		}
		#endregion

		/// <summary>NCBM3Zデータから必要な情報をアップデート</summary>
		internal void UpdateBy(GCZGeneralConfig gcConfig)
		{
			this.PressUnitMax.UpdateBy(gcConfig);
			this.AUXTrace.UpdateBy(gcConfig);
			this.EnableAtmComp.UpdateByBoolValue(gcConfig.Atmosphere);
			this.LCDBackLight.UpdateBy(gcConfig);
			// GasSaverAOC is numeric; any value above zero turns the link on. For example, 2 gives
			// true, while 0 or a negative value gives false.
			this.EnableGasSaverAOCLink.UpdateByBoolValue(0 < gcConfig.GasSaverAOC);
			this.SystemOn.UpdateBy(gcConfig);
			this.SystemOff.UpdateBy(gcConfig);
		}

		/// <summary>Configを送信するためのNCBM3Zデータを作ります</summary>
		/// <remarks>ラウンドトリップするデータが含まれていないので、ラウンドトリップで戻ってくることはない。単独でNCBMを作る場合は、メインとなるGC1ConfigからラウンドトリップしてUpdateする必要がある。</remarks>
		public GCZGeneralConfig CreateNCBMData()
		{
			// Starts from a new, empty GCZGeneralConfig; only the fields written below are set,
			// and everything else keeps the structure's defaults.
			var ret = new GCZGeneralConfig();
			this.PressUnitMax.UpdateNCBMData(ret);
			this.AUXTrace.UpdateNCBMData(ret);
			ret.Atmosphere = EnableAtmComp.GetBoolValue();
			this.LCDBackLight.UpdateNCBMData(ret);
			// The flag is written back as 1 or 0, so a device value of 2 read by UpdateBy comes
			// back here as 1.
			ret.GasSaverAOC = Convert.ToInt16(this.EnableGasSaverAOCLink.GetBoolValue());
			this.SystemOn.UpdateNCBMData(ret);
			this.SystemOff.UpdateNCBMData(ret);
			return ret;
		}
	}

	#region GCZChromTraceInfo

	/// <summary>
	/// Describes one chromatogram trace; the values given to the constructor are never reassigned
	/// and are copied into each UC info object built below.
	/// </summary>
	public class GCZChromTraceInfo
	{
		private int _signalIndex = -1;
		private GCZChromTraceID _traceID;
		private bool _isDual;
		private string _traceName = String.Empty;
		private string _unit = String.Empty;
		private string _detName = String.Empty;

		public GCZChromTraceInfo(
			int signalIndex, bool isDual, string traceName, string unit, string detName,
			GCZChromTraceID traceID)
		{
			this._signalIndex = signalIndex;
			this._isDual = isDual;
			this._traceName = traceName;
			this._unit = unit;
			this._detName = detName;
			this._traceID = traceID;
		}

		public int GetSignalIndex()
		{
			return this._signalIndex;
		}

		public IUCChromTraceInfo ToUCChromInfo()
		{
			// Each call returns a new object. The unit becomes the Y axis title, the detector name
			// fills both DetectorName and DeviceShortName, and the multiplier is fixed at 1.0.
			return new UCChromTraceInfo
			{
				IsEquidistant = true,
				IsIntegrable = true,
				WantMultiChannnel = true,
				TraceName = this._traceName,
				YAxisTitle = this._unit,
				DetectorName = this._detName,
				YAxisMult = 1.0,
				SignalID = this._traceID.GetSignalID(),
				SignalIndex = this._signalIndex,
				DetectorPositionID = this._traceID.GetDetPositionID(),
				DeviceShortName = this._detName
			};
		}

		/// <summary>
		/// A single trace gets -1. For a dual trace, a trace on Line2 gets 1 and a trace on any
		/// other line gets 0; for example, a dual trace on Line1 maps to 0.
		/// </summary>
		private int GetAssociationNo()
		{
			if (!this._isDual) return -1;
			if (this._traceID.GetLineNo() == ELineNo.Line2)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Combines the stored labels with the run parameters from the caller. The signal
		/// association index comes from GetAssociationNo, and PostRunACQ is always a new default
		/// object.
		/// </summary>
		public IUCChromTraceRunInfo ToUCChromRunInfo(bool acquire, double delayTime, double runtime, double sampleFreq)
		{
			var ret = new UCChromTraceRunInfo();
			int associateNo = GetAssociationNo();
			ret.Acquire = acquire;
			ret.IsEquidistant = true;
			ret.IsIntegrable = true;
			ret.PostRunACQ = new UCTraceRunInfoPostRunACQ();
			ret.RunDelayTime = delayTime;
			ret.SignalAssociation = new UCSignalAssociation(associateNo);
			ret.RunTime = runtime;
			ret.SampleFreq = sampleFreq;
			ret.TraceName = this._traceName;
			ret.YAxisMult = 1.0;
			ret.YAxisTitle = this._unit;
			return ret;
		}

		public IUCMonitorTraceInfo ToUCMonitorInfo()
		{
			return new UCMonitorTraceInfo
			{
				TraceName = this._traceName,
				YAxisTitle = this._unit,
				DetectorName = this._detName,
				YAxisMult = 1.0,
				SignalID = this._traceID.GetSignalID(),
				SignalIndex = this._signalIndex,
				DetectorPositionID = this._traceID.GetDetPositionID(),
				DeviceShortName = this._detName
			};
		}

		public GCZChromTraceID GetTraceID()
		{
			return this._traceID;
		}

		public IUCMonitorTraceDataInfo ToUCMonitorDataInfo(bool containtsStart, int startIndex)
		{
			// ResetData is always false; the caller decides whether this block contains the start
			// and where it begins.
			return new UCMonitorTraceDataInfo()
			{
				ContainsStart = containtsStart,
				ResetData = false,
				StartIndex = startIndex,
				TraceName = this._traceName,
				YAxisMult = 1.0f,
				YAxisTitle = this._unit
			};
		}
	}
	#endregion

	#region Modules

	/// <summary>
	/// Root of the module tree: it owns the line count and one container per module category, and
	/// its validation adds the autosampler line checks before the base checks.
	/// </summary>
	public class GCModules : StructDataBase<GCModules>, IMetaDataDependentValidate, IMetaDataDependent
	{
		static public readonly string DATA_ID = "GCModules";

		public IntData NumberOfLines { get; private set; }
		public GCInjModules GCInjs { get; private set; }
		public GCAutoSamplerModules GCAutoSamplers { get; private set; }
		public GCDetModules GCDets { get; private set; }
		public GCHeaterModules GCHeaters { get; private set; }
		public GCAFTModules GCAFTs { get; private set; }
		public GCAPCModules GCAPCs { get; private set; }
		public IntData GasFlowCalcTypeNo { get; private set; }

		/// <summary>
		/// ID of a unit data item that is handed to the injector container; it is kept so that
		/// CreateChanged can pass it to the copy.
		/// </summary>
		private string _unitDataID = string.Empty;
		
		public GCModules(bool isReadOnly, string unitDataID)
			: base(DATA_ID, ConfigResource.GCConfig, true, isReadOnly)
		{
			this._unitDataID = unitDataID;
			this.Initialize();
		}
		
		#region Initialize
		private void Initialize()
		{
			var resGetter = new PropertyNameGetter();
			
			// NumberOfLines must be created first because its ID is passed to the injector,
			// detector, AFT and autosampler containers below.
			this.NumberOfLines = new IntData(
				resGetter.GetName(() => NumberOfLines), ConfigResource.NumberOfLines,
				1, String.Empty, 1, 2, 1, true, this.IsReadonly());
			
			this.GCInjs = new GCInjModules(this.IsReadonly(), this.NumberOfLines.GetID(), _unitDataID);
			this.GCDets = new GCDetModules(this.IsReadonly(), this.NumberOfLines.GetID());
			this.GCHeaters = new GCHeaterModules(this.IsReadonly());
			this.GCAFTs = new GCAFTModules(this.IsReadonly(), this.NumberOfLines.GetID());
			this.GCAPCs = new GCAPCModules(this.IsReadonly());
			// Created after GCAPCs because it needs the APC container's ID.
			this.GCAutoSamplers = new GCAutoSamplerModules(this.IsReadonly(), this.NumberOfLines.GetID(), this.GCAPCs.GetID());

			// Given the full Int16 range because UpdateByNCBM copies the device's GasFlowCalcType
			// into it without checks.
			this.GasFlowCalcTypeNo = new IntData(
				resGetter.GetName(() => GasFlowCalcTypeNo), "GasFlowCalcTypeNo",
				0, String.Empty, Int16.MinValue, Int16.MaxValue, 1, false/*ユーザーが変更しない*/, 
				true);
		}
		#endregion

		#region override SessionDataBase members
		public override IIDData CreateChanged(IValueAbstruct value)
		{
				return CreateChangedWithParams(value, this.IsReadonly(), this._unitDataID);
		}
		#endregion

		/// <summary>Configinnグ内のDevicesから指定Lineのものを取得</summary>
		private List<IModuleConfig> GetModuleConfigsinCategory(ELineNo lineNo, IIDDataStruct categoryConfig)
		{
			// Line-bound configs are kept when their line matches. For NotInLine, every config
			// that is not line-bound at all is appended as well, so the result is the unassigned
			// line modules plus all non-line modules.
			var cofigs = categoryConfig.OfType<IModuleConfig>().ToList();
			var moduleConfigsInLine = cofigs.OfType<ILineModuleConfig>().ToList();
			var inLines = moduleConfigsInLine.FindAll((one) =>
			                                          {
			                                          	return one.GetLineNo() == lineNo;
			                                          });
			List<IModuleConfig> results = new List<IModuleConfig>();
			inLines.ForEach((one) => { results.Add(one); });

			if (lineNo == ELineNo.NotInLine)
			{
				var other = cofigs.FindAll(
					(one) => { return !(one is ILineModuleConfig); });
				other.ForEach((one) => { results.Add(one); });
			}

			return results;
		}

		/// <summary>Configing内のDevicesから指定Lineのものを取得</summary>
		public List<IModuleConfig> GetDevicesInLine(ELineNo lineNo)
		{
			List<IModuleConfig> devices = new List<IModuleConfig>();
			// Visits every child struct and concatenates the matches from each category, in child
			// order.
			var modules = this.OfType<IIDDataStruct>().ToList();
			foreach(var one in modules)
			{
				var cs = GetModuleConfigsinCategory(lineNo, one);
				devices.AddRange(cs);
			}
			return devices;
		}

		/// <summary>LineInfoをアップデート 現在14LineInfoのみ対応</summary>
		/// <remarks>利用側でLineInfo→各デバイスConfigという順で、アップデートすること</remarks>
		public void UpdateLineInfo(GCZLineInfo lineInfo)
		{
			this.GCInjs.UpdateLineInfo(lineInfo);
			this.GCAutoSamplers.UpdateLineInfo(lineInfo);
			this.GCDets.UpdateLineInfo(lineInfo);
			this.GCAFTs.UpdateLineInfo(lineInfo);
			this.GCHeaters.UpdateLineInfo(lineInfo);
			this.GCAPCs.UpdateLineInfo(lineInfo);
		}

		/// <summary>NCBM3Zデータから必要な情報をアップデート</summary>
		public void UpdateByNCBM(GCZConfig ncbm3Config)
		{
			GCZGeneralConfig gcConfig;
			// gcConfig is filled through the out parameter. NumberOfLines and GasFlowCalcTypeNo
			// are read from it, while each container reads the whole ncbm3Config.
			ncbm3Config.GetGCConfig(out gcConfig);
			// The line count comes from the device: 2 if its line info has Line2, otherwise 1.
			var number = gcConfig.LineInfo.ExistLine(LineNo.Line2) ? 2 : 1;
			this.NumberOfLines.UpdateByIntValue(number);

			this.GCInjs.UpdateBy(ncbm3Config);
			this.GCAutoSamplers.UpdateBy(ncbm3Config);
			this.GCDets.UpdateBy(ncbm3Config);
			this.GCHeaters.UpdateBy(ncbm3Config);
			this.GCAFTs.UpdateBy(ncbm3Config);
			this.GCAPCs.UpdateBy(ncbm3Config);
			this.GasFlowCalcTypeNo.UpdateByIntValue((int)gcConfig.GasFlowCalcType);
		}

		public GCZLineInfo CreateNCBMLineInfo()
		{
			GCZLineInfo lineInfo = new GCZLineInfo();

			// Line1 is always marked as present, whatever NumberOfLines holds.
			lineInfo.Line1Item.LineExist = true;
			lineInfo.Line1Item.AutoSampler =
				this.GCAutoSamplers.CreateNCBMLineInfo(ELineNo.Line1);
			lineInfo.Line1Item.Inj =
				this.GCInjs.CreateNCBMLineInfo(ELineNo.Line1);
			lineInfo.Line1Item.Det =
				this.GCDets.CreateNCBMLineInfo(ELineNo.Line1);
			lineInfo.Line1Item.AFT =
				this.GCAFTs.CreateNCBMLineInfo(ELineNo.Line1);

			// Line2 is filled only when NumberOfLines is 2; with 1, its items keep the defaults of
			// the new GCZLineInfo.
			lineInfo.Line2Item.LineExist =
				(this.NumberOfLines.GetIntValue() == 2);
			if (lineInfo.Line2Item.LineExist)
			{
				lineInfo.Line2Item.AutoSampler =
					this.GCAutoSamplers.CreateNCBMLineInfo(ELineNo.Line2);
				lineInfo.Line2Item.Inj =
					this.GCInjs.CreateNCBMLineInfo(ELineNo.Line2);
				lineInfo.Line2Item.Det =
					this.GCDets.CreateNCBMLineInfo(ELineNo.Line2);
				lineInfo.Line2Item.AFT =
					this.GCAFTs.CreateNCBMLineInfo(ELineNo.Line2);
			}

			// Heaters and APC flows are not per line, so each is built once for the whole
			// instrument.
			lineInfo.AddHeater = this.GCHeaters.CreateNCBMLineInfo();

			lineInfo.AddFlow = this.GCAPCs.CreateNCBMLineInfo();

			return lineInfo;
		}
		
		/// <summary>MetaDataを変更された場合呼び出される</summary>
		/// <remarks>ハードウッドされているものの値を更新する</remarks>
		internal void UpdateMetaData()
		{
			this.GCInjs.UpdateMetaData();
			this.GCAutoSamplers.UpdateMetaData();
			this.GCDets.UpdateMetaData();
			this.GCHeaters.UpdateMetaData();
			this.GCAFTs.UpdateMetaData();
			this.GCAPCs.UpdateMetaData();
		}
		
		/// <summary>モジュール情報をアップデートします</summary>
		public List<ExtSysCheckReportUnifiedModuleInfo> CreateModuleInfoList()
		{
			List <ExtSysCheckReportUnifiedModuleInfo> result = new List<ExtSysCheckReportUnifiedModuleInfo>();
			// Only children that implement IModulesConfig are asked. A null info is dropped, so
			// the list can be shorter than the number of categories, or empty.
			foreach(var one in this.OfType<IModulesConfig>())
			{
				var info = one.CreateModuleInfo();
				if (info == null) continue;
				result.Add(info);
			}
			return result;
		}
		
		#region IDependent
		#region internal functions
		/// <summary>
		/// Returns an error result when the AOC line settings conflict, and null otherwise; callers
		/// treat null as a signal to go on with base validation.
		/// </summary>
		private IValidationResult ValidateAOC(IValueAbstruct value)
		{
			DataSearchService srv = new DataSearchService();
			// Reads the proposed line assignment of each autosampler from the candidate value by
			// item ID; the assignments are strings holding ELineNo names.
			var new_AOC20LineNo = srv.Find(value, this.GCAutoSamplers.AOC20i.LineNo.GetID()) as IValueString;
			var new_AOC20sLineNo = srv.Find(value, this.GCAutoSamplers.AOC20is.LineNo.GetID()) as IValueString;
			var new_CtrlMode_AOCM = srv.Find(value, this.GCAutoSamplers.AOC20dM.LineNo.GetID()) as IValueString;
			var new_CtrlMode_AOCS = srv.Find(value, this.GCAutoSamplers.AOC20dS.LineNo.GetID()) as IValueString;
			var new_ExtHSSLineNo = srv.Find(value, this.GCAutoSamplers.ExtHSS.LineNo.GetID()) as IValueString;
			var new_NumberOfLine = srv.Find(value, this.NumberOfLines.GetID()) as IValueInt;

			// If any item is missing from the candidate value, the AOC check gives no verdict and
			// validation falls through to the base check.
			if (new_AOC20LineNo == null || new_AOC20sLineNo == null ||
			    new_CtrlMode_AOCM == null || new_CtrlMode_AOCS == null || new_ExtHSSLineNo == null ||
			    new_NumberOfLine == null)
				//通常通らない
				return null;

			var noLineStr = ELineNo.NotInLine.ToString();

			// Each AOC20d mode counts as active when it is assigned to any line other than
			// NotInLine.
			var is2DControlModeThread = new_CtrlMode_AOCM.GetValue() != noLineStr;
			var is2DControlModeSystem = new_CtrlMode_AOCS.GetValue() != noLineStr;
			var op = new GC2030OptionalSettings();

			// With a single line, either AOC20d mode being active is an error.
			if (new_NumberOfLine.GetValue() == 1)
			{
				if (is2DControlModeThread || is2DControlModeSystem)
				{
					return new ValidationResult(false, ConfigMessages.Error_InvalidAocSettings);
				}
			}

			var isAOC202Valid = new_AOC20LineNo.GetValue() != noLineStr;
			var isAOC20sValid = new_AOC20sLineNo.GetValue() != noLineStr;
			var line2Str = ELineNo.Line2.ToString();
			// Line2 is in use when any of the five autosamplers is assigned to it.
			bool isUsingLine2 = new_AOC20LineNo.GetValue() == line2Str ||
				new_AOC20sLineNo.GetValue() == line2Str ||
				new_CtrlMode_AOCM.GetValue() == line2Str ||
				new_CtrlMode_AOCS.GetValue() == line2Str ||
				new_ExtHSSLineNo.GetValue() == line2Str;
			
			// With two lines, AOC20i and AOC20is may not both be assigned; for example, AOC20i on
			// Line1 together with AOC20is on Line2 fails.
			if (new_NumberOfLine.GetValue() == 2)
			{
				if (isAOC202Valid && isAOC20sValid)
				{//同時に設定している場合Error
					return new ValidationResult(false, ConfigMessages.Error_InvalidAocSettings);
				}
			}

			// Fails when only one of the two AOC20d modes is set, or when the optional settings
			// forbid auto injectors on Line2 and something uses Line2; && binds before ||.
			if (is2DControlModeThread != is2DControlModeSystem ||
			    op.NotConfigAutoInjectorLine2 && isUsingLine2)
			{
				//２次元はスレッド、システム両方設定しないとダメ
				return new ValidationResult(false, ConfigMessages.Error_InvalidAocSettings);
			}
			
			return null;
		}
		#endregion
		
		#region override SessionDataBase members
		public override IValidationResult Validate(IValueAbstruct value)
		{
			// A failed AOC check returns at once; only when it passes does the base validation
			// run.
			var result = this.ValidateAOC(value);
			if (result != null) return result;
			return base.Validate(value);
		}
		#endregion
		#region IDependent members
		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			// Same order as Validate above, but the base check here also sees the related
			// candidate values.
			var result = this.ValidateAOC(value);
			if (result != null) return result;
			return base.ValidateWithRefValues(candidateRelatedValues, value);
		}

		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			// The candidate values are ignored; the enabled state follows IsAvailable alone.
			return this.IsAvailable();
		}

		public List<string> GetRelatedIDs()
		{
			// Related IDs come only from the injector container.
			return this.GCInjs.GetRelatedIDs();
		}
		#endregion
		#endregion
	}
	#endregion

	#region GC2030_Status
	/// <summary>ステータスのトレースID</summary>
	/// <remarks>Status固有の情報がある場合に</remarks>
	public class GCZStatusTraceID
	{
		private TalleDex.GC2Def.InjNo _injNo;
		private ELineNo _lineNo;
		private StatusDataID _statusID;
		private string _signalID = String.Empty;

		/// <summary>
		/// This form leaves the injector and line at their enum default values.
		/// </summary>
		public GCZStatusTraceID(StatusDataID statusID, string signalID)
		{
			this._statusID = statusID;
			this._signalID = signalID;
		}

		public GCZStatusTraceID(
			TalleDex.GC2Def.InjNo injNo,
			ELineNo lineNo,
			StatusDataID statusID,
			string signalID)
		{
			this._injNo = injNo;
			this._lineNo = lineNo;
			this._statusID = statusID;
			this._signalID = signalID;
		}

		/// <summary>有効か</summary>
		public bool IsValid()
		{
			// StatusDataID.None marks an unused trace ID.
			return this._statusID != StatusDataID.None;
		}

		public StatusDataID GetStatusID()
		{
			return this._statusID;
		}

		public TalleDex.GC2Def.InjNo GetInjID()
		{
			return this._injNo;
		}

		public ELineNo GetLineNo()
		{
			return this._lineNo;
		}

		public string GetSignalID()
		{
			return this._signalID;
		}

		/// <summary>ステータスとラインを組み合わせたキーを返す</summary>
		public string ToIDString()
		{
			// Joins line, injector and status with underscores and omits a prefix when it is
			// NotInLine or None; for example, Line2 with no injector and OvenTemperature gives
			// Line2_OvenTemperature.
			StringBuilder id = new StringBuilder();
			if (this._lineNo != ELineNo.NotInLine)
			{
				id.Append(this._lineNo);
				id.Append("_");
			}

			if (this._injNo != TalleDex.GC2Def.InjNo.None)
			{
				id.Append(this._injNo);
				id.Append("_");
			}
			id.Append(this._statusID);
			return id.ToString();
		}

		public bool IsOven()
		{
			return this._statusID == StatusDataID.OvenTemperature;
		}

		public bool IsInjPressure()
		{
			return this._statusID == StatusDataID.InjPressure;
		}
	}
	#endregion

	#region CRG
	/// <summary>CRG</summary>
	public class GCCRG : StructDataBase<GCCRG>
	{
		static public readonly string DATA_ID = "CRG";

		public BoolData EnableOvenCRG { get; private set; }
		public EnableInj2CRGData EnableInj2CRG { get; private set; }
		public GCCRGSystemCheckSettings SystemCheckSettings { get; private set; }

		/// <summary>
		/// ID of the item that holds the INJ2 device name; it is passed to the Inj2 flag for its
		/// display name and to the system check settings.
		/// </summary>
		string _inj2NameDataID = string.Empty;
		public GCCRG(bool isReadonly, string inj2NameDataID)
			:base(DATA_ID, ConfigResource.CRG, true, isReadonly)
		{
			this._inj2NameDataID = inj2NameDataID;
			this.Initialize();
		}

		#region override SessionDataBase members
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			return CreateChangedWithParams(value, this.IsReadonly(), this._inj2NameDataID);
		}
		#endregion
		
		public void Initialize()
		{
			// Child IDs are built from this group's ID. Both flags must exist before
			// SystemCheckSettings because it takes their IDs.
			var id = new EntryIDCreator(this.GetID());
			var resProvider = new GCZEnumResourceProvider();
			this.EnableOvenCRG = new BoolData(id.Create(() => EnableOvenCRG),
			                                  ConfigResource.EnableOvenCRG,
			                                  false, true,
			                                  this.IsReadonly(), ConfigResource.Exist, ConfigResource.Not_Exist);

			this.EnableInj2CRG = new EnableInj2CRGData(
			id.Create(() => EnableInj2CRG),
			this.IsReadonly(), this._inj2NameDataID);

			this.SystemCheckSettings = new GCCRGSystemCheckSettings(
				this.IsReadonly(), this.EnableOvenCRG.GetID(),
				this._inj2NameDataID, this.EnableInj2CRG.GetID());
		}

		/// <summary>NCBM3Zデータから必要な情報をアップデート</summary>
		internal void UpdateBy(GCZGeneralConfig gcConfig)
		{
			// CRG is a set of flags, and each bit is tested on its own; for example, a value
			// holding both ColumnOven and INJ2 turns on both flags.
			var enableOven = (gcConfig.CRG & CRGInst.ColumnOven) == CRGInst.ColumnOven;
			this.EnableOvenCRG.UpdateByBoolValue(enableOven);
			var enableInj2 = (gcConfig.CRG & CRGInst.INJ2) == CRGInst.INJ2;
			this.EnableInj2CRG.UpdateByBoolValue(enableInj2);
			// The coolant times are converted to int before they are stored as thresholds.
			this.SystemCheckSettings.Inj2CRGThreshold.UpdateByIntValue(Convert.ToInt32(gcConfig.CRGCoolantTime_INJ2));
			this.SystemCheckSettings.OvenCRGThreshold.UpdateByIntValue(Convert.ToInt32(gcConfig.CRGCoolantTime_Oven));
		}

		/// <summary>GC2000のConfigを更新する</summary>
		/// <remarks>NCBM3Zのデータのうち、触った部分を更新し、そうでない部分はラウンドトリップされる</remarks>
		public void MergeNCBMDataTo(ref GCZGeneralConfig gcConfig)
		{
			// CRG is rebuilt from zero rather than combined with the existing bits, so only INJ2
			// and ColumnOven can be set after this call.
			CRGInst inst = 0;
			if (this.EnableInj2CRG.GetBoolValue())
			{
				inst = inst | CRGInst.INJ2;
			}
			if (this.EnableOvenCRG.GetBoolValue())
			{
				inst = inst | CRGInst.ColumnOven;
			}
			//設定状態構成
			gcConfig.CRG = inst;

			gcConfig.CRGCoolantTime_INJ2 = this.SystemCheckSettings.Inj2CRGThreshold.GetIntValue();
			gcConfig.CRGCoolantTime_Oven = this.SystemCheckSettings.OvenCRGThreshold.GetIntValue();
		}
	}
	#endregion
}
