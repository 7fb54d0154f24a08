/*
 * Holds the live status of one heater module as four data entries: heater on, measured
 * temperature, setpoint and temperature ready. The constructor derives the block id and display
 * name from the heater id and module config, then builds the entries. Each entry is enabled only
 * when the block and module are available and the heater is in use as an AddHeater. UpdateBy later
 * copies readings from a heater controller into those entries.
 */
using System;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Status
{
	public class HeaterStatus : StructDataBase<HeaterStatus>
	{
		private const string ID_FORMAT = "{0}Status";

		public BoolData IsHeaterOn { get; private set; }
		public DoubleData Temp { get; private set; }
		public DoubleData TempSet { get; private set; }
		public BoolData TempReady { get; private set; }

		private HeaterModuleConfig _heaterConfig;
		private string _heaterID = String.Empty;

		static string GetDisplayName(HeaterModuleConfig heaterConfig)
		{
			if( heaterConfig == null )
				return String.Empty;
			
			return string.Format(StatusResource.APCStatusFormat, heaterConfig.Name.GetStringValue());
		}
		
		/// <summary>
		/// heaterConfig must be non-null for construction to finish, because Initialize reads its
		/// members directly even though GetDisplayName accepts null. Example: heaterID "Heater1"
		/// gives the block id "Heater1Status".
		/// </summary>
		public HeaterStatus(string heaterID, HeaterModuleConfig heaterConfig)
			: base(string.Format(ID_FORMAT, heaterID), GetDisplayName(heaterConfig), (heaterConfig != null && heaterConfig.IsVisible() && heaterConfig.IsUsing()), true)
		{
			_heaterID = heaterID;
			_heaterConfig = heaterConfig;
			Initialize();
		}

		public override IIDData CreateChanged(IValueAbstruct value)
		{
			// Passes the stored heater id and config along with the value, so
			// CreateChangedWithParams gets the same arguments this constructor received.
			return CreateChangedWithParams(value, new object[] { _heaterID, _heaterConfig });
		}
		
		void Initialize()
		{
			// Entry ids are built from this block's id, so entries of different heaters get
			// different ids as long as the heater ids differ.
			var idCreator = new EntryIDCreator(GetID());
			var unitStr = new UnitStrings();
			string tempUnit = unitStr.Get(UnitStrings.Eid.Unit_Celsius);
			
			// An entry is enabled only if the block is available, the module is available, Use is
			// true and Purpose is AddHeater. The same rule is repeated in CreateEntry and
			// CreateReadyEntry.
			bool enableHeater = IsAvailable() && _heaterConfig.IsAvailableModule() 
				&& _heaterConfig.Use.GetBoolValue() && _heaterConfig.Purpose.GetEnumValue() == HeaterUseType.AddHeater;
			string name = string.Format(StatusResource.HeaterIsOn, _heaterConfig.Name.GetStringValue());
			// IsHeaterOn is built inline with enableHeater, while the other three entries go
			// through helpers that recompute the same condition from the config passed in.
			IsHeaterOn = new BoolData(idCreator.Create<BoolData>( () => IsHeaterOn ), name, true, enableHeater, true);
			Temp = CreateEntry(idCreator.Create<DoubleData>( () => Temp ), _heaterConfig,
			                   StatusResource.HeaterTempMonitorFormat, tempUnit);
			TempSet = CreateEntry(idCreator.Create<DoubleData>( () => TempSet), _heaterConfig, 
			                      StatusResource.HeaterTempSetpointFormat, tempUnit);
			TempReady = CreateReadyEntry(idCreator.Create<BoolData>( () => TempReady), _heaterConfig, 
			                             StatusResource.HeaterTempReadyFormat);
		}
		
		DoubleData CreateEntry(string id, HeaterModuleConfig heaterConfig, string format, string unit)
		{
			string portName = heaterConfig.Name.GetStringValue();
			string name = string.Format(format, portName);
			bool availableEntry = IsAvailable() && heaterConfig.IsAvailableModule() 
				&& heaterConfig.Use.GetBoolValue() && heaterConfig.Purpose.GetEnumValue() == HeaterUseType.AddHeater;
			// Besides the enabled flag, the entry is given 25.0, the whole double range and 0.1;
			// UpdateBy later overwrites its value with live readings.
			var entry = new DoubleData(id, name, 25.0, unit, double.MinValue, double.MaxValue, 0.1, availableEntry, true);

			return entry;
		}
		
		BoolData CreateReadyEntry(string id, HeaterModuleConfig heaterConfig, string format)
		{
			string portName = heaterConfig.Name.GetStringValue();
			string name = string.Format(format, portName);
			bool availableEntry = IsAvailable() && heaterConfig.IsAvailableModule() 
				&& heaterConfig.Use.GetBoolValue() && heaterConfig.Purpose.GetEnumValue() == HeaterUseType.AddHeater;
			var entry = new BoolData(id, name, false, availableEntry, true);
			return entry;
		}

		public HeaterPort GetPortNo()
		{
			// Reads the port straight from the module config and does not depend on the entries or
			// on UpdateBy.
			return _heaterConfig.Port.GetEnumValue();
		}
		
		internal void UpdateBy(IGCZInstrumentHeater heaterCtrl)
		{
			// Temperatures go through DoubleFloatConverter before storage because the entries hold
			// doubles; the on and ready flags are copied as they are.
			var converter = new DoubleFloatConverter();
			IsHeaterOn.UpdateByBoolValue(heaterCtrl.IsHeaterOn());
			Temp.UpdateByDoubleValue(converter.ToDouble(heaterCtrl.MonitTemperarture()));
			TempSet.UpdateByDoubleValue(converter.ToDouble(heaterCtrl.GetTemperature()));
			TempReady.UpdateByBoolValue(heaterCtrl.IsReadyTemperature());
		}
	}
}
