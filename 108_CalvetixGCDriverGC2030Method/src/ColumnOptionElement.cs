/*
 * Holds one column option as a pair of strings, a title and its contents, grouped under the ID
 * "{parent}_OptionData". New values are applied by building a fresh element for the same parent.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ColumnOptionElement : StructDataBase<ColumnOptionElement>
    {
        public static readonly string DATA_ID_FORMAT = "{0}_OptionData";
        private string _parentID;

        public StringData Title { get; private set; }
        public StringData Contents { get; private set; }

        public ColumnOptionElement(string parentID)
            : base(string.Format(DATA_ID_FORMAT, parentID), MethodResource.ColumnOptionElement, true, false)
        {
            this._parentID = parentID;
            this.Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this._parentID);
        }

        private void Initialize()
        {
            // Member IDs are built from the parent ID and the property named in each lambda, so
            // every element built under the same parent gets identical member IDs.
            EntryIDCreator entryIDCreator = new Calvetix.GCDriver.GC2030Config.EntryIDCreator(this._parentID);
            this.Title = new StringData(entryIDCreator.Create<StringData>(() => Title), MethodResource.ColumnOptionTitle, 20, string.Empty, true, false);
            this.Contents = new StringData(entryIDCreator.Create<StringData>(() => Contents), MethodResource.ColumnOptionContents, 26, string.Empty, true, false);
        }

        /// <summary>
        /// Builds a fresh element under the same parent with the given title and contents. This
        /// instance is left unchanged.
        /// </summary>
        internal ColumnOptionElement CreateValueChanged(string title, string contents)
        {
            ColumnOptionElement columnOptionElement = new ColumnOptionElement(this._parentID);
            columnOptionElement.Title.UpdateByStringValue(title);
            columnOptionElement.Contents.UpdateByStringValue(contents);
            return columnOptionElement;
        }
    }
}
