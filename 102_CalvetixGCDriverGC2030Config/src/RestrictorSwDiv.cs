/*
 * A structure of two double entries, Length and InnerDiameter. Their IDs are derived from the
 * structure's own ID, and they take over its available and read-only flags at construction.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericData;


    /// <summary>ֵĸʂ</summary>
    public class RestrictorSwDiv : StructDataBase<RestrictorSwDiv>
    {
        /// <summary>L</summary>
        public DoubleData Length { get; private set; }


        /// <summary>ⲿֱ</summary>
        public DoubleData InnerDiameter { get; private set; }

        /// <summary>Ɂ</summary>
        public RestrictorSwDiv(string id, string displayName, bool isAvailable, bool isReadonly)
            : base(id, displayName, isAvailable, isReadonly)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Entry IDs come from GetID(), so two restrictors built with different ids never share
            // entry IDs.
            var creator = new EntryIDCreator(GetID());
            var unitStrings = new UnitStrings();

            // Length defaults to 1.0 mm, within 0.1 to 250.0 in steps of 0.1. InnerDiameter
            // defaults to 0.15 mm, within 0.01 to 6.0 in steps of 0.01.
            Length = new DoubleData(creator.Create(() => Length), ConfigResource.RestrictorLength
                                              , 1.0, unitStrings.Get(UnitStrings.Eid.Unit_mm), 0.1, 250.0, 0.1, IsAvailable(), IsReadonly());
            InnerDiameter = new DoubleData(creator.Create(() => InnerDiameter), ConfigResource.RestrictorInnerDiameter
                                           , 0.15, unitStrings.Get(UnitStrings.Eid.Unit_mm), 0.01, 6.0, 0.01, IsAvailable(), IsReadonly());
        }

        /// <summary>
        /// Passing the same id, display name and flags means the rebuilt entries get identical IDs
        /// and limits.
        /// </summary>
        public override GCKeyValueMetaData.IIDData CreateChanged(GCKeyValueMetaData.IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), IsReadonly());
        }
    }
}
