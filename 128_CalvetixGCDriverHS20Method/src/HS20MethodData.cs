/*
 * Models a sampler method as a set of typed, ranged setting items. Each item's range, default and
 * availability come from an owned HS20ConfigData. The class converts these items to and from the
 * HS20BatchPreprocess record that goes into a batch table. Initialize builds every item from the
 * current config, so Update rebuilds all items whenever the incoming value carries config.
 * CreateChanged builds a fresh config for the changed instance. Temperatures are stored in the
 * record as thousandths and times as milliseconds converted from minutes, and
 * UpdateByBatchPreProcess divides by the same factors. APC pressure settings and percent-mode
 * threshold values are derived from the items together with the config's port and threshold
 * settings.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Data;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.HS20Method
{
	/// <summary>
	/// Serves its settings two ways: to the resource layer through GetIdentifiers and GetResources,
	/// and to batch building through the Create methods.
	/// </summary>
	public class HS20MethodData : MethodDataBase<HS20MethodData>, IKeyValueResourceProvider, IMethodDataXMLResolver, IMethodData
	{
		/// <summary>
		/// DATA_ID is the base item ID. The other IDs name individual items, and BATCHDATA_ID and
		/// LOOP_TRAP_MODE_ID are also handed to HS20BatchConfig.
		/// </summary>
		public static readonly string DATA_ID = "HS20Method";
		public static readonly string TRAP_COOLING_TEMP_ID = "TrapCoolingTemperature";
		public static readonly string VALVE_TEMP_ID = "ValveTemp";
		public static readonly string INJECT_TIME_ID = "InjectTime";
		public static readonly string LOOP_TRAP_MODE_ID = "LoopTrapMode";
		public static readonly string MHI_TIMES_ID = "MHITimes";
		public static readonly string BATCHDATA_ID = "BatchData";

		#region IKeyValueResourceProvider

		/// <summary>
		/// These are the only two identifiers GetResources answers; any other identifier yields
		/// null.
		/// </summary>
		private readonly string IDENTIFER_METHOD = "method";
		private readonly string IDENTIFER_PRI_INJ = "pri_injector";

		#endregion

		#region Properties

		/// <summary>
		/// The config instance is only ever assigned in the constructors. Update changes it in
		/// place and then rebuilds every item from it.
		/// </summary>
		public HS20ConfigData ConfigData { get; private set; }
		public EnumData LoopTrapMode { get; private set; }
		public DoubleData OvenTemp { get; private set; }
		public DoubleData ValveTemp { get; private set; }
		public DoubleData TransferLineTemp { get; private set; }
		public TrapCoolingTemp TrapCoolingTemperature { get; private set; }
		public TrapDoubleData TrapHeatingTemperature { get; private set; }
		public TrapDoubleData TrapEquilibriumTemperature { get; private set; }
		public EnumData AgitationLevel { get; private set; }
		public IntData MHITimes { get; private set; }
		public PressureData VentGasPressure { get; private set; }
		public PressureData PurgeGasPressure { get; private set; }
		public TrapPressureData DryPurgeGasPressure { get; private set; }
		public DoubleData ThermostaticTime { get; private set; }
		public DoubleData PressurizationTime { get; private set; }
		public DoubleData PressurizeEquilibriumTime { get; private set; }
		public DoubleData VentTime { get; private set; }
		public DoubleData VentEquilibriumTime { get; private set; }
		public TrapDoubleData DryPurgeTime { get; private set; }
		public DoubleData InjectTime { get; private set; }
		public NeedleFlushTimeData NeedleFlushTime { get; private set; }
		public DoubleData GCCycleTime { get; private set; }
		public HS20BatchConfig BatchData { get; private set; }


		#endregion

		/// <summary>
		/// A default config is built with the given association flag. Initialize must come after it
		/// because every item reads its range from ConfigData.
		/// </summary>
		public HS20MethodData(bool gcAssociaction)
			: base(HS20MethodData.DATA_ID, MethodResource.HS20Method, true, false, HS20ConfigData.CONFIG_DATA_ID)
		{
			ConfigData = new HS20ConfigData(true, true, true, gcAssociaction);
			Initialize();
		}

		public HS20MethodData(HS20ConfigData configData)
			: base(HS20MethodData.DATA_ID, MethodResource.HS20Method, true, false, HS20ConfigData.CONFIG_DATA_ID)
		{
			// The caller's instance is not stored. A new config with the same association flag is
			// built, and the given config's value is applied to it through CreateChanged.
			ConfigData = new HS20ConfigData(true, true, true, configData.IsGCAssociation).CreateChanged(configData.GetValue()) as HS20ConfigData;
			Initialize();
		}

		public List<string> GetIdentifiers()
		{
			return new List<string>() { IDENTIFER_METHOD, IDENTIFER_PRI_INJ };
		}

		/// <summary>
		/// For "method" the resources wrap this object. For "pri_injector" they wrap a new
		/// HS20InjData whose LoopVolume is seeded from the config's SampleLoop value.
		/// </summary>
		public Calvetix.UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifer)
		{
			if (IDENTIFER_METHOD == identifer)
			{
				return new UCResources(new DefaultValueConverter(), this);
			}
			else if (IDENTIFER_PRI_INJ == identifer)
			{
				double druitvolume = ConfigData.SampleLoop.GetDoubleValue();
				var preinj = new HS20InjData();
				preinj.LoopVolume.UpdateByDoubleValue(druitvolume);
				return new UCResources(new DefaultValueConverter(), preinj);
			}
			return null;
		}

		/// <summary>
		/// Replaces every item with a new one holding its default value, so values set earlier are
		/// dropped. Update calls base.Update after this so the incoming value is applied to the
		/// rebuilt items.
		/// </summary>
		private void Initialize()
		{
			// The settings object is only read for AllowInjectTimeZero further down.
			var settings = new HS20OptionalSettings();
			var enumProvider = new MethodEnumResourceProvider(MethodResource.ResourceManager);
			var unites = new UnitStrings();

			// Trap-related fields and loop/trap mode are only available on the trap model.
			bool isHS20 = ConfigData.ModelType.GetEnumValue<HS20InstType>() == HS20InstType.Trap;

			// Loop/trap mode is available only when the config's model type is Trap.
			this.LoopTrapMode = new EnumData(HS20MethodData.LOOP_TRAP_MODE_ID, MethodResource.LoopTrapMode, typeof(HS20BatchPreprocess.ProcessMode),
				enumProvider, isHS20, false);

			// Oven, valve, transfer line, trap cooling and trap equilibrium temperatures take
			// their default, min, max and increment from the config. A config change therefore
			// moves their limits.
			HS20ConfigRangeInfo temprange = ConfigData.GetOvenTempRange();
			this.OvenTemp = new DoubleData("OvenTemp", MethodResource.OvenTemp, temprange.DefaultValue, unites.Get(UnitStrings.Eid.Unit_Celsius), temprange.Min, temprange.Max, temprange.Increment, true, false);

			HS20ConfigRangeInfo valvetemprange = ConfigData.GetValveTempRange();
			this.ValveTemp = new DoubleData(VALVE_TEMP_ID, MethodResource.ValveTemp, valvetemprange.DefaultValue, unites.Get(UnitStrings.Eid.Unit_Celsius), valvetemprange.Min, valvetemprange.Max, valvetemprange.Increment, true, false);

			HS20ConfigRangeInfo transertemprange = ConfigData.GetTransferLineTempRange();
			this.TransferLineTemp = new DoubleData("TransferLineTemp", MethodResource.TransferLineTemp, transertemprange.DefaultValue, unites.Get(UnitStrings.Eid.Unit_Celsius), transertemprange.Min, transertemprange.Max, transertemprange.Increment, true, false);

			HS20ConfigRangeInfo traptemprange = ConfigData.GetTrapTempRange();
			this.TrapCoolingTemperature = new TrapCoolingTemp(traptemprange.DefaultValue, unites.Get(UnitStrings.Eid.Unit_Celsius), traptemprange.Min, traptemprange.Max, traptemprange.Increment, isHS20);
			// Unlike the other trap temperatures, trap heating has a fixed range of 0 to 350 in
			// steps of 0.1, with a default of 25, independent of the config.
			this.TrapHeatingTemperature = new TrapDoubleData("TrapHeatingTemperature", MethodResource.TrapHeatingTemp, 25, unites.Get(UnitStrings.Eid.Unit_Celsius), 0.0, 350.0, 0.1, isHS20, false);
			this.TrapEquilibriumTemperature = new TrapDoubleData("TrapEquilibriumTemperature", MethodResource.TrapEquilibriumTemperature, traptemprange.DefaultValue, unites.Get(UnitStrings.Eid.Unit_Celsius), traptemprange.Min, traptemprange.Max, traptemprange.Increment, isHS20, false);


			this.AgitationLevel = new EnumData("AgitationLevel", MethodResource.AgitationLevel, typeof(HS20BatchPreprocess.AgitateMode), enumProvider, true, false);
			// MHITimes is a unitless count from 1 to 10 with a default of 1.
			this.MHITimes = new IntData(MHI_TIMES_ID, MethodResource.MHITimes, 1, string.Empty, 1, 10, 1, true, false);

			// A pressure item is available only when its APC port is set to something other than
			// None. All pressure items span 0 to 970 kPa in steps of 0.1.
			HS20APCPort ventpurt = ConfigData.VentAPC.GetEnumValue<HS20APCPort>();
			bool venapon = ventpurt != HS20APCPort.None;
			this.VentGasPressure = new PressureData("VentGasPressure", MethodResource.VentGasPressure, 0, unites.Get(UnitStrings.Eid.Unit_KPa), 0, 970, 0.1, venapon, false);
			HS20APCPort purgeGaspurt = ConfigData.PurgeAPC.GetEnumValue<HS20APCPort>();
			bool purgeapon = purgeGaspurt != HS20APCPort.None;
			this.PurgeGasPressure = new PressureData("PurgeGasPressure", MethodResource.PurgeGasPressure, 0, unites.Get(UnitStrings.Eid.Unit_KPa), 0, 970, 0.1, purgeapon, false);

			HS20APCPort drypurgepurt = ConfigData.DryPurgeAPC.GetEnumValue<HS20APCPort>();
			// Dry purge pressure needs both the trap model and an assigned port.
			bool drypurgeapon = isHS20 && drypurgepurt != HS20APCPort.None;
			this.DryPurgeGasPressure = new TrapPressureData("DryPurgeGasPressure", MethodResource.DryPurgeGasPressure, 0, unites.Get(UnitStrings.Eid.Unit_KPa), 0, 970, 0.1, drypurgeapon, false);

			// The remaining times are in minutes. Thermostatic and GC cycle times go up to 999.99,
			// dry purge up to 99.99, and the pressurize and vent steps up to 9.99.
			this.ThermostaticTime = new DoubleData("ThermostaticTime", MethodResource.ThermostaticTime, 5.0, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 999.99, 0.01, true, false);
			this.PressurizationTime = new DoubleData("PressurizationTime", MethodResource.PressurizationTime, 0.5, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 9.99, 0.01, true, false);
			this.PressurizeEquilibriumTime = new DoubleData("PressurizeEquilibriumTime", MethodResource.PressurizeEquilibriumTime, 0.1, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 9.99, 0.01, true, false);
			this.VentTime = new DoubleData("VentTime", MethodResource.VentTime, 0.5, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 9.99, 0.01, true, false);
			this.VentEquilibriumTime = new DoubleData("VentEquilibriumTime", MethodResource.VentEquilibriumTime, 0.1, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 9.99, 0.01, true, false);
			this.DryPurgeTime = new TrapDoubleData("DryPurgeTime", MethodResource.DryPurgeTime, 0.5, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 99.99, 0.01, isHS20, false);

			// With AllowInjectTimeZero off, the smallest inject time is one increment, 0.01 min.
			double mintime = settings.AllowInjectTimeZero ? 0 : 0.01;
			this.InjectTime = new DoubleData(INJECT_TIME_ID, MethodResource.InjectTime, 0.5, unites.Get(UnitStrings.Eid.Unit_min), mintime, 999.99, 0.01, true, false);
			this.NeedleFlushTime = new NeedleFlushTimeData(unites.Get(UnitStrings.Eid.Unit_min));

			this.GCCycleTime = new DoubleData("GCCycleTime", MethodResource.GCCycleTime, 5.0, unites.Get(UnitStrings.Eid.Unit_min), 0.0, 999.99, 0.01, true, false);

			// Reserve-inject is the inverse of EnableOverlapInjection: overlap off gives true.
			bool isReserveInject = !ConfigData.EnableOverlapInjection.GetBoolValue();
			this.BatchData = new HS20BatchConfig(BATCHDATA_ID, ConfigData, LOOP_TRAP_MODE_ID, isReserveInject, false);
		}

		/// <summary>
		/// Takes the config part of the value, or the current config value when the value has none.
		/// That value is applied to a newly built config, which is passed to the base along with
		/// the value.
		/// </summary>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			IValueAbstruct idvalue = GetConfigValue(value) ?? ConfigData.GetValue();
			HS20ConfigData cloneData = new HS20ConfigData(true, true, true, this.ConfigData.IsGCAssociation);
			cloneData.Update(idvalue);
			return base.CreateChangedWithParams(value, cloneData);
		}

		/// <summary>
		/// Without a config part, items keep their current ranges and only base.Update runs. With
		/// one, the config is updated first so the items are rebuilt before the values are applied.
		/// </summary>
		public override EUpdateResult Update(IValueAbstruct value)
		{
			IValueAbstruct idvalue = GetConfigValue(value);
			if (idvalue != null)
			{
				this.ConfigData.Update(idvalue);
				Initialize();
			}
			return base.Update(value);
		}

		/// <summary>
		/// Returns the value itself when its ID is the config's ID. Otherwise it returns the first
		/// child of a struct value with that ID. It returns null for a non-struct value or when no
		/// child matches.
		/// </summary>
		private IValueAbstruct GetConfigValue(IValueAbstruct value)
		{
			if (value.GetID() == this.ConfigData.GetID()) { return value; }
			IValueStruct valuestruct = value as IValueStruct;

			return valuestruct == null ? null
				: valuestruct.FirstOrDefault(one => one.GetID() == this.ConfigData.GetID());
		}

		#region Create HS20Method

		/// <summary>
		/// Builds the batch record from the current items. Temperatures are multiplied by 1000 into
		/// ints, so 150.5 °C becomes 150500. Times in minutes are multiplied by 60000 into uints,
		/// so 0.5 min becomes 30000. Convert rounds to nearest, half to even. The vial number and
		/// gas pressures are not set here.
		/// </summary>
		public HS20BatchPreprocess CreateBatchPreProcess()
		{
			var batchPrePro = new HS20BatchPreprocess();
			// Milliseconds per minute.
			double TO_MIL = 60 * 1000;
			batchPrePro.Mode = this.LoopTrapMode.GetEnumValue<HS20BatchPreprocess.ProcessMode>();
			batchPrePro.OvenTemp = Convert.ToInt32(this.OvenTemp.GetDoubleValue() * 1000);
			batchPrePro.ValveTemp = Convert.ToInt32(this.ValveTemp.GetDoubleValue() * 1000);
			batchPrePro.TransferTemp = Convert.ToInt32(this.TransferLineTemp.GetDoubleValue() * 1000);
			batchPrePro.TrapCoolTemp = Convert.ToInt32(this.TrapCoolingTemperature.GetDoubleValue() * 1000);
			batchPrePro.TrapWaitTemp = Convert.ToInt32(this.TrapEquilibriumTemperature.GetDoubleValue() * 1000);
			batchPrePro.TrapHeatTemp = Convert.ToInt32(this.TrapHeatingTemperature.GetDoubleValue() * 1000);

			batchPrePro.AgitateLevel = this.AgitationLevel.GetEnumValue<HS20BatchPreprocess.AgitateMode>();
			// The item's range of 1 to 10 keeps this conversion within UInt16.
			batchPrePro.MHICount = Convert.ToUInt16(this.MHITimes.GetIntValue());

			batchPrePro.OvenEquilTime = Convert.ToUInt32(this.ThermostaticTime.GetDoubleValue() * TO_MIL);
			batchPrePro.PressTime = Convert.ToUInt32(this.PressurizationTime.GetDoubleValue() * TO_MIL);
			batchPrePro.PressEquilTime = Convert.ToUInt32(this.PressurizeEquilibriumTime.GetDoubleValue() * TO_MIL);
			batchPrePro.NeedleFlushTime = Convert.ToUInt32(this.NeedleFlushTime.GetDoubleValue() * TO_MIL);
			batchPrePro.VentTime = Convert.ToUInt32(this.VentTime.GetDoubleValue() * TO_MIL);
			batchPrePro.VentEquilTime = Convert.ToUInt32(this.VentEquilibriumTime.GetDoubleValue() * TO_MIL);
			batchPrePro.InjectTime = Convert.ToUInt32(this.InjectTime.GetDoubleValue() * TO_MIL);
			batchPrePro.DryPurgeTime = Convert.ToUInt32(this.DryPurgeTime.GetDoubleValue() * TO_MIL);
			batchPrePro.CycleTime = Convert.ToUInt32(this.GCCycleTime.GetDoubleValue() * TO_MIL);

			return batchPrePro;
		}

		/// <summary>
		/// Convert.ToUInt16 throws OverflowException for vial numbers below 0 or above 65535.
		/// </summary>
		public HS20BatchPreprocess CreateBatchPreProcess(int vialNo)
		{
			var batchPrePro = CreateBatchPreProcess();
			batchPrePro.VialNumber = Convert.ToUInt16(vialNo);

			return batchPrePro;
		}

		/// <summary>
		/// Reverses CreateBatchPreProcess, so 30000 ms becomes 0.5 min and 150500 becomes 150.5 °C.
		/// A null record is replaced by a default-constructed one, so items take that record's
		/// field values.
		/// </summary>
		public void UpdateByBatchPreProcess(HS20BatchPreprocess batchPreProcess)
		{
			var processmode = batchPreProcess ?? new HS20BatchPreprocess();
			const double TO_MIL = 60 * 1000;

			this.LoopTrapMode.Update<HS20BatchPreprocess.ProcessMode>(processmode.Mode);
			this.OvenTemp.UpdateByDoubleValue(Convert.ToDouble(processmode.OvenTemp) / 1000);
			this.ValveTemp.UpdateByDoubleValue(Convert.ToDouble(processmode.ValveTemp) / 1000);
			this.TransferLineTemp.UpdateByDoubleValue(Convert.ToDouble(processmode.TransferTemp) / 1000);
			this.TrapCoolingTemperature.UpdateByDoubleValue(Convert.ToDouble(processmode.TrapCoolTemp) / 1000);
			this.TrapEquilibriumTemperature.UpdateByDoubleValue(Convert.ToDouble(processmode.TrapWaitTemp) / 1000);
			this.TrapHeatingTemperature.UpdateByDoubleValue(Convert.ToDouble(processmode.TrapHeatTemp) / 1000);
			
			this.AgitationLevel.Update<HS20BatchPreprocess.AgitateMode>(processmode.AgitateLevel);
			this.MHITimes.UpdateByIntValue(Convert.ToInt32(processmode.MHICount));

			this.ThermostaticTime.UpdateByDoubleValue(Convert.ToDouble(processmode.OvenEquilTime) / TO_MIL);
			this.PressurizationTime.UpdateByDoubleValue(Convert.ToDouble(processmode.PressTime) / TO_MIL);
			this.PressurizeEquilibriumTime.UpdateByDoubleValue(Convert.ToDouble(processmode.PressEquilTime) / TO_MIL);
			this.NeedleFlushTime.UpdateByDoubleValue(Convert.ToDouble(processmode.NeedleFlushTime) / TO_MIL);
			this.VentTime.UpdateByDoubleValue(Convert.ToDouble(processmode.VentTime) / TO_MIL);
			this.VentEquilibriumTime.UpdateByDoubleValue(Convert.ToDouble(processmode.VentEquilTime) / TO_MIL);
			this.InjectTime.UpdateByDoubleValue(Convert.ToDouble(processmode.InjectTime) / TO_MIL);
			this.DryPurgeTime.UpdateByDoubleValue(Convert.ToDouble(processmode.DryPurgeTime) / TO_MIL);
			this.GCCycleTime.UpdateByDoubleValue(Convert.ToDouble(processmode.CycleTime) / TO_MIL);
		}
		/// <summary>
		/// Adds one entry each for the vent pressure and the dry purge pressure when the item is
		/// available. Each entry pairs the external number that HS20APCNoConverter gives for the
		/// configured port with the pressure converted to float.
		/// </summary>
		public ExtensionAPCPressureCollection CreateAPCPressureSettings()
		{
			var apcSettings = new ExtensionAPCPressureCollection();
			var apcnoconv = new HS20APCNoConverter();
			var floatconv = new DoubleFloatConverter();

			if (this.VentGasPressure.IsAvailable())
			{
				HS20APCPort ventpurt = ConfigData.VentAPC.GetEnumValue<HS20APCPort>();
				var vent = apcnoconv.GetExternal(ventpurt);
				var pressure = floatconv.ToFloat(this.VentGasPressure.GetDoubleValue());
				apcSettings.Add(new ExtensionAPCPressure(vent, pressure));
			}
			if (this.DryPurgeGasPressure.IsAvailable())
			{
				HS20APCPort drypurgepurt = ConfigData.DryPurgeAPC.GetEnumValue<HS20APCPort>();
				var drypurge = apcnoconv.GetExternal(drypurgepurt);
				var pressure = floatconv.ToFloat(this.DryPurgeGasPressure.GetDoubleValue());
				apcSettings.Add(new ExtensionAPCPressure(drypurge, pressure));
			}
			return apcSettings;
		}

		/// <summary>
		/// Produces a table from BatchData's empty table plus one preprocess row for the given
		/// vial.
		/// </summary>
		public HS20BatchTable CreateBatchTable(int vialNo)
		{
			var batchTable = this.BatchData.CreateEmptyBatchTable();
			var batchPrePro = CreateBatchPreProcess(vialNo);
			batchTable.AddPreProcess(batchPrePro);
			return batchTable;
		}

		/// <summary>
		/// These three creators only delegate to the config.
		/// </summary>
		public IUCInjectorInfo CreateInjInfo()
		{
			return ConfigData.CreateInjInfo();
		}

		public IVialInfo CreateVialInfo(string injectorID)
		{
			return ConfigData.CreateVialInfo(injectorID);
		}

		public IVolumeInfo CreateVolumeInfo(string injectorID)
		{
			return ConfigData.CreateVolumeInfo(injectorID);
		}

		#region IEnumerable implementation 

		/// <summary>
		/// Hides the base enumerator with one that returns the same result.
		/// </summary>
		public new IEnumerator GetEnumerator()
		{
			return base.GetEnumerator();
		}

		#endregion

		/// <summary>
		/// For each of the needle and injection syringe thresholds set to Percent mode, derives an
		/// absolute value as vent gas pressure × percent / 100. For example, 200 kPa at 15 % gives
		/// 30. The list holds only the recalculated items and is empty when neither threshold is in
		/// Percent mode.
		/// </summary>
		public List<ConfigThresholdValueData> CreateThresholdDataIfNeed()
		{
			var thresholdDataList = new List<ConfigThresholdValueData>();

			//針圧力監視異常
			if (this.ConfigData.NeedleThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
			{
				// A threshold whose value is not an IValueInt is left out of the list.
				var thresholdValue = this.ConfigData.NeedleThresholdValue.GetValue() as IValueInt;
				if (thresholdValue != null)
				{
					decimal ventValue = Convert.ToDecimal(this.VentGasPressure.GetDoubleValue());
					decimal precentValue = Convert.ToDecimal(this.ConfigData.NeedleThresholdPrecent.GetIntValue());
					// The product is taken in decimal and then rounded to an int, so 100.1 × 30 /
					// 100 gives exactly 30.03, which becomes 30.
					IValueInt updatedValue = thresholdValue.CreateChanged(Convert.ToInt32(ventValue * precentValue / 100));
					var configValueData = this.ConfigData.NeedleThresholdValue.CreateChanged(updatedValue, true, false) as ConfigThresholdValueData;
					if (configValueData != null)
					{
						thresholdDataList.Add(configValueData);
					}
				}
			}

			//注入シリンジ圧異常
			if (this.ConfigData.PressThresholdType.GetEnumValue<EThresholdType>() == EThresholdType.Percent)
			{
				var thresholdValue = this.ConfigData.PressThresholdValue.GetValue() as IValueInt;
				if (thresholdValue != null)
				{
					// This threshold is also derived from the vent gas pressure, not from a
					// separate pressure item.
					decimal ventValue = Convert.ToDecimal(this.VentGasPressure.GetDoubleValue());
					decimal precentValue = Convert.ToDecimal(this.ConfigData.PressThresholdPrecent.GetIntValue());
					IValueInt updatedValue = thresholdValue.CreateChanged(Convert.ToInt32(ventValue * precentValue / 100));
					var configValueData = this.ConfigData.PressThresholdValue.CreateChanged(updatedValue, true, false) as ConfigThresholdValueData;
					if (configValueData != null)
					{
						thresholdDataList.Add(configValueData);
					}
				}
			}

			return thresholdDataList;
		}

		#region traperリモートモード用コンフィグ退避

		/// <summary>
		/// The result carries its own config built from this one, and the method XML is applied to
		/// it. This instance is not changed.
		/// </summary>
		public HS20MethodData CreateMethodChangedConfigReserved(string methodXML)
		{
			var createData = new HS20MethodData(this.ConfigData);
			createData.UpdateMethod(methodXML);

			return createData;
		}

		public string GetSystemID()
		{
			// Joins the associated GC and serial number with an underscore, so "GC1" and "123"
			// give "GC1_123".
			return this.ConfigData.AssociatedGC.GetStringValue() + "_" + this.ConfigData.SerialNo.GetStringValue();
		}

		#endregion

		/// <summary>
		/// Builds a fresh instance, applies the XML's config element and then the whole method XML,
		/// and returns its value. Any exception falls back to CreateChangedByXML on this instance.
		/// That includes malformed XML, and a missing config element, which leaves configData null.
		/// </summary>
		public IValueAbstruct GetXMLResolved(string methodXML)
		{
			try
			{
				XElement xDoc = XElement.Parse(methodXML);
				XElement configData = xDoc.Element(this.ConfigData.GetID());

				HS20MethodData resolvedData = new HS20MethodData(this.ConfigData.IsGCAssociation);
				resolvedData.UpdateConfig(configData.ToString());
				resolvedData.UpdateMethod(methodXML);
				return resolvedData.GetValue();
			}
			catch
			{
				IIDDataStruct alternatedStruct = this.CreateChangedByXML(methodXML);
				return alternatedStruct.GetValue();
			}
		}
		#endregion
	}
}
