/*
 * Holds the headspace sampler's method settings as typed values whose ranges and defaults come
 * from a config object. It turns those values into the integer-scaled batch preprocessing record
 * and the APC pressure settings sent to the instrument. Both constructors set ConfigData first and
 * then call Initialize, which rebuilds every method value from the config ranges. Update and
 * CreateChanged first pull any config value out of the incoming value, so the method values are
 * rebuilt against that config before the base class applies the rest. The class also serves UC
 * resources by identifier, and resolves method XML by loading its config element before the method
 * body.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Linq;

using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;

using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.HS10Method
{
    public class HS10MethodData : MethodDataBase<HS10MethodData>, IKeyValueResourceProvider, IMethodDataXMLResolver, IMethodData
    {
        /// <summary>
        /// Passed to the base constructor as this data's ID; both constructors use it.
        /// </summary>
        public static readonly string DATA_ID = "HS10Method";
		
		#region コンフィグ

        /// <summary>
        /// コンフィグデータを取得します。
        /// </summary>
        public HS10ConfigData ConfigData { get; private set; }

        #endregion

        #region メソッドデータ

        /// <summary>
        /// オーブン温度
        /// </summary>
        public DoubleData OvenTemp { get; private set; }

        /// <summary>
        /// サンプルラインの温度
        /// </summary>
        public DoubleData SampleLineTemp { get; private set; }

		/// <summary>
		/// トランスファーラインの温度
		/// </summary>
		public DoubleData TransferLineTemp { get; private set; }

		/// <summary>
		/// Vial親圧
		/// </summary>
		public PressureData VialGasPressure { get; private set; }

		/// <summary>
		/// 攪拌
		/// </summary>
		public EnumData AgitationLevel { get; private set; }

		/// <summary>
		/// 攪拌時間
		/// </summary>
		public OnOffDoubleData AgitationTime { get; private set; }

		/// <summary>
		/// 攪拌平衡時間
		/// </summary>
		public OnOffDoubleData AgitationEquilibriumTime { get; private set; }

		/// <summary>
		/// 恒温時間
		/// </summary>
		public DoubleData ThermostaticTime { get; private set; }

		/// <summary>
		/// 加圧時間
		/// </summary>
		public DoubleData PressurizationTime { get; private set; }

		/// <summary>
		/// 加圧平衡時間
		/// </summary>
		public DoubleData PressurizeEquilibriumTime { get; private set; }

		/// <summary>
		/// 採取時間
		/// </summary>
		public DoubleData LoadTime { get; private set; }

		/// <summary>
		/// 採取平衡時間
		/// </summary>
		public DoubleData LoadEquilibriumTime { get; private set; }

		/// <summary>
		/// 注入時間
		/// </summary>
		public DoubleData InjectTime { get; private set; }

		/// <summary>
		/// GCサイクルタイム
		/// </summary>
		public DoubleData GCCycleTime { get; private set; }

		/// <summary>
		/// バッチ設定
		/// </summary>
		public HS10BatchConfig BatchData { get; private set; }

		#endregion

		#region 固租定数

		/// <summary>
		/// サンプルライン温度のＩＤ
		/// </summary>
		public static readonly string SAMPLELINE_TEMP_ID = "SampleLineTemp";

		/// <summary>
		/// 注入時間のＩＤ
		/// </summary>
		public static readonly string INJECT_TIME_ID = "InjectTime";

        public static readonly string BATCHDATA_ID = "BatchData";

		#endregion

		#region Constractor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HS10MethodData()
			: base(DATA_ID, MethodResource.HS10Method, true, false, HS10ConfigData.CONFIG_DATA_ID)
		{
			// ConfigData must be set before Initialize runs, because Initialize reads the
			// temperature ranges and several flags from it.
			this.ConfigData = new HS10ConfigData(true, true, true);
            Initialize();
		}

        public HS10MethodData(HS10ConfigData configData)
            : base(DATA_ID, MethodResource.HS10Method, true, false, HS10ConfigData.CONFIG_DATA_ID)
        {
            // Builds a fresh config and applies the given config's value to it, instead of storing
            // the passed instance as ConfigData.
            this.ConfigData = new HS10ConfigData(true, true, true).CreateChanged(configData.GetValue()) as HS10ConfigData;
            Initialize();
        }

        #endregion

		#region IKeyValueResourceProvider メンバ

		/// <summary>
		/// These two identifiers are what GetIdentifiers lists and what GetResources matches
		/// against.
		/// </summary>
		private readonly string IDENTIFER_METHOD  = "method";
		private readonly string IDENTIFER_PRI_INJ = "pri_injector";

		/// <summary>
		/// 変換情報を含んだ情報を返します。
		/// </summary>
		/// <returns></returns>
		public List<string> GetIdentifiers()
		{
            // Returns a new list on each call, so callers may change it without touching this
            // object.
            return new List<string>() { IDENTIFER_METHOD, IDENTIFER_PRI_INJ};
		}

		/// <summary>
		/// 指定した識別子に対応したＵＣリソースを返却します
		/// </summary>
		/// <param name="identifer">識別子</param>
		/// <returns>変換後のＵＣリソース</returns>
        public IUCResources GetResources(string identifer)
        {
            // An exact, case-sensitive match; "method" serves this object itself through the
            // default converter.
            if (IDENTIFER_METHOD == identifer)
            {
                return new UCResources(new DefaultValueConverter(), this);
            }

            // "pri_injector" serves a separate injection data object rather than this one.
            if (IDENTIFER_PRI_INJ == identifer)
            {
                double sampleLoop = this.ConfigData.SampleLoop.GetDoubleValue();

                // Only the loop volume is set here, from the config's sample loop; every other
                // field keeps the value HS10InjData starts with.
                HS10InjData injData = new HS10InjData();
                injData.LoopVolume.UpdateByDoubleValue(sampleLoop);

                return new UCResources(new DefaultValueConverter(), injData);
            }

            // Any other identifier, including null, yields null; the == comparisons above are
            // false for null, so nothing throws.
            return null;
        }

		#endregion

		#region メソッドデータ設定

		/// <summary>
		/// メソッドデータを初期化します。
		/// </summary>
		private void Initialize()
		{
            // Read only for AllowInjectTimeZero, which sets the lower limit of InjectTime.
            HS10OptionalSettings optionalSettings = new HS10OptionalSettings();

			// コレクション取得
			MethodEnumResourceProvider enumResourceProvider = new MethodEnumResourceProvider(MethodResource.ResourceManager);

            // 単位取得
            UnitStrings units = new UnitStrings();

			// オーブン温度
            HS10ConfigRangeInfo ovenRange = this.ConfigData.GetOvenTempRange();
			// Every value below is a new object, so each call to Initialize resets all method
			// values to their defaults. Update relies on this: it calls Initialize after a config
			// change and only then applies the incoming values.
			this.OvenTemp = new DoubleData(
				"OvenTemp", 
				MethodResource.OvenTemp,
                ovenRange.DefaultValue,				// 初期値
                units.Get(UnitStrings.Eid.Unit_Celsius),						// 単位
				ovenRange.Min,								// setting 0の最小値
				ovenRange.Max,								// setting 0の最大値
                ovenRange.Increment,						// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// サンプルラインの温度
            HS10ConfigRangeInfo sampleLineRange = this.ConfigData.GetSampleLineTempRange();
			// Uses the public SAMPLELINE_TEMP_ID constant rather than a literal, so other code can
			// refer to this value by ID.
			this.SampleLineTemp = new DoubleData(
                SAMPLELINE_TEMP_ID,
				MethodResource.SampleLineTemp,
                sampleLineRange.DefaultValue,				// 初期値
                units.Get(UnitStrings.Eid.Unit_Celsius),						// 単位
				sampleLineRange.Min,								// setting 0の最小値
                sampleLineRange.Max,								// setting 0の最大値
                sampleLineRange.Increment,						// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// トランスファーラインの温度
            HS10ConfigRangeInfo transferLineRange = this.ConfigData.GetTransferLineTempRange();
			this.TransferLineTemp = new DoubleData(
				"TransferLineTemp",
				MethodResource.TransferLineTemp,
                transferLineRange.DefaultValue,				// 初期値
                units.Get(UnitStrings.Eid.Unit_Celsius),						// 単位
                transferLineRange.Min,								// setting 0の最小値
                transferLineRange.Max,								// setting 0の最大値
                transferLineRange.Increment,						// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// Vial親圧
			bool isVialGasPressurizable =
				!(this.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>() == HS10APCPort.None);

			// Vial pressure is active only when a vial pressurizing APC port is set. It
			// takes 0 to 600 in steps of 0.1.
			this.VialGasPressure = new PressureData(
				"VialGasPressure",
				MethodResource.VialGasPressure,
				0.0,										// 初期値
                units.Get(UnitStrings.Eid.Unit_KPa),						// 単位
				0.0,										// setting 0の最小値
                600.0,										// setting 0の最大値
                0.1,										// setting 0の刻み幅
				isVialGasPressurizable,					// Run 0/1
				false);										// setting 2

			// 攪拌
			this.AgitationLevel = new EnumData("AgitationLevel",
				MethodResource.AgitationLevel,
                                                typeof(AgitateModes),
                                                enumResourceProvider, 
												true,					// Run 0/1
												false);							// setting 2

			// Both agitation times are active only when the agitation level is not Off. This
			// matches the mixing Off branch in CreateBatchPreProcess.
			EnumOnOffCondition<AgitateModes> agitationTimeRunCondition =
				new EnumOnOffCondition<AgitateModes>(this.AgitationLevel.GetID(),
					mode =>
					{
						// The predicate gives false only for Off. For example, a level of Off
						// makes both agitation times inactive, and any other level makes them
						// active.
						return mode != AgitateModes.Off;
					});
			// 攪拌時間
			this.AgitationTime = new OnOffDoubleData(
				"AgitationTime",
				MethodResource.AgitationTime,
                                          5.0,				// 初期値
                                          units.Get(UnitStrings.Eid.Unit_min),						// 単位
				0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false,									// setting 2
				agitationTimeRunCondition);

			// 攪拌平衡時間
			this.AgitationEquilibriumTime = new OnOffDoubleData(
				"AgitationEquilibriumTime",
				MethodResource.AgitationEquilibriumTime,
                                          5.0,				// 初期値
                                          units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false,									// setting 2
                agitationTimeRunCondition);

			// 恒温時間
			this.ThermostaticTime = new DoubleData(
				"ThermostaticTime",
				MethodResource.ThermostaticTime,
                                          5.0,				// 初期値
                                          units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// 加圧時間
			this.PressurizationTime = new DoubleData(
				"PressurizationTime",
				MethodResource.PressurizationTime,
                                5.0,				// 初期値
                                units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
                true,					// Run 0/1
				false);										// setting 2

			// 加圧平衡時間
			this.PressurizeEquilibriumTime = new DoubleData(
				"PressurizeEquilibriumTime",
				MethodResource.PressurizeEquilibriumTime,
                                          5.0,				// 初期値
                                          units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// 採取時間
			this.LoadTime = new DoubleData(
				"LoadTime",
				MethodResource.LoadTime,
                           5.0,				// 初期値
                           units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// 採取平衡時間
			this.LoadEquilibriumTime = new DoubleData(
				"LoadEquilibriumTime",
				MethodResource.LoadEquilibriumTime,
                                          5.0,				// 初期値
                                          units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                          0.0,									// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2
			
			// 注入時間
            double minInjectTime = optionalSettings.AllowInjectTimeZero ? 0.0 : 0.01;
            // The lower limit is 0.0 when the optional setting allows a zero inject time.
            // Otherwise it is 0.01, one step of the 0.01 increment, so zero cannot be entered.
            this.InjectTime = new DoubleData(
                INJECT_TIME_ID,
				MethodResource.InjectTime,                                        
                                5.0,				// 初期値
                                units.Get(UnitStrings.Eid.Unit_min),						// 単位
                                minInjectTime,				// setting 0の最小値
                                         999.99,				// setting 0の最大値
                                          0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

			// GCサイクルタイム
			this.GCCycleTime = new DoubleData(
				"GCCycleTime",
				MethodResource.GCCycleTime,
								 5.0,				// 初期値
                                units.Get(UnitStrings.Eid.Unit_min),						// 単位
														0.0,									// setting 0の最小値
										 999.99,				// setting 0の最大値
										  0.01,				// setting 0の刻み幅
				true,					// Run 0/1
				false);										// setting 2

            // The method's own batch settings allow the HS system ready option only when overlap
            // injection is off. When overlap is on, CreateBatchPreProcess reads the config's batch
            // settings instead.
            bool allowHSSystemReadyBatchConfig = !ConfigData.EnableOverlapInjection.GetBoolValue();
            this.BatchData = new HS10BatchConfig(BATCHDATA_ID, false, allowHSSystemReadyBatchConfig, false);
        }
        #endregion

        #region Equals

        /// <summary>
        /// The config embedded in the value is used when one is found; otherwise the current
        /// config's value is used. Either value goes into a new config object, so this object's
        /// ConfigData is left as it was.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
		{
			IValueAbstruct csConfig = (GetConfigValue(value) ?? this.ConfigData.GetValue());

            HS10ConfigData newConfig = new HS10ConfigData(true, true, true);
			newConfig.Update(csConfig);

			// The base class builds the changed instance from the value together with the new
			// config.
			return base.CreateChangedWithParams(value, newConfig);
		}

		/// <summary>
		/// The order matters. Apply the config, then rebuild all values from the new ranges with
		/// Initialize, then let base.Update apply the method values carried in the same value.
		/// Because Initialize resets every value to its default, running it after base.Update would
		/// wipe the values just applied.
		/// </summary>
		public override EUpdateResult Update(IValueAbstruct value)
		{

			IValueAbstruct config = GetConfigValue(value);

			// コンフィグが含まれていたら変更する。
			if (config != null)
			{
				this.ConfigData.Update(config);
				this.Initialize(); // このクラスのコンフィグが変更された
			}

			// This runs whether or not a config was found, so a value holding only method data
			// updates just the method data.
			return base.Update(value);
		}

		/// <summary>
		/// Finds the config part of a value. It returns the value itself when its ID is the
		/// config's ID. For a struct it returns the first child with that ID, so the earliest of
		/// several duplicates wins. Anything else yields null.
		/// </summary>
		private IValueAbstruct GetConfigValue(IValueAbstruct value)
		{
			if (value.GetID() == this.ConfigData.GetID())
			{
				return value;
			}

			IValueStruct valueStruct = value as IValueStruct;

			if (valueStruct != null)
			{
				return
					valueStruct.FirstOrDefault((one) => { return one.GetID() == this.ConfigData.GetID(); });
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Converts the method into the instrument's integer record. Times in minutes are
		/// multiplied by 100 into hundredths, so 5.0 becomes 500 and the 999.99 maximum becomes
		/// 99999. Temperatures are rounded to whole degrees. Convert.ToInt32 rounds halves to even,
		/// so 120.5 becomes 120 and 121.5 becomes 122.
		/// </summary>
		public HS10BatchPreprocess CreateBatchPreProcess()
        {
            HS10BatchPreprocess result = new HS10BatchPreprocess();

            result.CycleTime = Convert.ToInt32(this.GCCycleTime.GetDoubleValue() * 100);
            result.OvenTemp = Convert.ToInt32(this.OvenTemp.GetDoubleValue());
            // The sample line temperature goes into the record's ValveTemp field.
            result.ValveTemp = Convert.ToInt32(this.SampleLineTemp.GetDoubleValue());
            result.TransferTemp = Convert.ToInt32(this.TransferLineTemp.GetDoubleValue());
            // The thermostatic time goes into EquilibTime.
            result.EquilibTime = Convert.ToInt32(this.ThermostaticTime.GetDoubleValue() * 100);

            // 攪拌
            if (AgitationLevel.GetEnumValue<AgitateModes>() == AgitateModes.Off)
            {
                result.ExecMixing = MixingModes.Off;
                // With agitation off, the intensity is fixed at Level3 and does not come from the
                // agitation level.
                result.MixingIntensity = MixingIntensityLevel.Level3;
            }
            else
            {
                result.ExecMixing = MixingModes.On;
                // Relies on AgitateModes values mapping onto MixingIntensityLevel for every mode
                // except Off.
                result.MixingIntensity = this.AgitationLevel.GetEnumValue<MixingIntensityLevel>();
            }

            result.MixingTime = Convert.ToInt32(this.AgitationTime.GetDoubleValue() * 100);
            result.MixingEquilibTime = Convert.ToInt32(this.AgitationEquilibriumTime.GetDoubleValue() * 100);
            // Pressure is stored in tenths in a 16-bit field. The 600.0 maximum becomes 6000,
            // which fits well within Int16.
            result.Pressure = Convert.ToInt16(this.VialGasPressure.GetDoubleValue() * 10);
            result.PressTime = Convert.ToInt32(this.PressurizationTime.GetDoubleValue() * 100);
            result.PressEquilibTime = Convert.ToInt32(this.PressurizeEquilibriumTime.GetDoubleValue() * 100);
            result.SamplingTime = Convert.ToInt32(this.LoadTime.GetDoubleValue() * 100);
            result.SamplingEquilibTime = Convert.ToInt32(this.LoadEquilibriumTime.GetDoubleValue() * 100);
            result.InjectionTime = Convert.ToInt32(this.InjectTime.GetDoubleValue() * 100);

            // The same flag also chose, in Initialize, whether the method's own batch settings
            // allow HS system ready.
            bool enableOverlapInjection = ConfigData.EnableOverlapInjection.GetBoolValue();

            // With overlap injection on, the config's batch settings replace the method's, and
            // only then can the analysis mode select MHE. Otherwise the mode is always Constant and
            // MHE is always off.
            HS10BatchConfig batchData = enableOverlapInjection ? ConfigData.BatchConfig : BatchData;
            // Fills the ready-check, no-vial and GC-ready fields from whichever batch settings
            // were chosen above.
            SetBatchData(batchData, result);

            AnalysisModes analysisMode = enableOverlapInjection ?
                batchData.AnalysisMode.GetEnumValue<AnalysisModes>() : AnalysisModes.Constant;

            result.MHEMode =
                analysisMode == AnalysisModes.MHE ? MHEModes.On : MHEModes.Off;

            // The extend time is read as a whole number and scaled by 100; for example, 3 becomes
            // 300.
            result.ExtendTime = Convert.ToInt32(batchData.GCReadyExtendTime.GetIntValue()*100);

            return result;
        }

        /// <summary>
        /// Maps three batch settings onto the record. Only Abort gives Stop for a missing vial; any
        /// other action gives Skip. GC ready on means wait and stop, and off means no wait and
        /// continue.
        /// </summary>
        private void SetBatchData(HS10BatchConfig batchData, HS10BatchPreprocess target)
        {
            bool isSystemReady = batchData.SystemReady.GetBoolValue();
            target.CheckTempReady = isSystemReady ? ReadyCheckModes.On : ReadyCheckModes.Off;

            VialNotFoundActions action = batchData.NoVialAction.GetEnumValue<VialNotFoundActions>();
            target.ActionNoVial = action == VialNotFoundActions.Abort ? NoVialActions.Stop : NoVialActions.Skip;

            if (batchData.GCReady.GetBoolValue())
            {
                target.WaitGCReady = ReadyCheckModes.On;
                target.ActionWaitGCReadyForCycleTime = GCReadyWaitActions.Stop;
            }
            else
            {
                target.WaitGCReady = ReadyCheckModes.Off;
                target.ActionWaitGCReadyForCycleTime = GCReadyWaitActions.Continue;
            }
        }

        #region IExtensionDataProvider メンバ

        /// <summary>
        /// Returns an empty collection unless vial pressure is available; at most one entry is
        /// added.
        /// </summary>
        public ExtensionAPCPressureCollection CreateAPCPressureSettings()
        {
            ExtensionAPCPressureCollection collection = new ExtensionAPCPressureCollection();

            HS10APCNoConverter converter = new HS10APCNoConverter();

            DoubleFloatConverter producer = new DoubleFloatConverter();

            if (this.VialGasPressure.IsAvailable())
            {
                HS10APCPort hs10Port = this.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>();
                // The sampler's APC port enum is mapped to the external port enum before the entry
                // is built.
                EExtAPCPort extPort = converter.GetExternal(hs10Port);

                 // GC側より大きい値を設定
                 float totalPressure = producer.ToFloat(this.VialGasPressure.GetDoubleValue()) + 100f;

                 ExtensionAPCPressure pressure = new ExtensionAPCPressure(extPort, totalPressure);
                 collection.Add(pressure);
            }

            return collection;
        }

        #endregion

        #region IInjectorLocationIDFactory メンバ   

        /// <summary>
        /// This and the two methods below delegate entirely to ConfigData, so their results depend
        /// only on the config and not on the method values.
        /// </summary>
        public IUCInjectorInfo CreateInjInfo()
        {
            return ConfigData.CreateInjInfo();
        }

        public IVialInfo CreateVialInfo(string injectorID)
        {
            return ConfigData.CreateVialInfo(injectorID);
        }

        #endregion

        #region IJudgeCorrespondVolumeProvider メンバ

        public IVolumeInfo CreateVolumeInfo(string injectorID)
        {
            return ConfigData.CreateVolumeInfo(injectorID);
        }

        #endregion

        #region CompatibleIDData メンバ

        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Builds a new instance that carries a copy of the current config value and then applies
        /// the method XML to it; this object is not changed.
        /// </summary>
        public HS10MethodData CreateMethodChangedConfigReserved(string methodXML)
        {
            HS10MethodData data = new HS10MethodData(this.ConfigData);
            data.UpdateMethod(methodXML);
            return data;
        }

        public string GetSystemID()
        {
            // Joins the associated GC and serial number with an underscore; for example, "GC1" and
            // "123" give "GC1_123".
            return this.ConfigData.AssociatedGC.GetStringValue() +
                "_" +
                this.ConfigData.SerialNo.GetStringValue();
        }

        /// <summary>
        /// Resolves XML that carries its own config. The config is loaded first so that the method
        /// values are checked against that config's ranges.
        /// </summary>
        public IValueAbstruct GetXMLResolved(string methodXML)
        {

            try
            {
                // コンフィグもあわせて対応するデータを受けそうなので。
                XElement rootElement = XElement.Parse(methodXML);
                // The config element is looked up by the config's ID as the element name. If it is
                // absent, configElement is null and the next call throws, which sends control to
                // the catch block.
                XElement configElement = rootElement.Element(this.ConfigData.GetID());

                // A fresh instance is used so that resolving XML never changes this object.
                HS10MethodData methodData = new HS10MethodData();
                methodData.UpdateConfig(configElement.ToString());
                methodData.UpdateMethod(methodXML);
                return methodData.GetValue();
            }
            catch (Exception)
            {
                // On any exception, such as malformed XML or a missing config element, the XML is
                // parsed by the base class instead.
                IIDDataStruct data = base.CreateChangedByXML(methodXML);
                return data.GetValue();
            }
            
        }
    }

}
