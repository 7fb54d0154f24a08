/*
 * Keeps one APCStatus for each of eighteen APC flow channels and refreshes them from the device
 * controller. The constructor stores the pressure-unit settings and the APC module configuration,
 * then Initialize builds every channel from those settings and the matching APCFlow entry.
 * UpdateBy walks the channel statuses, skips any that are unavailable or that the controller has
 * no flow object for, and lets each remaining one copy its values from the controller's flow.
 * CreateChanged builds a fresh instance from a changed value with the same two configuration
 * objects.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCAPCsStatus : StructDataBase<GCAPCsStatus>
    {
        static public readonly string DATA_ID = "APCStatus";

        public APCStatus APC1 { get; private set; }
        public APCStatus APC2 { get; private set; }
        public APCStatus APC3 { get; private set; }
        public APCStatus APC4 { get; private set; }
        public APCStatus APC5 { get; private set; }
        public APCStatus APC6 { get; private set; }
        public APCStatus APC7 { get; private set; }
        public APCStatus APC8 { get; private set; }
        public APCStatus APC9 { get; private set; }
        public APCStatus APC10 { get; private set; }
        public APCStatus APC11 { get; private set; }
        public APCStatus APC12 { get; private set; }
        public APCStatus APC13 { get; private set; }
        public APCStatus APC14 { get; private set; }
        public APCStatus APC15 { get; private set; }
        public APCStatus APC16 { get; private set; }
        public APCStatus APC17 { get; private set; }
        public APCStatus APC18 { get; private set; }

        GCPressureUnitMax _unitSettings;
        GCAPCModules _apcModules;

        public GCAPCsStatus(GCPressureUnitMax unitSettings, GCAPCModules apcModules)
            : base(DATA_ID, StatusResource.APCsStatus, apcModules.ExistAvailableOne(), true)
        {
            _unitSettings = unitSettings;
            _apcModules = apcModules;
            // Initialize runs after both fields are set because every channel is built from them.
            Initialize();
        }

        void Initialize()
        {
            var getter = new PropertyNameGetter();
            // Each channel takes its name from a lambda naming its own property, so renaming a
            // property keeps the name in step; channel N is always paired with APCFlowN.
            APC1 = new APCStatus(getter.GetName(() => APC1), _unitSettings, _apcModules.APCFlow1);
            APC2 = new APCStatus(getter.GetName(() => APC2), _unitSettings, _apcModules.APCFlow2);
            APC3 = new APCStatus(getter.GetName(() => APC3), _unitSettings, _apcModules.APCFlow3);
            APC4 = new APCStatus(getter.GetName(() => APC4), _unitSettings, _apcModules.APCFlow4);
            APC5 = new APCStatus(getter.GetName(() => APC5), _unitSettings, _apcModules.APCFlow5);
            APC6 = new APCStatus(getter.GetName(() => APC6), _unitSettings, _apcModules.APCFlow6);
            APC7 = new APCStatus(getter.GetName(() => APC7), _unitSettings, _apcModules.APCFlow7);
            APC8 = new APCStatus(getter.GetName(() => APC8), _unitSettings, _apcModules.APCFlow8);
            APC9 = new APCStatus(getter.GetName(() => APC9), _unitSettings, _apcModules.APCFlow9);
            APC10 = new APCStatus(getter.GetName(() => APC10), _unitSettings, _apcModules.APCFlow10);
            APC11 = new APCStatus(getter.GetName(() => APC11), _unitSettings, _apcModules.APCFlow11);
            APC12 = new APCStatus(getter.GetName(() => APC12), _unitSettings, _apcModules.APCFlow12);
            APC13 = new APCStatus(getter.GetName(() => APC13), _unitSettings, _apcModules.APCFlow13);
            APC14 = new APCStatus(getter.GetName(() => APC14), _unitSettings, _apcModules.APCFlow14);
            APC15 = new APCStatus(getter.GetName(() => APC15), _unitSettings, _apcModules.APCFlow15);
            APC16 = new APCStatus(getter.GetName(() => APC16), _unitSettings, _apcModules.APCFlow16);
            APC17 = new APCStatus(getter.GetName(() => APC17), _unitSettings, _apcModules.APCFlow17);
            APC18 = new APCStatus(getter.GetName(() => APC18), _unitSettings, _apcModules.APCFlow18);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The same settings and module objects are handed on, so the changed copy builds its
            // channels from the same configuration.
            return CreateChangedWithParams(value, _unitSettings, _apcModules);
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            // Only members of type APCStatus are visited; any other items in this structure are
            // ignored.
            foreach (var one in this.OfType<APCStatus>())
            {
                if (one.IsAvailable() == false)
                {
                    continue;
                }

                // The controller is looked up by the channel's port number, not by its position
                // among APC1 to APC18; a null result skips the channel, so it keeps its previous
                // values for this pass.
                var apc = gczCtrl.GetIGCAPCFlow(one.GetPortNo());
                if (apc == null)
                {
                    continue;
                }

                one.UpdateBy(apc);
            }
        }
    }
}
