/*
 * Keeps the statuses of two injector heaters, two detector heaters, three AUX heaters and a SAT
 * heater, each tied to its entry in the heater module configuration. Initialize builds them once
 * at construction, UpdateBy refreshes every available one from the device controller, and
 * CreateChanged rebuilds an instance with the same configuration.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCHeatersStatus : StructDataBase<GCHeatersStatus>
    {
        static public readonly string DATA_ID = "HeatersStatus";

        public HeaterStatus Inj1Status { get; private set; }
        public HeaterStatus Det1Status { get; private set; }
        public HeaterStatus Inj2Status { get; private set; }
        public HeaterStatus Det2Status { get; private set; }
        public HeaterStatus AUX3Status { get; private set; }
        public HeaterStatus AUX4Status { get; private set; }
        public HeaterStatus AUX5Status { get; private set; }
        public HeaterStatus SATStatus { get; private set; }

        GCHeaterModules _heatersConfig;

        public GCHeatersStatus(GCHeaterModules heatersConfig)
            : base(DATA_ID, StatusResource.HeatersStatus, heatersConfig.ExistHeater(), true)
        {
            _heatersConfig = heatersConfig;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _heatersConfig);
        }

        void Initialize()
        {
            // Names here are fixed strings, not property names, so they differ from the
            // properties, for example HeaterInj1 for Inj1Status.
            Inj1Status = new HeaterStatus("HeaterInj1", _heatersConfig.HeaterINJ1);
            Det1Status = new HeaterStatus("HeaterDet1", _heatersConfig.HeaterDet1);
            Inj2Status = new HeaterStatus("HeaterInj2", _heatersConfig.HeaterINJ2);
            Det2Status = new HeaterStatus("HeaterDet2", _heatersConfig.HeaterDet2);
            AUX3Status = new HeaterStatus("HeaterAUX3", _heatersConfig.HeaterAUX3);
            AUX4Status = new HeaterStatus("HeaterAUX4", _heatersConfig.HeaterAUX4);
            AUX5Status = new HeaterStatus("HeaterAUX5", _heatersConfig.HeaterAUX5);
            SATStatus = new HeaterStatus("HeaterSAT", _heatersConfig.HeaterSAT);
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<HeaterStatus>())
            {
                if (one.IsAvailable() == false)
                {
                    continue;
                }

                // Heaters are looked up by port number; an unavailable status or a null heater
                // leaves that status untouched for this pass.
                var heater = gczCtrl.GetIGCHeater(one.GetPortNo());
                if (heater == null)
                {
                    continue;
                }

                one.UpdateBy(heater);
            }
        }
    }
}
