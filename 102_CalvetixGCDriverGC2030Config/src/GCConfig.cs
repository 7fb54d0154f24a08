/*
 * Gathers the GC general configuration: flow controllers, the CRG block, the OCI/PTV fan, relays,
 * He purifiers and the DAFC/MS flags. It maps them between the key-value model and one
 * GCZGeneralConfig record. The constructor stores the injector-2 name ID before building the
 * children, because GCCRG receives it. UpdateBy pushes record values into every child, and
 * MergeNCBMDataTo has each child write its own fields back through the same ref record.
 */
using System;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
	public class GCConfig : StructDataBase<GCConfig>
	{
		public readonly static string DATA_ID = "GCSettings";

		/// <summary>
		/// Handed to GCCRG, and passed again by CreateChanged so that a changed copy keeps the same
		/// link.
		/// </summary>
		private string _inj2NameDataID = string.Empty;
		public FlowControllerList FlowControllers { get; private set; }
		public GCCRG GCCRG { get; private set; }
		public BoolData EnableOCIPTVFan { get; private set; }
		public RelaysConfig Relays { get; private set; }
		public HePurifiersSettings HePurifiers { get; private set; }
		public BoolData UseDAFC { get; private set; }
		public BoolData UseMS { get; private set; }


		public GCConfig(bool isReadOnly, string inj2NameDataID)
			: base(DATA_ID, ConfigResource.GCConfig, true, isReadOnly)
		{
			_inj2NameDataID = inj2NameDataID;
			InitializeInternalData();
			Initialize();
		}

		void InitializeInternalData()
		{
			PropertyNameGetter propGetter = new PropertyNameGetter();
			var gcResourceProvider = new GCZEnumResourceProvider();

			// Both flags use plain-text labels and pass a literal true where other items pass
			// IsReadonly().
			UseDAFC = new BoolData(propGetter.GetName(() => UseDAFC), "Use DAFC", false, true, true);
			UseMS = new BoolData(propGetter.GetName(() => UseMS), "Use MS", false, true, true);
		}

		void Initialize()
		{
			PropertyNameGetter propGetter = new PropertyNameGetter();

			FlowControllers = new FlowControllerList();
			GCCRG = new GCCRG(IsReadonly(), _inj2NameDataID);

			EnableOCIPTVFan = new BoolData(propGetter.GetName(() => EnableOCIPTVFan), ConfigResource.EnableOCIPTVFan, false, true, true
					, ConfigResource.Exist, ConfigResource.Not_Exist);

			Relays = new RelaysConfig(IsReadonly());

			// Receives a literal true, unlike GCCRG and Relays, which get IsReadonly().
			HePurifiers = new HePurifiersSettings(true);
		}

		public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(IValueAbstruct value)
		{
			return this.CreateChangedWithParams(value, this.IsReadonly(), _inj2NameDataID);
		}

		internal void UpdateBy(GCZGeneralConfig gcConfig)
		{
			FlowControllers.UpdateBy(gcConfig);
			GCCRG.UpdateBy(gcConfig);
			// Any nonzero Fan value reads as enabled, while the merge writes back only 1 or 0.
			EnableOCIPTVFan.UpdateByBoolValue(gcConfig.Fan > 0);
			Relays.UpdateBy(gcConfig);
			HePurifiers.UpdateBy(gcConfig);
			UseDAFC.UpdateByBoolValue(gcConfig.UseDAFC);
			UseMS.UpdateByBoolValue(gcConfig.UseMS);
		}

		internal void UpdateMetaData(GCInjModules injModules, GCDetModules detModules)
		{
		}

		public void MergeNCBMDataTo(ref GCZGeneralConfig generalConfig)
		{
			// Each child writes only its own fields into the shared record, so the order of these
			// calls does not mix their values.
			GCCRG.MergeNCBMDataTo(ref generalConfig);
			Relays.MergeNCBMDataTo(ref generalConfig);
			// Convert.ToUInt16 of a bool gives 1 for true and 0 for false.
			generalConfig.Fan = Convert.ToUInt16(EnableOCIPTVFan.GetBoolValue());

			FlowControllers.MergeNCBMDataTo(ref generalConfig);

			// The He port fields take the enum values of the purifier items directly, with no
			// conversion.
			generalConfig.HePort1 = HePurifiers.He1FlowControl.GetEnumValue();
			generalConfig.HePort2 = HePurifiers.He2FlowControl.GetEnumValue();

			generalConfig.UseDAFC = UseDAFC.GetBoolValue();
			generalConfig.UseMS = UseMS.GetBoolValue();
		}
	}
}
