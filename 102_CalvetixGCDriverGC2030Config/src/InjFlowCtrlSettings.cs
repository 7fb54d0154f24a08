/*
 * Holds one injector's flow-controller settings: unit type, port, slot, primary pressure and
 * reference gas. The container is available only when an injector type is given. Initialize builds
 * every entry with an ID derived from the container's ID. The primary pressure entry carries
 * metadata built from the unit data ID, and the reference gas switches on only while the dual-mode
 * entry is SingleL. UpdateMetaData recomputes the availability of the container, the pressure
 * entry and the gas entry from the injector type and the current flow type. Validate, IsEnabled
 * and GetRelatedIDs let the metadata layer check this structure against related values.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030Config
{
    public class InjFlowCtrlSettings : StructDataBase<InjFlowCtrlSettings>, IMetaDataDependentValidate, IMetaDataDependent
    {
        public EnumDataSimple<CARPort> FlowPort
        {
            get;
            private set;
        }

        public EnumDataSimple<FlowIFSlotNoExternal> FlowSlot
        {
            get;
            private set;
        }

        public EnumDataSimple<FlowUnitType> FlowType
        {
            get;
            private set;
        }

        public EnumDataRange<PrimaryPressure> FlowPrimPress
        {
            get;
            private set;
        }

        public OnOffEnumData<CarGasType> RefGasType
        {
            get;
            private set;
        }

        /// <summary>
        /// IDs of other entries. Initialize uses them to build the pressure metadata and the gas
        /// on/off condition, and CreateChanged passes them on.
        /// </summary>
        private string _unitDataID = string.Empty;
        private string _dualModeDataID = string.Empty;

        //設定情報
        private Inj_ID _injType;

        /// <summary>
        /// One provider shared by the type, port, slot and pressure entries. RefGasType gets its
        /// own new instance.
        /// </summary>
        private GCZEnumResourceProvider _provider = new GCZEnumResourceProvider();

        /// <summary>
        /// Fields are assigned before Initialize runs, because Initialize reads the two data IDs.
        /// </summary>
        public InjFlowCtrlSettings(string id, string displayName, bool isReadonly, Inj_ID injType, string unitDataID, string dualModeDataID)
            : base(id, displayName, injType != Inj_ID.None, isReadonly)
        {
            _injType = injType;
            _unitDataID = unitDataID;
            _dualModeDataID = dualModeDataID;
            this.Initialize();
        }

        /// <summary>
        /// Passes the constructor arguments in the same order, so the copy keeps its ID, injector
        /// type and linked data IDs.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value,
                                                    this.GetID(),
                                                    this.GetDisplayName(),
                                                    this.IsReadonly(),
                                                    _injType,
                                                    _unitDataID, _dualModeDataID);
        }

        #region 初期化処理
        private void Initialize()
        {
            // Builds the ID of each member from this container's ID.
            var idCreator = new EntryIDCreator(this.GetID());
            //--データ作成
            this.FlowType = new EnumDataSimple<FlowUnitType>(idCreator.Create<EnumDataSimple<FlowUnitType>>(() => this.FlowType),
                                                               ConfigResource.FlowType,
                                                               FlowUnitType.None,
                                                               _provider,
                                                               true, true);

            this.FlowPort = new EnumDataSimple<CARPort>(idCreator.Create<EnumDataSimple<CARPort>>(() => this.FlowPort),
                                                               ConfigResource.FlowPort,
                                                               CARPort.None,
                                                               _provider,
                                                               true, true);

            this.FlowSlot = new EnumDataSimple<FlowIFSlotNoExternal>(idCreator.Create<EnumDataSimple<FlowIFSlotNoExternal>>(() => this.FlowSlot),
                                                               ConfigResource.FlowSlot,
                                                               FlowIFSlotNoExternal.None,
                                                               _provider,
                                                               true, true);

            // GetRelatedIDs takes its IDs from this entry, so it is the only one that reports
            // related IDs.
            var metadata = new InjFlowPrimPressMetaData(_unitDataID, _provider);
            this.FlowPrimPress = new EnumDataRange<PrimaryPressure>(idCreator.Create<EnumDataRange<PrimaryPressure>>(() => this.FlowPrimPress),
                                                               ConfigResource.FlowPriPressure,
                                                               _provider,
                                                               this.IsAvailable(),
                                                               this.IsReadonly(),
                                                               metadata);

            //参照ガス
            var onOffCondition = new EnumOnOffCondition<DualMode>(_dualModeDataID,
                                        one => one == DualMode.SingleL);

            // Defaults to Ar. The entry is switched on only while the referenced dual-mode value
            // equals SingleL.
            this.RefGasType = new OnOffEnumData<CarGasType>(idCreator.Create<OnOffEnumData<CarGasType>>(() => this.RefGasType),
                                                                ConfigResource.RefGasType,
                                                                CarGasType.Ar,
                                                                new GCZEnumResourceProvider(),
                                                                true, this.IsReadonly(),
                                                                onOffCondition);
        }

        /// <summary>
        /// The container's availability follows FlowType. When FlowType is None it returns early
        /// and leaves the pressure and gas availability unchanged.
        /// </summary>
        internal void UpdateMetaData()
        {
            var idCreator = new EntryIDCreator(this.GetID());
            var visiable = this.FlowType.GetEnumValue() != FlowUnitType.None;
            this.SetAvailable(visiable);
            if (visiable == false)
            {
                return;
            }

            // Primary pressure is used unless the injector is OCI or WBI, or both the injector and
            // the flow unit are OTHER. For example, injector OTHER with flow type AFC_PU gives
            // true, while injector OTHER with flow type OTHER gives false.
            var usePrimPress = (_injType != Inj_ID.None &&
                                this.FlowType.GetEnumValue() != FlowUnitType.None &&
                                _injType != Inj_ID.OCI &&
                                _injType != Inj_ID.WBI &&
                                (_injType != Inj_ID.OTHER ||
                                 this.FlowType.GetEnumValue() != FlowUnitType.OTHER));

            ((EnumDataSimple<PrimaryPressure>)this.FlowPrimPress).SetAvailable(usePrimPress);

            // The reference gas applies only when the flow unit type is OTHER. The cast reaches
            // the SetAvailable of the entry's base type.
            var isDesign = _injType != Inj_ID.None &&
                        this.FlowType.GetEnumValue() == FlowUnitType.OTHER;
            ((EnumDataSimple<CarGasType>)this.RefGasType).SetAvailable(isDesign);
        }
        #endregion

        /// <summary>
        /// Counts as in use only when a port is assigned.
        /// </summary>
        public bool IsUsing()
        {
            return this.FlowPort.GetEnumValue() != CARPort.None ;
        }

        /// <summary>
        /// Purge flow is enabled only for the three AFC unit types listed.
        /// </summary>
        public bool IsEnabledPurgeFlow()
        {
            var unitType = this.FlowType.GetEnumValue();
            if (unitType == FlowUnitType.AFC_PU
                || unitType == FlowUnitType.AFC_WBI
                || unitType == FlowUnitType.AFC_PrecutInj)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delegates to the base validation, which receives the candidate related values.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return base.ValidateWithRefValues(candidateRelatedValues, value);
        }

        /// <summary>
        /// Ignores the candidate values and reports the current availability.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return base.IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            return this.FlowPrimPress.GetRelatedIDs();
        }
    }
}
