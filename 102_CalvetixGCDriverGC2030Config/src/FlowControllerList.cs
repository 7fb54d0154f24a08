/*
 * Groups six flow-controller descriptions, each with a unit type and a ROM version, under one
 * read-only container with a fixed ID. The constructor calls Initialize, which creates the six
 * child entries with IDs derived from the container ID. UpdateBy copies slot n from the general
 * config's FlowTypeN and FlowROMVersionN fields. MergeNCBMDataTo writes the same twelve fields
 * back into a caller-supplied config.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using Calvetix.TalleDex.GC2Def;

using DALTENIX = Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Config
{
    public class FlowControllerList : StructDataBase<FlowControllerList>
    {
        /// <summary>
        /// Fixed container ID, so every instance has the same ID, and the children's IDs are
        /// derived from it.
        /// </summary>
        public static readonly string DATA_ID = "FlowControllersInfo";
        #region Public

        /// <summary>
        /// The container is always created as available and read-only.
        /// </summary>
        public FlowControllerList()
            : base(DATA_ID, ConfigResource.FlowControllerInfo, true, true)
        {
            Initialize();
        }

        #endregion Public

        #region Data
        public FlowControllerInfo FlowController1 { get; private set; }
        public FlowControllerInfo FlowController2 { get; private set; }
        public FlowControllerInfo FlowController3 { get; private set; }
        public FlowControllerInfo FlowController4 { get; private set; }
        public FlowControllerInfo FlowController5 { get; private set; }
        public FlowControllerInfo FlowController6 { get; private set; }
        #endregion Data

        #region Initialize
        /// <summary>
        /// Public and safe to call again, but a second call replaces all six entries with new ones
        /// and drops any values they held.
        /// </summary>
        public void Initialize()
        {
            var dataID = new EntryIDCreator(GetID());

            FlowController1 = new FlowControllerInfo(dataID.Create(() => FlowController1), ConfigResource.FlowController1);
            FlowController2 = new FlowControllerInfo(dataID.Create(() => FlowController2), ConfigResource.FlowController2);
            FlowController3 = new FlowControllerInfo(dataID.Create(() => FlowController3), ConfigResource.FlowController3);
            FlowController4 = new FlowControllerInfo(dataID.Create(() => FlowController4), ConfigResource.FlowController4);
            FlowController5 = new FlowControllerInfo(dataID.Create(() => FlowController5), ConfigResource.FlowController5);
            FlowController6 = new FlowControllerInfo(dataID.Create(() => FlowController6), ConfigResource.FlowController6);
        }
        #endregion Initialize

        #region NCBM
        /// <summary>
        /// Sets the unit type first and then the ROM version of one slot.
        /// </summary>
        private void UpdateFlowControllerInfo(FlowControllerInfo info, FlowUnitType flowUnitType, string romVersion)
        {
            info.UnitType.UpdateByEnum(flowUnitType);
            info.ROMVersion.UpdateByStringValue(romVersion);
        }
        internal void UpdateBy(DALTENIX.DataClass.GCZGeneralConfig gcConfig)
        {
            UpdateFlowControllerInfo(FlowController1, gcConfig.FlowType1, gcConfig.FlowROMVersion1);
            UpdateFlowControllerInfo(FlowController2, gcConfig.FlowType2, gcConfig.FlowROMVersion2);
            UpdateFlowControllerInfo(FlowController3, gcConfig.FlowType3, gcConfig.FlowROMVersion3);
            UpdateFlowControllerInfo(FlowController4, gcConfig.FlowType4, gcConfig.FlowROMVersion4);
            UpdateFlowControllerInfo(FlowController5, gcConfig.FlowType5, gcConfig.FlowROMVersion5);
            UpdateFlowControllerInfo(FlowController6, gcConfig.FlowType6, gcConfig.FlowROMVersion6);
        }

        /// <summary>
        /// Overwrites only the six ROM versions and six flow types; every other field of the
        /// caller's config keeps its value. The ref parameter lets the caller's own variable
        /// receive the writes.
        /// </summary>
        public void MergeNCBMDataTo(ref DALTENIX.DataClass.GCZGeneralConfig gcConfig)
        {
            gcConfig.FlowROMVersion1 = FlowController1.ROMVersion.GetStringValue();
            gcConfig.FlowROMVersion2 = FlowController2.ROMVersion.GetStringValue();
            gcConfig.FlowROMVersion3 = FlowController3.ROMVersion.GetStringValue();
            gcConfig.FlowROMVersion4 = FlowController4.ROMVersion.GetStringValue();
            gcConfig.FlowROMVersion5 = FlowController5.ROMVersion.GetStringValue();
            gcConfig.FlowROMVersion6 = FlowController6.ROMVersion.GetStringValue();

            gcConfig.FlowType1 = FlowController1.UnitType.GetEnumValue();
            gcConfig.FlowType2 = FlowController2.UnitType.GetEnumValue();
            gcConfig.FlowType3 = FlowController3.UnitType.GetEnumValue();
            gcConfig.FlowType4 = FlowController4.UnitType.GetEnumValue();
            gcConfig.FlowType5 = FlowController5.UnitType.GetEnumValue();
            gcConfig.FlowType6 = FlowController6.UnitType.GetEnumValue();
        }

        #endregion NCBM
    }
}
