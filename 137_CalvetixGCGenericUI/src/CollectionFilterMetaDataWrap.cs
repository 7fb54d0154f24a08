/*
 * Adapts a collection's metadata and values for a grid that shows an extra selector column before
 * each filtered element of a row, meaning each element that implements
 * IMetaDataPossibleStringFilter. The constructor records one map entry per display column: the
 * filter metadata for a selector column, or null for a stored column. Every other method walks
 * that map to translate between display rows and stored rows. GetEntryMetaData and GetDefaultLine
 * describe the display row, and CreateLine and GetValue widen stored rows with computed selector
 * values. GetOriginalValue, GetOriginalValueForSet and the validators strip the selectors out
 * again before handing values to the collection metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// CollectionメタデータにフィルタつきEnumのメタデータが含まれている場合、
    /// UIで利用しやすいオブジェクトモデルに変換するためのクラス
    /// </summary>
    public class CollectionFilterMetaDataWrap
    {
        /// <summary>
        /// Source metadata kept for the wrapper's lifetime; each method reads the entry metadata
        /// and defaults from it again instead of caching them.
        /// </summary>
        IIDMetaDataCollection _collectionMetaData;

        /// <summary>
        /// Flattens a row's metadata into columns: the members of a struct entry in
        /// GetAllMemberMetaData order, or a one-item list holding a non-struct entry itself.
        /// </summary>
        List<IIDMetaData> GetElemetns(IIDMetaData entry)
        {
            IIDMetaDataStruct children = entry as IIDMetaDataStruct;

            if (children == null)
            {
                return new List<IIDMetaData>() { entry };
            }

            List<IIDMetaData> metas = new List<IIDMetaData>();
            foreach (IIDMetaData meta in children.GetAllMemberMetaData())
            {
                metas.Add(meta);
            }

            return metas;
        }

        /// <summary>
        /// 列とnullにアクセスするためのディクショナリー
        /// null → 列名
        /// </summary>
        Dictionary<int, IMetaDataPossibleStringFilter> _indexFilterMetaDataTable = new Dictionary<int, IMetaDataPossibleStringFilter>();


        /// <summary>
        /// Builds the column map with two keys for each filtered element and one key for each other
        /// element. For elements [A (filter), B] it adds 0 → A's filter, 1 → null for A's value and
        /// 2 → null for B, so display column 0 is a selector and display columns 1 and 2 hold
        /// stored values.
        /// </summary>
        public CollectionFilterMetaDataWrap(IIDMetaDataCollection collectionMetaData)
        {
            _collectionMetaData = collectionMetaData;

            IIDMetaData entry = _collectionMetaData.GetEntryMetaData();
            List<IIDMetaData> elements = GetElemetns(entry);

            int i = 0;
            foreach (IIDMetaData ele in elements)
            {
                IMetaDataPossibleStringFilter fil = ele as IMetaDataPossibleStringFilter;
                if (fil != null)
                {
                    _indexFilterMetaDataTable.Add(i, fil);
                    i++;
                }
                // Every element, filtered or not, ends with a null key for its stored value, so
                // afterwards i equals the number of display columns.
                _indexFilterMetaDataTable.Add(i, null);
                i++;
            }
        }

        /// <summary>
        /// Strips selector columns from a display row, keeping only the columns whose map entry is
        /// null. A display row must hold exactly as many items as the map has keys, or the lookup
        /// throws. Non-struct values pass through unchanged; a non-struct entry gets its one item.
        /// </summary>
        IValueAbstruct GetOriginalElementValue(IValueAbstruct value)
        {
            IValueStruct one = value as IValueStruct;
            IValueStruct original = _collectionMetaData.GetEntryMetaData().GetDefault() as IValueStruct;
            if (one == null)
            {
                return value;
            }

            List<IValueAbstruct> items = new List<IValueAbstruct>();
            // index counts display columns; with the map [filter, null, null] a row [selector, a,
            // b] keeps [a, b].
            int index = 0;
            foreach (IValueAbstruct ite in one)
            {
                if (_indexFilterMetaDataTable[index] != null)
                {
                    index++;
                    continue;
                }
                items.Add(ite);
                index++;
            }

            // The stripped items are rebuilt on the entry default so the row keeps the stored
            // struct's identity; a plain entry is the one item left.
            return original != null ? original.CreateChanged(items.ToArray()) : items.First();
        }

        /// <summary>
        /// Sets command should use. not for editing or validation
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValueCollection GetOriginalValueForSet(IValueAbstruct value)
        {
            IValueCollection many = value as IValueCollection;
            IValueCollection manyMetaOriginalValue = _collectionMetaData.GetDefault() as IValueCollection;

            // A value, or a collection default, that is not a collection yields null rather than
            // an empty collection.
            if (manyMetaOriginalValue == null || many == null)
            {
                return null;
            }

            List<IValueAbstruct> items = new List<IValueAbstruct>();
            foreach (IValueAbstruct one in many)
            {
                IValueAbstruct originalOne = GetOriginalElementValue(one);
                items.Add( originalOne);
            }

            // When the entry metadata implements IMetaDataCollectionElementIgnoreInSet, the
            // stripped rows are reshaped by its ConvertToValueSetFormat before the collection is
            // rebuilt; GetOriginalValue skips this step.
            IMetaDataCollectionElementIgnoreInSet ignoreElement = _collectionMetaData.GetEntryMetaData() as IMetaDataCollectionElementIgnoreInSet;
            items = ignoreElement != null ? ignoreElement.ConvertToValueSetFormat(items) : items;

            return manyMetaOriginalValue.CreateChanged(items);
        }

        /// <summary>
        /// Converts a whole display collection back to stored form row by row and rebuilds it on
        /// the collection default; null when either the value or that default is not a collection.
        /// </summary>
        public IValueCollection GetOriginalValue(IValueAbstruct value)
        {
            IValueCollection many = value as IValueCollection;
            IValueCollection manyMetaOriginalValue = _collectionMetaData.GetDefault() as IValueCollection;

            if (manyMetaOriginalValue == null || many == null)
            {
                return null;
            }

            List<IValueAbstruct> items = new List<IValueAbstruct>();
            foreach (IValueAbstruct one in many)
            {
                 items.Add( GetOriginalElementValue(one));
            }

            return manyMetaOriginalValue.CreateChanged(items);
        }


        /// <summary>
        /// バリデーション用のオブジェクト返し
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValidationResult ValidateCollection(IValueAbstruct value)
        {
            IValueCollection originalValue = GetOriginalValue(value);
            // A value that cannot be converted back does not reach the collection metadata; it
            // gets a ValidationResult built with true instead.
            if (originalValue == null)
            {
                return new ValidationResult(true);
            }

            return _collectionMetaData.Validate(originalValue);
        }

        /// <summary>
        /// Validates one display row by stripping its selector columns and passing the stored row
        /// to the entry metadata.
        /// </summary>
        public IValidationResult ValidateLine(IValueAbstruct value)
        {
            IValueAbstruct originalValue = GetOriginalElementValue(value);
            return _collectionMetaData.GetEntryMetaData().Validate(originalValue);
        }

        /// <summary>
        /// Builds the default display row from each element's default, putting a selector value
        /// before filtered elements whose filter list is non-empty.
        /// </summary>
        public IValueAbstruct GetDefaultLine()
        {
            IIDMetaData entry = _collectionMetaData.GetEntryMetaData();
            List<IIDMetaData> elements = GetElemetns(entry);

            // No columns, or a single column that is not a filter, gives no display row, so the
            // caller gets null.
            if (elements.Count() == 0)
            {
                return null;
            }
            if(elements.Count() == 1)
            {
                IMetaDataPossibleStringFilter fil = elements.FirstOrDefault() as IMetaDataPossibleStringFilter;
                if(fil == null){
                    return null;
                }
            }

            List<IValueAbstruct> defaultLines = new List<IValueAbstruct>();

            foreach (IIDMetaData ele in elements)
            {
                IValueAbstruct defa = ele.GetDefault();
                IMetaDataPossibleStringFilter filter = ele as IMetaDataPossibleStringFilter;
                // A filter with an empty list gets no selector here, and a filtered element whose
                // default is not a string value contributes only its default.
                if (filter != null && 0 < filter.GetFilter().Count())
                {
                    IValueString defaString = defa as IValueString;
                    if (defaString == null)
                    {
                        defaultLines.Add(defa);
                        continue;
                    }

                    // The selector starts at the value GetFilterValue derives from the default
                    // string. For an element with ID Color whose default string is s, the row
                    // gains ColorFilter = GetFilterValue(s) followed by s.
                    string filteroString = filter.GetFilterValue(defaString.GetValue());

                    StringValue defaultFilterValue = new StringValue(ele.GetID() + "Filter", filteroString);
                    defaultLines.Add(defaultFilterValue);
                    defaultLines.Add(defa);
                }
                else
                {
                    defaultLines.Add(defa);
                }
                
            }

            return new StructValue(entry.GetID(), defaultLines);
        }

        public string GetID()
        {
            return _collectionMetaData.GetID();
        }

        public string GetDisplayName()
        {
            return _collectionMetaData.GetDisplayName();
        }

        public bool IsReadOnly()
        {
            return _collectionMetaData.IsReadonly();
        }

        public string GetRangeInformation()
        {
            return _collectionMetaData.GetRangeInformation();
        }

        public bool IsVisible()
        {
            IMetaDataVisible visibleMeta = _collectionMetaData as IMetaDataVisible;
            if (visibleMeta == null)
            {
                return true;
            }

            return visibleMeta.IsVisible();
        }

        /// <summary>
        /// 行の型
        /// </summary>
        /// <returns></returns>
        public IIDMetaData GetEntryMetaData()
        {
            IIDMetaData entry = _collectionMetaData.GetEntryMetaData();

            // A map with one key, or with no filter entries, is returned as the plain entry with no
            // selector columns.
            if (_indexFilterMetaDataTable.Count() == 1 || _indexFilterMetaDataTable.Where(one => one.Value != null).Count() == 0)
            {
                //StructじゃないからFilterなし
                return entry;
            }
            
            // Walks the map in enumeration order, with metaIndex pointing at the current element.
            // A filter key does not advance metaIndex, so the null key that follows it picks up
            // the same element as its stored column.
            List<IIDMetaData> elements = GetElemetns(entry);

            List<IIDData> children = new List<IIDData>();
            int metaIndex = 0;
            foreach (var filterMeta in _indexFilterMetaDataTable)
            {
                if (filterMeta.Value == null && elements[metaIndex] is IIDData)
                {
                    children.Add((IIDData)elements[metaIndex]);
                    metaIndex++;
                }
                else
                {
                    // The selector column becomes enum metadata whose ID is the element ID plus
                    // "Filter", whose default is the first filter name's value and whose choices
                    // are all the filter names.
                    List<INamedString> columnFilterNames = filterMeta.Value.GetFilter().ToList();

                    //filterでフィルタされていないものは変更を添加しにくいので
                    if (columnFilterNames.Count == 0)
                    {
                        continue;
                    }

                    EnumData filter = new EnumData(
                        elements[metaIndex].GetID() + "Filter",
                        filterMeta.Value.GetFilterName(),
                        columnFilterNames.First().GetValue(),
                        columnFilterNames,
                        true, false);

                    children.Add(filter);
                }
            }

            // The display row metadata takes the collection's ID, display name, availability and
            // read-only flag, not the entry's.
            StructData result = new StructData(GetID(), GetDisplayName(),
                          _collectionMetaData.IsAvailable(),
                          _collectionMetaData.IsReadonly(),
                          children.ToArray());

            return result;
        }

        /// <summary>
        /// Widens one stored row into a display row built on GetDefaultLine; null when there is no
        /// default display row.
        /// </summary>
        IValueStruct CreateLine(IValueAbstruct originalLine)
        {
            IValueStruct defaultValue = GetDefaultLine() as IValueStruct;
            if (defaultValue == null)
            {
                return null;
            }
            List<IValueAbstruct> defaultItems = new List<IValueAbstruct>();
            foreach (IValueAbstruct item in defaultValue)
            {
                defaultItems.Add(item);
            }

            IValueStruct currentValue = originalLine as IValueStruct;
            List<IValueAbstruct> items = new List<IValueAbstruct>();
            // A non-struct stored line against a struct entry cannot be split into columns, so the
            // default display row is returned in its place.
            if (currentValue == null)
            {
                // A plain entry is the one stored item of its row.
                if (_collectionMetaData.GetEntryMetaData() is IIDMetaDataStruct)
                {
                    return defaultValue;
                }
                items.Add(originalLine);
            }
            else
            {
                foreach (IValueAbstruct item in currentValue)
                {
                    items.Add(item);
                }
            }

            List<IValueAbstruct> buildList = new List<IValueAbstruct>();

            int listItemIndex = 0;
            // Null keys copy the next stored item and advance; a filter key reads that same item
            // without advancing, so the selector is derived from the value it precedes. Stored [s,
            // M] with the map [filter, null, null] becomes [GetFilterValue(s), s, M].
            foreach (var filterMeta in _indexFilterMetaDataTable)
            {
                if (filterMeta.Value == null)
                {
                    buildList.Add(items[listItemIndex]);
                    listItemIndex++;
                    continue;
                }

                IValueString current = items[listItemIndex] as IValueString;
                // The selector is made by changing the default row's value at the same display
                // index, which keeps its ID. If either value is not a string value, no selector is
                // added for that column.
                var originalFilter = defaultItems[filterMeta.Key] as IValueString;

                if (current != null && originalFilter != null)
                {
                    buildList.Add(originalFilter.CreateChanged(filterMeta.Value.GetFilterValue(current.GetValue())));
                }
            }

            return (IValueStruct)defaultValue.CreateChanged(buildList.ToArray());
        }

        /// <summary>
        /// Returns the stored collection as display rows. Metadata that is not IIDDataCollection,
        /// or whose value is not a collection, gives the collection default. When the wrapped entry
        /// metadata is not IIDDataStruct, or there is no struct default line, the stored collection
        /// is returned unchanged.
        /// </summary>
        public IValueAbstruct GetValue()
        {
            IIDDataCollection manyData = _collectionMetaData as IIDDataCollection;
            if (manyData == null)
            {
                return _collectionMetaData.GetDefault();
            }

            IValueCollection coll = manyData.GetValue() as IValueCollection;
            if (coll == null)
            {
                return _collectionMetaData.GetDefault();
            }

            IIDDataStruct entryData = GetEntryMetaData() as IIDDataStruct;
            IValueStruct defaultLine = GetDefaultLine() as IValueStruct;

            if (entryData == null || defaultLine == null)
            {
                return coll;
            }

            //Collectionにフィルターのデータがないので、補完
            List<IValueAbstruct> items = new List<IValueAbstruct>();
            // Each stored line is widened by CreateLine, and the result is a new CollectionValue
            // whose default row is the display default line.
            foreach (var one in coll)
            {
                items.Add((IValueAbstruct)CreateLine(one));
            }
            
            return new CollectionValue(GetID(), GetDefaultLine(), items);
        }

        /// <summary>
        /// True only for a display column whose map key holds filter metadata.
        /// </summary>
        public bool IsFilter(int columnNo)
        {
            return _indexFilterMetaDataTable.ContainsKey(columnNo) && _indexFilterMetaDataTable[columnNo] != null;
        }

        /// <summary>
        /// Lists the filter's named values narrowed by filterValue; a column number outside the map
        /// gives an empty list.
        /// </summary>
        public List<INamedString> GetFilteredNamedValues(int columnNo, string filterValue)
        {
            if(!_indexFilterMetaDataTable.ContainsKey(columnNo))
            {
                return new List<INamedString>();
            }
            return _indexFilterMetaDataTable[columnNo].GetFilteredNamedValues(filterValue).ToList();
        }

    }
}
