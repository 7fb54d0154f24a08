/*
 * Groups the APC method settings into one structured data item that holds eighteen APCMethod
 * children, each tied to its own APC flow module and sharing the same pressure unit and HSS
 * configuration. The constructor stores the three configuration objects and then builds the
 * children, and the item counts as available when the module set reports an available one.
 * CreateChanged passes those same three objects on, so a changed copy is built against the same
 * configuration. SendBy and UpdateBy both walk the APCMethod members the base type enumerates and
 * act only on available ones, skipping the rest silently.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Method
{
	public class GCAPCsMethod : StructDataBase<GCAPCsMethod>
	{
		public static readonly string DATA_ID = "APCMethod";

		private GCPressureUnitMax _unitSettings;

		private GCAPCModules _apcModules;

		private ExtHSSModuleConfig _extHSS;

		public APCMethod APC1 { get; private set; }

		public APCMethod APC2 { get; private set; }

		public APCMethod APC3 { get; private set; }

		public APCMethod APC4 { get; private set; }

		public APCMethod APC5 { get; private set; }

		public APCMethod APC6 { get; private set; }

		public APCMethod APC7 { get; private set; }

		public APCMethod APC8 { get; private set; }

		public APCMethod APC9 { get; private set; }

		public APCMethod APC10 { get; private set; }

		public APCMethod APC11 { get; private set; }

		public APCMethod APC12 { get; private set; }

		public APCMethod APC13 { get; private set; }

		public APCMethod APC14 { get; private set; }

		public APCMethod APC15 { get; private set; }

		public APCMethod APC16 { get; private set; }

		public APCMethod APC17 { get; private set; }

		public APCMethod APC18 { get; private set; }

		/// <summary>
		/// The availability passed to the base is read from apcModules once, at construction time.
		/// </summary>
		public GCAPCsMethod(GCPressureUnitMax unitSettings, GCAPCModules apcModules, ExtHSSModuleConfig extHSS)
			: base(DATA_ID, MethodResource.APCsMethod, apcModules.ExistAvailableOne(), isReadonly: false)
		{
			_unitSettings = unitSettings;
			_apcModules = apcModules;
			_extHSS = extHSS;
			// Must run after the fields are assigned, because every child is built from
			// _unitSettings, _apcModules and _extHSS.
			Initialize();
		}

		private void Initialize()
		{
			// One getter serves all eighteen children; each child's name comes from the expression
			// for its own property.
			PropertyNameGetter propertyNameGetter = new PropertyNameGetter();
			// Child N pairs with APCFlowN, so adding a child needs a matching flow module on
			// GCAPCsMethod's modules type.
			APC1 = new APCMethod(propertyNameGetter.GetName(() => APC1), _unitSettings, _apcModules.APCFlow1, _extHSS);
			APC2 = new APCMethod(propertyNameGetter.GetName(() => APC2), _unitSettings, _apcModules.APCFlow2, _extHSS);
			APC3 = new APCMethod(propertyNameGetter.GetName(() => APC3), _unitSettings, _apcModules.APCFlow3, _extHSS);
			APC4 = new APCMethod(propertyNameGetter.GetName(() => APC4), _unitSettings, _apcModules.APCFlow4, _extHSS);
			APC5 = new APCMethod(propertyNameGetter.GetName(() => APC5), _unitSettings, _apcModules.APCFlow5, _extHSS);
			APC6 = new APCMethod(propertyNameGetter.GetName(() => APC6), _unitSettings, _apcModules.APCFlow6, _extHSS);
			APC7 = new APCMethod(propertyNameGetter.GetName(() => APC7), _unitSettings, _apcModules.APCFlow7, _extHSS);
			APC8 = new APCMethod(propertyNameGetter.GetName(() => APC8), _unitSettings, _apcModules.APCFlow8, _extHSS);
			APC9 = new APCMethod(propertyNameGetter.GetName(() => APC9), _unitSettings, _apcModules.APCFlow9, _extHSS);
			APC10 = new APCMethod(propertyNameGetter.GetName(() => APC10), _unitSettings, _apcModules.APCFlow10, _extHSS);
			APC11 = new APCMethod(propertyNameGetter.GetName(() => APC11), _unitSettings, _apcModules.APCFlow11, _extHSS);
			APC12 = new APCMethod(propertyNameGetter.GetName(() => APC12), _unitSettings, _apcModules.APCFlow12, _extHSS);
			APC13 = new APCMethod(propertyNameGetter.GetName(() => APC13), _unitSettings, _apcModules.APCFlow13, _extHSS);
			APC14 = new APCMethod(propertyNameGetter.GetName(() => APC14), _unitSettings, _apcModules.APCFlow14, _extHSS);
			APC15 = new APCMethod(propertyNameGetter.GetName(() => APC15), _unitSettings, _apcModules.APCFlow15, _extHSS);
			APC16 = new APCMethod(propertyNameGetter.GetName(() => APC16), _unitSettings, _apcModules.APCFlow16, _extHSS);
			APC17 = new APCMethod(propertyNameGetter.GetName(() => APC17), _unitSettings, _apcModules.APCFlow17, _extHSS);
			APC18 = new APCMethod(propertyNameGetter.GetName(() => APC18), _unitSettings, _apcModules.APCFlow18, _extHSS);
		}

		public override IIDData CreateChanged(IValueAbstruct value)
		{
			return CreateChangedWithParams(value, _unitSettings, _apcModules, _extHSS);
		}

		internal void SendBy(CBMObjZ gczCtrl)
		{
			// OfType filters the base enumeration down to APCMethod entries, so any other member
			// types are ignored.
			foreach (APCMethod item in this.OfType<APCMethod>())
			{
				// Unavailable children are neither sent nor updated, so their values stay as they
				// were.
				if (item.IsAvailable())
				{
					item.SendBy(gczCtrl);
				}
			}
		}

		internal void UpdateBy(CBMObjZ gczCtrl)
		{
			foreach (APCMethod item in this.OfType<APCMethod>())
			{
				if (item.IsAvailable())
				{
					item.UpdateBy(gczCtrl);
				}
			}
		}
	}
}
