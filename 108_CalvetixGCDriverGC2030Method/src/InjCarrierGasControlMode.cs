using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Carrier gas control mode of one injector. Pressure is the default. Constant total flow needs
    /// a split vent, so a flow-control-only port offers pressure, linear velocity and column flow
    /// only. The mode is on while the injector has an injection mode, and unavailable without a
    /// flow unit.
    /// </summary>
    public class InjCarrierGasControlMode : OnOffEnumData<CARCtrlMode>
    {
        private Inj_ID _injId;
        private FlowUnitType _unitType;
        private string _injectionModeDataID;
        private IEnumResourceProvider _resourceProvider;

        public InjCarrierGasControlMode(string id, string displayName, IEnumResourceProvider resourceProvider, bool isReadonly,
            Inj_ID injId, FlowUnitType unitType, string injectionModeDataID)
            : base(id, displayName, CARCtrlMode.Press, CreateRange(injId), resourceProvider,
                unitType != FlowUnitType.None, isReadonly,
                new EnumOnOffCondition<SPLMode>(injectionModeDataID, mode => true))
        {
            _injId = injId;
            _unitType = unitType;
            _injectionModeDataID = injectionModeDataID;
            _resourceProvider = resourceProvider;
        }

        private static List<CARCtrlMode> CreateRange(Inj_ID injId)
        {
            var range = new List<CARCtrlMode> { CARCtrlMode.Press, CARCtrlMode.LinerVel, CARCtrlMode.ColmnFlow };
            if (injId != Inj_ID.FLCN_ONLY)
            {
                range.Insert(0, CARCtrlMode.Flow);
            }
            return range;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            var created = new InjCarrierGasControlMode(GetID(), GetDisplayName(), _resourceProvider, IsReadonly(),
                _injId, _unitType, _injectionModeDataID);
            created.Update(newValue);
            return created;
        }
    }
}
