/*
 * Models the relay configuration: four output relays and two inputs, each with a trigger and a
 * polarity, plus two PRG flags. UpdateBy loads everything from a GCZGeneralConfig, turning stored
 * use types into per-relay trigger enums through RelayUseTypeConverter. MergeNCBMDataTo goes the
 * other way and packs the two flags into the Relay bit field. Relays 1 and 2 share one trigger
 * enum, while Relay 3, Relay 4 and the inputs each have their own, so each slot needs its matching
 * conversion.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCKeyValue;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
	public class RelaysConfig : StructDataBase<RelaysConfig>
	{
		public readonly static string DATA_ID = "Relay";


		/// <summary>
		/// Relay1 and Relay2 share ERelayOutTrigger, whereas Relay3 and Relay4 each have a
		/// dedicated trigger enum.
		/// </summary>
		public RelaySettings<ERelayOutTrigger> Relay1 { get; private set; }
		public RelaySettings<ERelayOutTrigger> Relay2 { get; private set; }
		public RelaySettings<ERelay3OutTrigger> Relay3 { get; private set; }
		public RelaySettings<ERelay4OutTrigger> Relay4 { get; private set; }
		/// <summary>
		/// Both inputs use ERelayInTrigger and are converted with ToRelayInTrigger.
		/// </summary>
		public RelaySettings<ERelayInTrigger> Input1 { get; private set; }
		public RelaySettings<ERelayInTrigger> Input2 { get; private set; }
		public BoolData EnablePRGAB { get; private set; }
		public BoolData EnablePRGAC { get; private set; }


		public RelaysConfig(bool isReadOnly)
			: base(DATA_ID, ConfigResource.RelaySettings, true, isReadOnly) 
		{
			Initialize();
		}

		void Initialize()
		{
			PropertyNameGetter propGetter = new PropertyNameGetter();
			// Every relay item takes IsReadonly() from the base, so the constructor's isReadOnly
			// reaches all six of them.
			Relay1 = new RelaySettings<ERelayOutTrigger>(propGetter.GetName(() => Relay1), ConfigResource.Relay1, IsReadonly());
			Relay2 = new RelaySettings<ERelayOutTrigger>(propGetter.GetName(() => Relay2), ConfigResource.Relay2, IsReadonly());
			Relay3 = new RelaySettings<ERelay3OutTrigger>(propGetter.GetName(() => Relay3), ConfigResource.Relay3, IsReadonly());
			Relay4 = new RelaySettings<ERelay4OutTrigger>(propGetter.GetName(() => Relay4), ConfigResource.Relay4, IsReadonly());
			Input1 = new RelaySettings<ERelayInTrigger>(propGetter.GetName(() => Input1), ConfigResource.Input1, IsReadonly());
			Input2 = new RelaySettings<ERelayInTrigger>(propGetter.GetName(() => Input2), ConfigResource.Input2, IsReadonly());
			// The two PRG flags pass a literal true instead of IsReadonly(), and they display
			// Exist or Not exist rather than true or false.
			EnablePRGAB = new BoolData(propGetter.GetName(() => EnablePRGAB), ConfigResource.EnablePRGAB, false, true, true
						,  ConfigResource.Exist, ConfigResource.Not_Exist);
			EnablePRGAC = new BoolData(propGetter.GetName(() => EnablePRGAC), ConfigResource.EnablePRGAC, false, true, true
						,  ConfigResource.Exist, ConfigResource.Not_Exist);
		}

		public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(IValueAbstruct value)
		{
			return this.CreateChangedWithParams(value, this.IsReadonly());
		}

		internal void UpdateBy(GCZGeneralConfig gcConfig)
		{
			// A new converter is made on each call, so no state carries over between loads.
			RelayUseTypeConverter converter = new RelayUseTypeConverter();

			// Triggers are updated from a converted value, while polarities take the stored enum
			// directly.
			Relay1.Trigger.Update(converter.ToRelayTrigger(gcConfig.RelayOut1Type));
			Relay1.Polarity.UpdateByEnum(gcConfig.RelayOut1Polarity);

			Relay2.Trigger.Update(converter.ToRelayTrigger(gcConfig.RelayOut2Type));
			Relay2.Polarity.UpdateByEnum(gcConfig.RelayOut2Polarity);

			// Relay3 and Relay4 use their own conversion methods because their trigger enums
			// differ from Relays 1 and 2.
			Relay3.Trigger.Update(converter.ToRelay3Trigger(gcConfig.RelayOut3Type));
			Relay3.Polarity.UpdateByEnum(gcConfig.RelayOut3Polarity);

			Relay4.Trigger.Update(converter.ToRelay4Trigger(gcConfig.RelayOut4Type));
			Relay4.Polarity.UpdateByEnum(gcConfig.RelayOut4Polarity);

			Input1.Trigger.Update(converter.ToRelayInTrigger(gcConfig.RelayIn1Type));
			Input1.Polarity.UpdateByEnum(gcConfig.RelayIn1Polarity);

			Input2.Trigger.Update(converter.ToRelayInTrigger(gcConfig.RelayIn2Type));
			Input2.Polarity.UpdateByEnum(gcConfig.RelayIn2Polarity);

			// Each flag is true when Relay holds all of its bits, so a record holding AB and AC
			// combined (as MergeNCBMDataTo writes it) sets both flags.
			EnablePRGAB.UpdateByBoolValue(gcConfig.Relay.HasFlag(Calvetix.TalleDex.GC2Def.PRGInst.PRG_AandB));
			EnablePRGAC.UpdateByBoolValue(gcConfig.Relay.HasFlag(Calvetix.TalleDex.GC2Def.PRGInst.PRG_AandC));
		}

		public void MergeNCBMDataTo(ref GCZGeneralConfig gcConfig)
		{
			// Starting from None means a cleared flag leaves its bits unset. With AB on and AC
			// off, Relay becomes PRG_AandB alone.
			Calvetix.TalleDex.GC2Def.PRGInst prgInst = Calvetix.TalleDex.GC2Def.PRGInst.None;

			if (EnablePRGAB.GetBoolValue())
			{
				prgInst |= Calvetix.TalleDex.GC2Def.PRGInst.PRG_AandB;
			}

			if (EnablePRGAC.GetBoolValue())
			{
				prgInst |= Calvetix.TalleDex.GC2Def.PRGInst.PRG_AandC;
			}

			// The whole field is replaced, so any earlier bits in Relay are discarded.
			gcConfig.Relay = prgInst;

			RelayUseTypeConverter converter = new RelayUseTypeConverter();
			// Each type argument matches the trigger enum the item was declared with, keeping
			// reads consistent with Initialize.
			gcConfig.RelayOut1Type = converter.ToRelayUseType(Relay1.Trigger.GetEnumValue<ERelayOutTrigger>());
			gcConfig.RelayOut1Polarity = Relay1.Polarity.GetEnumValue();
			gcConfig.RelayOut2Type = converter.ToRelayUseType(Relay2.Trigger.GetEnumValue<ERelayOutTrigger>());
			gcConfig.RelayOut2Polarity = Relay2.Polarity.GetEnumValue();
			gcConfig.RelayOut3Type = converter.ToRelayUseType(Relay3.Trigger.GetEnumValue<ERelay3OutTrigger>());
			gcConfig.RelayOut3Polarity = Relay3.Polarity.GetEnumValue();
			gcConfig.RelayOut4Type = converter.ToRelayUseType(Relay4.Trigger.GetEnumValue<ERelay4OutTrigger>());
			gcConfig.RelayOut4Polarity = Relay4.Polarity.GetEnumValue();
			// The inputs go through the same ToRelayUseType call as the outputs, using their
			// ERelayInTrigger values.
			gcConfig.RelayIn1Type = converter.ToRelayUseType(Input1.Trigger.GetEnumValue<ERelayInTrigger>());
			gcConfig.RelayIn1Polarity = Input1.Polarity.GetEnumValue();
			gcConfig.RelayIn2Type = converter.ToRelayUseType(Input2.Trigger.GetEnumValue<ERelayInTrigger>());
			gcConfig.RelayIn2Polarity = Input2.Polarity.GetEnumValue();
		}
	}
}
