/*
 * Keeps an ordered list of element values, all judged by a single template element: its
 * CreateChanged returning non-null decides whether a value is accepted on insert or update, its
 * Validate checks each element, and its GetDefault supplies the element type. The list is the only
 * mutable state; Update, Add, Insert, Remove and Clear change it in place, while CreateChanged and
 * CreateChangedByXML leave it alone and return a new instance. Enumeration and
 * GetAllMemberMetaData build a member object per element from the template, by position and value,
 * on every call. The XML methods use the value from GetValue or GetDefault, cast to
 * IValueXelementCreator, both to write XML and to turn parsed XML into a value.
 */
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    public class StructAsCollectionData : IIDDataStructAsCollection 
    {
        private string _id;
        private string _displayName;
        private bool _available = true;
        private bool _isReadonly;
        /// <summary>
        /// The template for every element; all acceptance checks, validation and member creation go
        /// through it.
        /// </summary>
        private IIDDataTypeOfCollection _defaultElement;
        /// <summary>
        /// The list object is never handed out: the second constructor and GetValue each copy its
        /// entries into another list, though the element objects themselves are shared references.
        /// </summary>
        private List<IValueAbstruct> _elements = new List<IValueAbstruct>(); 

        /// <summary>
        /// Constructor. For initial value.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="displayName">DisplayName.</param>
        /// <param name="available">Availability.</param>
        /// <param name="isReadonly">ReadandWrite.</param>
        /// <param name="defaultElement">Default values.</param>
        public StructAsCollectionData(string id, string displayName, bool available, bool isReadonly, IIDDataTypeOfCollection defaultElement)
        {
            _id = id;
            // The display name falls back to the ID when null or empty, e.g. ("Flow", "") displays
            // as "Flow".
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _available = available;
            _isReadonly = isReadonly;
            _defaultElement = defaultElement;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="displayName">DisplayName.</param>
        /// <param name="available">Availability.</param>
        /// <param name="isReadonly">ReadandWrite.</param>
        /// <param name="defaultElement">Default values.</param>
        /// <param name="elements">Member value.</param>
        public StructAsCollectionData(string id, string displayName, bool available, bool isReadonly, IIDDataTypeOfCollection defaultElement, List<IValueAbstruct> elements)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _available = available;
            _isReadonly = isReadonly;
            _defaultElement = defaultElement;
            // The caller's list is copied entry by entry, so later changes to that list do not
            // reach this instance; a null list throws here.
            elements.ForEach(one =>
            {
                _elements.Add(one);
            });
        }

        /// <summary>
        /// GetValue.
        /// </summary>
        /// <returns>IValueAbstruct</returns>
        public IValueAbstruct GetValue()
        {

            // A new list is built so that the returned CollectionValue does not hold _elements
            // itself.
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            _elements.ForEach(one =>
            {
                values.Add(one);
            });

            // 要素のタイプは、デフォルトの要素の内容から取得する。
            IValueAbstruct typeValue = _defaultElement.GetDefault();
            return new CollectionValue(_id, typeValue, values);
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // A value carrying this collection's own ID replaces the whole list; any other ID is
            // taken as the ID of one element to replace in place.
            if (value.GetID() == _id)
            {
                // The replacement must be enumerable as values; a single non-collection value with
                // this ID returns InvalidType and leaves the list untouched.
                IEnumerable<IValueAbstruct> col = value as IEnumerable<IValueAbstruct>;
                if (col == null)
                {
                    return EUpdateResult.InvalidType;
                }
                // The list is cleared before the loop, so values the template rejects are dropped
                // without notice: an input of three values with one rejected leaves two elements
                // and still returns Success.
                _elements.Clear();
                foreach (var newContent in col)
                {
                    if (_defaultElement.CreateChanged(newContent) != null)
                    {
                        _elements.Add(newContent);
                    }
                }
                return EUpdateResult.Success;
            }
            // Only the first element with a matching ID is replaced; if IDs repeat, later ones
            // stay as they were.
            var oldContent = _elements.FirstOrDefault(one => one.GetID() == value.GetID());
            if (oldContent == null)
            {
                return EUpdateResult.InvalidID;
            }
            // The ID lookup runs before the template check, so an unknown ID reports InvalidID
            // even when the type is also wrong.
            if (_defaultElement.CreateChanged(value) == null)
            {
                return EUpdateResult.InvalidType;
            }
            // The position is captured before removal so the new value lands in the same slot,
            // e.g. replacing b in [a, b, c] gives [a, b', c].
            var index = _elements.IndexOf(oldContent);
            _elements.Remove(oldContent);
            _elements.Insert(index,value);
            return EUpdateResult.Success;
        }

        /// <summary>
        /// CreateChanged.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>IIDData</returns>
        public IIDData CreateChanged(IValueAbstruct value)
        {
            if (value.GetID() == _id)
            {
                // 自分の場合は新しく作り直す
                IEnumerable<IValueAbstruct> newProperties = value as IEnumerable<IValueAbstruct>;
                if (newProperties == null)
                {
                    return null;
                }
                // Only existing positions are walked, so the result keeps the current count and
                // order; new values whose IDs match no current element are ignored.
                List<IValueAbstruct> newElements = new List<IValueAbstruct>();
                foreach (var oldProperty in _elements)
                {
                    IValueAbstruct newProperty = newProperties.FirstOrDefault(one => one.GetID() == oldProperty.GetID());
                    if (_defaultElement.CreateChanged(newProperty) == null)
                    {
                        // 新しい値が変更できなかった場合はそのまま入れる
                        newProperty = null;
                    }
                    // An accepted new value replaces the old one; otherwise the old one stays,
                    // e.g. elements [a, b] and input [b'] give [a, b'].
                    IValueAbstruct keptValue = newProperty != null ? newProperty : oldProperty;
                    newElements.Add(keptValue);
                }
                return new StructAsCollectionData(_id, _displayName, _available, _isReadonly, _defaultElement, newElements);
            }
            else
            {
                // 子供の場合は、子供を全部見て、子供がIDに変化を伝えてきた場合にはその子供を差し替える
                List<IValueAbstruct> newElements = new List<IValueAbstruct>();
                foreach (var oldProperty in _elements)
                {
                    // Every element whose ID matches and whose new value the template accepts is
                    // swapped, whereas Update swaps only the first match.
                    IValueAbstruct newProperty = value.GetID() == oldProperty.GetID() && _defaultElement.CreateChanged(value) != null ? value : oldProperty;
                    newElements.Add(newProperty);
                }
                return new StructAsCollectionData(_id, _displayName, _available, _isReadonly, _defaultElement, newElements);
            }
        }

        /// <summary>
        /// GetID.
        /// </summary>
        /// <returns>ID.</returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// GetDisplayName.
        /// </summary>
        /// <returns>DisplayName</returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// GetDefault.
        /// </summary>
        /// <returns>The default values.</returns>
        public IValueAbstruct GetDefault()
        {
            // The default is a StructValue holding one template default, not a CollectionValue, so
            // its shape differs from what GetValue returns.
            List<IValueAbstruct> emptyLists = new List<IValueAbstruct>();
            emptyLists.Add(_defaultElement.GetDefault());
            return new StructValue(_id, emptyLists);
        }

        /// <summary>
        /// Validation.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>Validation result.</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // Any enumerable of values is accepted, whatever its ID.
            IEnumerable<IValueAbstruct> valueEnum = value as IEnumerable<IValueAbstruct>;
            if (valueEnum == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            // Checking stops at the first failing element and returns that element's own result;
            // an empty collection passes.
            foreach (var one in valueEnum)
            {
                IValidationResult result = _defaultElement.Validate(one);
                if (!result.GetResult())
                {
                    return result;
                }
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// Validation.
        /// </summary>
        /// <returns>Validation result.</returns>
        public IValidationResult Validate()
        {
            // Validates the current elements through the copy GetValue builds.
            return Validate(GetValue());
        }

        /// <summary>
        /// IsAvailable.
        /// </summary>
        /// <returns>Availability</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// IsReadonly.
        /// </summary>
        /// <returns>ReadandWrite</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// Range information.
        /// </summary>
        /// <returns>Empty string </returns>
        public string GetRangeInformation()
        {
            return string.Empty;
        }

        /// <summary>
        /// Members are rebuilt on every call from the element at each index, so they reflect the
        /// list as it is at that moment.
        /// </summary>
        private List<IIDData> CreateMembers()
        {
            List<IIDData> optionParameterData = new List<IIDData>();
            for (int n = 0; n < _elements.Count(); n++)
            {
                IIDDataTypeOfCollection member = _defaultElement.CreateChanged(n, _elements[n]);
                optionParameterData.Add(member);
            }
            return optionParameterData;
        }

        /// <summary>
        /// IEnumerator.
        /// </summary>
        /// <returns>IIDData.</returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            return CreateMembers().GetEnumerator();
        }

        /// <summary>
        /// IEnumerable.GetEnumerator.
        /// </summary>
        /// <returns>IEnumerator.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return CreateMembers().GetEnumerator();
        }

        /// <summary>
        /// All member meta data.
        /// </summary>
        /// <returns>The list of IIDMetaData</returns>
        public List<IIDMetaData> GetAllMemberMetaData()
        {
            // One metadata entry per element, in list order.
            List<IIDData> members = CreateMembers();
            List<IIDMetaData> allMemberMetaDataList = new List<IIDMetaData>();

            members.ForEach(one =>
            {
                allMemberMetaDataList.Add(one);
            });
            return allMemberMetaDataList;
        }

        /// <summary>
        /// Add.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>EUpdateResult</returns>
        public EUpdateResult Add(IValueAbstruct value)
        {
            // Appending goes through Insert at Count, so the same template check applies.
            return Insert(_elements.Count, value);
        }

        /// <summary>
        /// Insert.
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>EUpdateResult</returns>
        public EUpdateResult Insert(int index, IValueAbstruct value)
        {
            // A rejected value returns InvalidType and leaves the list unchanged; the index goes
            // straight to List.Insert, which accepts 0 to Count inclusive.
            if (_defaultElement.CreateChanged(value) == null)
            {
                return EUpdateResult.InvalidType;
            }
            _elements.Insert(index, value);
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Remove.
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>EUpdateResult</returns>
        public EUpdateResult Remove(int index)
        {
            // An out-of-range index reports InvalidID instead of throwing.
            if (index < 0 || _elements.Count() <= index)
            {
                return EUpdateResult.InvalidID;
            }
            _elements.RemoveAt(index);
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Clear.
        /// </summary>
        /// <returns>EUpdateResult</returns>
        public EUpdateResult Clear()
        {
            // Always returns Success, even when the list is already empty.
            _elements.Clear();
            return EUpdateResult.Success;
        }

        /// <summary>
        /// DTD processing is prohibited and no resolver is set, so a document with a DOCTYPE throws
        /// XmlException; whitespace-only nodes are skipped, and malformed input throws from Load
        /// without being caught in this class.
        /// </summary>
        private static XElement ParseXml(string xmlValue)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            settings.IgnoreWhitespace = true;
            using (XmlReader reader = XmlReader.Create(new StringReader(xmlValue), settings))
            {
                return XElement.Load(reader);
            }
        }

        /// <summary>
        /// UpdateByXML.
        /// </summary>
        /// <param name="xmlValue">xmlString</param>
        public void UpdateByXML(string xmlValue)
        {
            // The current value serves as the parser: TryCreateChanged builds a value from the
            // XML, which Update then applies; the method returns with nothing changed when the
            // cast or the parse fails, and ignores Update's result.
            IValueXelementCreator valueCreator = GetValue() as IValueXelementCreator;

            if (valueCreator == null)
            {
                return;
            }

            IValueAbstruct value;
            if (!valueCreator.TryCreateChanged(ParseXml(xmlValue), out value))
            {
                return;
            }

            Update(value);
        }

        /// <summary>
        /// Get XML string
        /// </summary>
        /// <returns>XML string</returns>
        public string GetXmlValue()
        {
            IValueXelementCreator valueCreator = GetValue() as IValueXelementCreator;
            if (valueCreator == null)
            {
                return String.Empty;
            }
            // XDocument.ToString does not write the declaration, so the returned text starts at
            // the root element.
            return new XDocument(new XDeclaration("1.0", "utf-8", "true"), valueCreator.CreateXElement()).ToString();

        }

        /// <summary>
        /// Create Changed by Xml.
        /// </summary>
        /// <param name="xmlValue">XMLValue</param>
        /// <returns>IIDDataStruct</returns>
        public IIDDataStruct CreateChangedByXML(string xmlValue)
        {
            // Parsing comes first, so malformed XML throws even when the current value cannot
            // create XML.
            XElement element = ParseXml(xmlValue);
            IValueXelementCreator valueCreator = GetValue() as IValueXelementCreator;

            if (valueCreator == null)
            {
                // Falling back to CreateChanged with the current value rebuilds from the current
                // elements instead of returning this instance.
                return CreateChanged(GetValue()) as IIDDataStruct;
            }

            IValueAbstruct value;
            if (!valueCreator.TryCreateChanged(element, out value))
            {
                return CreateChanged(GetValue()) as IIDDataStruct;
            }

            // The result is cast with as, so it is null if the new instance does not implement
            // IIDDataStruct.
            return CreateChanged(value) as IIDDataStruct;
        }

        /// <summary>
        /// Get Default XML value.
        /// </summary>
        /// <returns>XML string</returns>
        public string GetDefaultXmlValue()
        {
            // The default XML comes from the single-element StructValue that GetDefault returns,
            // not from the current elements.
            IValueXelementCreator valueCreator = GetDefault() as IValueXelementCreator;

            if (valueCreator == null)
            {
                return String.Empty;
            }
            return new XDocument(new XDeclaration("1.0", "utf-8", "true"), valueCreator.CreateXElement()).ToString();
        }
    }
}
