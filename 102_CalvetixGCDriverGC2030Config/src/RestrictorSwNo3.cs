/*
 * Describes the third restrictor as a length and inner-diameter pair whose use depends on another
 * item holding the restrictor count. Both values turn on only when that count is Three, and
 * IsEnabled applies the same rule when validating against candidate values. GetRelatedIDs names
 * the count item as the single dependency, and Validate passes everything while the restrictor is
 * off. CreateChanged rebuilds the struct with the same ID, flags and dependency ID.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Config
{
    public class RestrictorSwNo3 : GCGenericData.StructDataBase<RestrictorSwNo3>, IMetaDataDependentValidate
    {
        public GCGenericData.OnOffDoubleData Length { get; private set; }
        public GCGenericData.OnOffDoubleData InnerDiameter { get; private set; }

        /// <summary>
        /// 使用本数を指定するデータID
        /// </summary>
        string _numOfRestrictorsDataID = string.Empty;

        public RestrictorSwNo3(string id, bool available, bool isReadonly, string numOfRestrictorsDataID)
            : base(id, ConfigResource.Restrictor3, available, isReadonly)
        {
            // The ID must be stored before Initialize, because the condition built there captures
            // it.
            _numOfRestrictorsDataID = numOfRestrictorsDataID;
            this.Initialize();
        }

        private void Initialize()
        {
            // Child item IDs are built from this struct's ID.
            var createName = new EntryIDCreator(this.GetID());
            var unitStrings = new UnitStrings();

            // The condition watches the count item by ID and turns Length and InnerDiameter on
            // only for Three. For example, a count of Two leaves both off.
            var condition = new GCGenericData.EnumOnOffCondition<ENumOfRestrictor>(this._numOfRestrictorsDataID, (numRest) =>
                {
                    return numRest == ENumOfRestrictor.Three;
                });

            // Length starts at 0.1 in metres and shares the struct's read-only state.
            this.Length = new GCGenericData.OnOffDoubleData(
                createName.Create<GCGenericData.OnOffDoubleData>(() => this.Length),
                ConfigResource.RestrictorLength,
                0.1, unitStrings.Get(UnitStrings.Eid.Unit_m), 0.1, 250, 0.1, true, this.IsReadonly(), condition);

            // InnerDiameter starts at 0.01 in millimetres and uses the same condition as Length.
            this.InnerDiameter = new GCGenericData.OnOffDoubleData(
                createName.Create<GCGenericData.OnOffDoubleData>(() => this.InnerDiameter),
                ConfigResource.RestrictorInnerDiameter,
                0.01, unitStrings.Get(UnitStrings.Eid.Unit_mm), 0.01, 6, 0.01, true, this.IsReadonly(), condition);
        }
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The dependency ID is passed along so the changed copy keeps its link to the count
            // item.
            return this.CreateChangedWithParams(value, this.GetID(), this.IsAvailable(), this.IsReadonly(), this._numOfRestrictorsDataID);
        }

        /// <summary>
        /// 依存関係にあるデータが変更された際に発行される検証メソッド
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // While the restrictor is off, any value passes.
            if (!this.IsEnabled(candidateRelatedValues))
            {
                return new GCGenericData.ValidationResult(true);
            }

            return this.Validate(value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            var provider = new GCGenericData.ValueProvider(candidateRelatedValues);
            var numOfRestrictor = default(ENumOfRestrictor);
            // If the count cannot be read as that enum from the candidate values, the restrictor
            // counts as off.
            if (!provider.TryGetEnum<ENumOfRestrictor>(this._numOfRestrictorsDataID, out numOfRestrictor))
            {
                return false;
            }

            // Both conditions are needed: a count of Three and an available struct. For example,
            // Three on an unavailable struct gives false.
            return (numOfRestrictor == ENumOfRestrictor.Three) && this.IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>() { this._numOfRestrictorsDataID };
        }
    }

}
