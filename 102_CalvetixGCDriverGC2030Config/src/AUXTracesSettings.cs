/*
 * Holds the auxiliary-trace settings as two key-value items: an on/off flag and a sampling period
 * in seconds. It also converts them to and from a GCZGeneralConfig record. The constructor builds
 * both items, and the flag's default comes from GC2030OptionalSettings.StatusTraceOnAutoConfig.
 * UpdateNCBMData writes the period into SamplePeriod as milliseconds, and UpdateBy reads it back
 * as seconds.
 */
using System;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
	public class AUXTracesSettings : StructDataBase<AUXTracesSettings>
	{
		public readonly static string DATA_ID = "AUXTracesSettings";


		public BoolData EnableAUXTraces { get; private set; }
		public OnOffIntData AUXSamplingPeriod { get; private set; }


		public AUXTracesSettings(bool isReadOnly)
			: base(DATA_ID, ConfigResource.AUXTraceSettings, true, isReadOnly) 
		{
			Initialize();
		}

		void Initialize()
		{
			var unit = new UnitStrings();
			PropertyNameGetter propGetter = new PropertyNameGetter();
			var gcOptions = new GC2030OptionalSettings();
			bool enbleByConfig = gcOptions.StatusTraceOnAutoConfig;
			EnableAUXTraces = new BoolData(propGetter.GetName(() => EnableAUXTraces), ConfigResource.EnableAUXTraces,
										enbleByConfig, true, IsReadonly(),
										ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse);

            // The period is tied to the flag's ID, so EnableAUXTraces must already exist when this
            // line runs.
            var onOffCondition = new GCGenericData.BoolOnOffCondition(EnableAUXTraces.GetID(), true);
            // The default is 1 second, and 1, 12 and 1 are passed as the numeric limits and step.
            AUXSamplingPeriod = new OnOffIntData(propGetter.GetName(() => AUXSamplingPeriod), ConfigResource.SamplingPeriod,
															1, unit.Get(UnitStrings.Eid.Unit_s),
															1, 12, 1, true, IsReadonly(), onOffCondition);
		}

		public override IIDData CreateChanged(IValueAbstruct value)
		{
			return this.CreateChangedWithParams(value, this.IsReadonly());
		}

		internal void UpdateNCBMData(GCZGeneralConfig generalConfig)
		{
			generalConfig.EnableStatus = EnableAUXTraces.GetBoolValue();
			// Seconds become milliseconds, so a period of 5 is stored as 5000.
			generalConfig.SamplePeriod = AUXSamplingPeriod.GetIntValue() * 1000;
		}

		internal void UpdateBy(GCZGeneralConfig gcConfig)
		{
			EnableAUXTraces.UpdateByBoolValue(gcConfig.EnableStatus);
			// The division is done in float, and Convert.ToInt32 rounds halves to even. So 2500 ms
			// reads back as 2 and 3500 ms as 4.
			AUXSamplingPeriod.UpdateByIntValue(Convert.ToInt32(gcConfig.SamplePeriod / 1000F));
		}
	}
}
