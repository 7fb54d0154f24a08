/*
 * Holds a flow controller's unit type and ROM version as entries that are created available and
 * read-only. Initialize builds both entries, with the ROM version starting as an empty string.
 * CreateChanged rebuilds the object from its ID and display name only.
 */
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Definitions;
#pragma warning disable CS1591
namespace Calvetix.GCDriver.GC2030Config
{
    public class FlowControllerInfo : StructDataBase<FlowControllerInfo>
    {
        public EnumDataSimple<FlowUnitType> UnitType { get; private set; }
        public StringData ROMVersion { get; private set; }

        public FlowControllerInfo(string id, string displayName) : base(id, displayName, true, true)
        {
            Initialize();
        }

        /// <summary>
        /// Public, so calling it again replaces both entries with fresh objects at their defaults.
        /// </summary>
        public void Initialize()
        {
            var entryIDCreator = new EntryIDCreator(GetID());
            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();

            UnitType = new EnumDataSimple<FlowUnitType>(entryIDCreator.Create(() => this.UnitType), ConfigResource.UnitType, resourceProvider, true, true);
            ROMVersion = new StringData(entryIDCreator.Create(() => this.ROMVersion), ConfigResource.GCRomVersion, string.Empty, true, true);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, GetID(), GetDisplayName());
        }
    }
}
#pragma warning restore CS1591
