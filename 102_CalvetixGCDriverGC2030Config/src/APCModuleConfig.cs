/*
 * Holds the settings of one APC flow module as visible metadata entries and converts them to and
 * from a GCZAPCConfig record. The constructor builds ForUse and Use first, then the other entries,
 * with Port defaulting to the port number passed in. UpdateBy loads values from a record and
 * CreateNCBMData writes them back. UpdateMetaData recomputes availability from UnitType and each
 * entry's visibility from ForUse, so it should run after values change. IsAvailableModule, IsUsing
 * and GetPortNo read the current entry values.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Config
{
    public class APCModuleConfig : StructDataBase<APCModuleConfig>, IModuleConfig, IMetaDataVisible
    {
        public AsciiStringDataVisible Name { get; private set; }
        public EnumDataSimpleVisible<AddFlowUseType> ForUse { get; private set; }
        public EnumDataSimpleVisible<FlowUnitType> UnitType { get; private set; }
        public EnumDataSimpleVisible<FlowPort_General> Port { get; private set; }
        public EnumDataSimpleVisible<FlowIFVirtualPort> Slot { get; private set; }
        public EnumDataSimpleVisible<CarGasType> GasType { get; private set; }
        public EnumDataSimpleVisible<AuxAPCControlMode> ControlMode { get; private set; }
        public BoolDataVisible Use { get; private set; }

        /// <summary>
        /// One resource provider instance is shared by every enum entry of this object.
        /// </summary>
        private GCZEnumResourceProvider _provider = new GCZEnumResourceProvider();
        /// <summary>
        /// Kept both as Port's default value and so that CreateChanged can pass it back as the last
        /// constructor argument.
        /// </summary>
        private FlowPort_General _apcPortNo;
        public APCModuleConfig(
            string id,
            string displayName,
            bool available,
            bool isReadonly,
            FlowPort_General apcPortNo)
            : base(id, displayName, available, isReadonly)
        {
            // Must be stored before Initialize runs, because Initialize uses it as the default
            // value of Port.
            this._apcPortNo = apcPortNo;
            // ForUse and Use are created first, then the remaining entries. Each entry's id is
            // derived from this object's ID through EntryIDCreator.
            InitializeInternalData();
            Initialize();
        }

        private void Initialize()
        {
            var idCreator = new EntryIDCreator(this.GetID());

            this.UnitType = new EnumDataSimpleVisible<FlowUnitType>(
                idCreator.Create(() => UnitType),
                    ConfigResource.AddFlowUnitType,
                    _provider, true, true);


            this.Port = new EnumDataSimpleVisible<FlowPort_General>(
                idCreator.Create(() => Port),
                    ConfigResource.FlowPort,
                    _apcPortNo,
                    _provider, true, true);

            // Name accepts 1 to 7 characters, and the single-space default already meets the
            // minimum length of 1.
            this.Name = new AsciiStringDataVisible(
                    id: idCreator.Create(() => Name),
                    displayName: ConfigResource.UnitName,
                    minlength: 1, maxlength: 7, defaultValue: " ",
                    available: true, isReadonly: this.IsReadonly());

            this.Slot = new EnumDataSimpleVisible<FlowIFVirtualPort>(
                    id: idCreator.Create(() => Slot),
                    displayName: ConfigResource.FlowSlot,
                    resourceProvider: _provider,
                    available: true,
                    isReadonly: true);

            this.GasType = new EnumDataSimpleVisible<CarGasType>(
                    id: idCreator.Create(() => GasType),
                    displayName: ConfigResource.FlowGasType,
                    this._provider,
                    true, this.IsReadonly());

            // ControlMode starts unavailable and read-only with default Flow. UpdateMetaData keeps
            // it hidden, yet UpdateBy and CreateNCBMData still carry its value.
            this.ControlMode = new EnumDataSimpleVisible<AuxAPCControlMode>(
                    id: idCreator.Create(() => ControlMode),
                    displayName: ConfigResource.FlowControlMode,
                    defaultValue: AuxAPCControlMode.Flow,
                    resourceProvider: _provider,
                    available: false,
                    isReadonly: true);
        }

        internal void UpdateMetaData()
        {
            // Availability depends only on UnitType. For example, UnitType None makes the module
            // unavailable, so IsUsing then returns false whatever Use holds.
            bool isAvailable = !(this.UnitType.GetEnumValue() == FlowUnitType.None);
            this.SetAvailable(isAvailable);
            // Every entry except ControlMode follows IsVisible. ForUse equal to AFT therefore
            // hides all of them, including ForUse itself.
            Name.UpdateVisible(IsVisible());
            ForUse.UpdateVisible(IsVisible());
            UnitType.UpdateVisible(IsVisible());
            Port.UpdateVisible(IsVisible());
            Slot.UpdateVisible(IsVisible());
            GasType.UpdateVisible(IsVisible());
            ControlMode.UpdateVisible(false);
            Use.UpdateVisible(IsVisible());
        }

        private void InitializeInternalData()
        {
            var idCreator = new EntryIDCreator(this.GetID());
            this.ForUse = new EnumDataSimpleVisible<AddFlowUseType>(
                id: idCreator.Create(() => ForUse),
                displayName: "For use",
                resourceProvider: _provider,
                available: true,
                isReadonly: true);

            this.Use = new BoolDataVisible(
                    id: idCreator.Create(() => Use),
                    displayName: "Using",
                    defaultValue: false,
                    available: true,
                    isReadonly: this.IsReadonly());
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The array lists the constructor's parameters in the same order (id, displayName,
            // available, isReadonly, apcPortNo), so it must change together with the constructor
            // signature.
            return CreateChangedWithParams(value, new object[]{GetID(), GetDisplayName(), this.IsAvailable(),
                this.IsReadonly(), this._apcPortNo});
        }
        public EExtAPCPort GetPortNo()
        {
            // Maps the Port entry's current value, not the construction-time _apcPortNo, to the
            // external port enum.
            APCPortNoConverter converter = new APCPortNoConverter();
            FlowPort_General flowPortNo = this.Port.GetEnumValue();
            return converter.ToExt(flowPortNo);
        }
        public bool IsAvailableModule()
        {
            // Stricter than the availability set in UpdateMetaData, because Port must also be
            // something other than None.
            return (this.UnitType.GetEnumValue() != FlowUnitType.None)
                && !(this.Port.GetEnumValue() == FlowPort_General.None);
        }

        internal void UpdateBy(GCZAPCConfig apcConfig)
        {
            // Use is neither read here nor written by CreateNCBMData, so it keeps its own value.
            // Availability is not recomputed here, so UpdateMetaData has to follow.
            this.Name.UpdateByStringValue(apcConfig.Name);
            this.UnitType.UpdateByEnum(apcConfig.UnitType);
            this.Port.UpdateByEnum(apcConfig.Port);
            this.Slot.UpdateByEnum(apcConfig.Slot);
            this.GasType.UpdateByEnum(apcConfig.GasType);
            this.ControlMode.UpdateByEnum(apcConfig.ControlMode);
            this.ForUse.UpdateByEnum(apcConfig.ForUse);
        }

        public bool IsUsing()
        {
            // Reads the availability flag last set by UpdateMetaData or the constructor, not
            // UnitType directly.
            return this.IsAvailable() && this.Use.GetBoolValue();
        }

        public GCZAPCConfig CreateNCBMData()
        {
            return new GCZAPCConfig()
            {
                Name = Name.GetStringValue(),
                Port = this.Port.GetEnumValue(),
                Slot = this.Slot.GetEnumValue(),
                UnitType = this.UnitType.GetEnumValue(),
                GasType = this.GasType.GetEnumValue(),
                ForUse = this.ForUse.GetEnumValue(),
                ControlMode = this.ControlMode.GetEnumValue()
            };
        }

        public bool IsVisible()
        {
            return !(this.ForUse.GetEnumValue() == AddFlowUseType.AFT);
        }

        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            // The report carries a single "ModuleList" entry holding the module name, under the
            // "Apc" category.
            var infos = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string,string>("ModuleList", Name.GetStringValue()),
                };
            return new ExtSysCheckReportModuleInfo("Apc", infos);
        }
    }
}
