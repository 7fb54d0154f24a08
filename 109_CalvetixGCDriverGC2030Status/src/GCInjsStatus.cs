using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCInjsStatus : StructDataBase<GCInjsStatus>
    {
        static public readonly string DATA_ID = "InjsStatus";
        public InjStatus Inj1Status { get; private set; }
        public InjStatus Inj2Status { get; private set; }
        GCZConfigData _configData;

        public GCInjsStatus( GCZConfigData configData )
            : base(DATA_ID, StatusResource.InjsStatus, true, true)
        {
            _configData = configData;
            Initialize();
        }

        void Initialize()
        {
            var getter = new PropertyNameGetter();
            var inj1Config = _configData.Modules.GCInjs.GetInjConfig(ELineNo.Line1);
            var inj2Config = _configData.Modules.GCInjs.GetInjConfig(ELineNo.Line2);
            // The display label is StatusResource.InjStatus_Format filled with the line cast to
            // its integer enum value.
            Inj1Status = new InjStatus(getter.GetName(() => Inj1Status), string.Format(StatusResource.InjStatus_Format, (int)ELineNo.Line1), inj1Config, _configData.GCConfig.GCCRG, _configData.GCGeneral.PressUnitMax);
            Inj2Status = new InjStatus(getter.GetName(() => Inj2Status), string.Format(StatusResource.InjStatus_Format, (int)ELineNo.Line2), inj2Config, _configData.GCConfig.GCCRG, _configData.GCGeneral.PressUnitMax);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _configData);
        }

        public InjStatus GetLineStatus(ELineNo lineNo)
        {
            // Returns null when no available status has the requested line, for instance when the
            // status on that line is unavailable.
            return GetMembers<InjStatus>().FirstOrDefault(one => one.IsAvailable() && one.GetLineNo() == lineNo);
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<InjStatus>())
            {
                if (one.IsAvailable() == false)
                {
                    continue;
                }

                // The controller is queried by GetInjNo, not GetLineNo, so lookups here and in
                // GetLineStatus use separate keys.
                var _injStatus = gczCtrl.GetIGCInjection(one.GetInjNo());
                if (_injStatus == null)
                {
                    continue;
                }

                one.UpdateBy(_injStatus);
            }
        }
    }
}
