/*
 * Composite data node holding an ordered list of member data items, each identified by ID.
 * GetValue and GetDefault build a StructValue from every member's value in list order. Update and
 * CreateChanged route a value either to all members, when its ID matches the struct's own ID, or
 * to the one direct member whose ID matches. XML reading and writing go through the value returned
 * by GetValue or GetDefault when that value can create and read XElements. Availability and
 * readonly flags propagate down to members that can take them.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCGenericData
{
    public class StructData : IIDDataStruct, IUpdatableMetaData
    {
        private string _id;
        private string _displayName;
        private bool _available = true;
        private bool _isReadonly;

        /// <summary>
        /// Members keep insertion order; every ID lookup takes the first match, so a later member
        /// with a duplicate ID is never reached by ID.
        /// </summary>
        protected List<IIDData> _memberCollection = new List<IIDData>();

        public StructData(string id, string displayName, bool available, bool isReadonly, params IIDData[] members)
        {
            _id = id;
            // An empty or null display name falls back to the ID; for example, ("speed", "") gives
            // a display name of "speed".
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _available = available;
            _isReadonly = isReadonly;
            // Passing null explicitly as the params array leaves the struct with no members.
            if (members != null)
            {
                foreach (var one in members)
                {
                    _memberCollection.Add(one);
                }
            }
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            // The StructValue carries this struct's ID and one value per member, in member order.
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            _memberCollection.ForEach(one =>
                values.Add(one.GetValue()));

            return new StructValue(_id, values);
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // id一致チェック
            if (value.GetID() == this._id)
            {
                IValueStruct valueStruct = value as IValueStruct;
                if (valueStruct == null)
                {
                    return EUpdateResult.InvalidType;
                }
                // Items in the incoming struct with no matching member are skipped; the loop stops
                // at the first member whose update does not return Success and passes that result
                // on.
                foreach (var oneValue in valueStruct)
                {
                    var memberData = _memberCollection.FirstOrDefault(one => one.GetID() == oneValue.GetID());
                    if (memberData != null)
                    {
                        EUpdateResult needCheckResult = memberData.Update(oneValue);
                        if (needCheckResult != EUpdateResult.Success)
                        {
                            return needCheckResult;
                        }
                    }
                }
                return EUpdateResult.Success;
            }

            //自分のメンバーにあるかを教える
            var ret = _memberCollection.FirstOrDefault(one => one.GetID() == value.GetID());
            if (ret == null)
            {
                return EUpdateResult.InvalidID;
            }
            return ret.Update(value);
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // id一致チェック
            if (value.GetID() == this._id)
            {
                IValueStruct valueStruct = value as IValueStruct;
                if (valueStruct == null)
                {
                    // The whole-struct path returns null when the value is not a struct or when
                    // any member has no value with its ID. In that respect it is stricter than
                    // Update, which skips unmatched items.
                    return null;
                }
                List<IIDData> retList = new List<IIDData>();

                foreach (var oneMember in _memberCollection)
                {
                    var val = valueStruct.FirstOrDefault(one => one.GetID() == oneMember.GetID());
                    if (val == null)
                    {
                        return null;
                    }
                    var tempMember = oneMember.CreateChanged(val);
                    retList.Add(tempMember);
                }

                // The copy is built as a plain StructData with the same ID, display name and
                // flags.
                return new StructData(this._id, this._displayName, this._available, this._isReadonly, retList.ToArray());
            }

            List<IIDData> retArrayValue = new List<IIDData>();

            foreach (var oneMember in this._memberCollection)
            {
                // The matching member gets the new value and every other member is recreated from
                // its current value. For example, with members "a" and "b" and a value with ID
                // "b", the result holds a copy of "a" and a changed "b"; if no ID matches, the
                // result is an unchanged copy.
                IValueAbstruct memberValue = (oneMember.GetID() == value.GetID()) ? value : oneMember.GetValue();
                IIDData others = oneMember.CreateChanged(memberValue);
                retArrayValue.Add(others);
            }
            return new StructData(this._id, this._displayName, this._available, this._isReadonly, retArrayValue.ToArray());
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public IValueAbstruct GetDefault()
        {
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            foreach (var one in _memberCollection)
            {
                var val = one.GetDefault();
                values.Add(val);
            }
            return new StructValue(_id, values);
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueStruct valueStruct = value as IValueStruct;
            if (valueStruct == null)
            {
                // A value that is not a struct, or that lacks a value for any member, fails with
                // the invalid-type message; otherwise the first failing member's result is
                // returned.
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            foreach (var oneMenmberInfo in _memberCollection)
            {
                var targeValue = valueStruct.FirstOrDefault(one => one.GetID() == oneMenmberInfo.GetID());
                if (targeValue == null)
                {
                    return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
                }
                IValidationResult ret = oneMenmberInfo.Validate(targeValue);
                if (ret.GetResult() == false)
                {
                    return ret;
                }
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// </summary>
        /// <returns></returns>
        public IValidationResult Validate()
        {
            // Validates the current member values through the same path as an incoming struct
            // value.
            return this.Validate(this.GetValue());
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public bool IsReadonly()
        {
            return _isReadonly;
        }

        public string GetRangeInformation()
        {
            // A struct has no range text of its own.
            return string.Empty;
        }

        public IEnumerator<IIDData> GetEnumerator()
        {
            return _memberCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _memberCollection.GetEnumerator();
        }

        /// <summary>
        /// 直下のメンバーのメタデータを取得する
        /// </summary>
        /// <returns></returns>
        public List<IIDMetaData> GetAllMemberMetaData()
        {
            // A new list is returned, but it holds the same member objects, so changes made
            // through it reach this struct.
            List<IIDMetaData> metadataColection = new List<IIDMetaData>();
            _memberCollection.ForEach(one =>
                metadataColection.Add(one));

            return metadataColection;
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// 
        /// XMLから値を更新する
        /// </summary>
        /// <param name="xmlValue"></param>
        public void UpdateByXML(string xmlValue)
        {
            // The default value serves only as a parser that turns the XML into a value, which is
            // then applied through Update.
            IValueXelementCreator creator = GetDefault() as IValueXelementCreator;
            if (creator == null)
            {
                return;
            }

            try
            {
                // PreserveWhitespace keeps whitespace inside element text when the values are
                // read.
                XElement eachValue = XElement.Parse(xmlValue, LoadOptions.PreserveWhitespace);
                IValueAbstruct newValue;
                // The bool result is not checked; only a null value stops the update.
                creator.TryCreateChanged(eachValue, out newValue);
                if (newValue == null)
                {
                    return;
                }

                Update(newValue);
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// 
        /// インスタンスをXMLにする
        /// </summary>
        /// <returns></returns>
        public string GetXmlValue()
        {
            IValueXelementCreator value = GetValue() as IValueXelementCreator;
            if (value == null)
            {
                return string.Empty;
            }

            XDocument xml = new XDocument(new XDeclaration("1.0", "utf-8", "true"), value.CreateXElement());

            return xml.ToString();
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// 
        /// 値がXmlデータで作られた場合はXMLデータから作った値で作成。特に難しいことはやらない
        /// 
        /// </summary>
        public IIDDataStruct CreateChangedByXML(string xmlValue)
        {
            // Every failure path (no XML-capable default, a null parsed value, or any exception)
            // falls back to a copy built from the current values. The as-cast means a null from
            // CreateChanged is returned as null.
            try
            {
                XElement val = XElement.Parse(xmlValue, LoadOptions.PreserveWhitespace);
                var creator = GetDefault() as IValueXelementCreator;
                if (creator == null)
                {
                    return CreateChanged(GetValue()) as IIDDataStruct;
                }

                IValueAbstruct valueContent;
                creator.TryCreateChanged(val, out valueContent);

                if (valueContent == null)
                {
                    return CreateChanged(GetValue()) as IIDDataStruct;
                }

                return CreateChanged(valueContent) as IIDDataStruct;
            }
            catch
            {
                return CreateChanged(GetValue()) as IIDDataStruct;
            }
        }

        /// <summary>
        /// IStructDataインターフェースの実装
        /// 
        /// 一時的に作成するのに使う特殊処理なので通常使わない
        /// </summary>
        /// <returns></returns>
        public string GetDefaultXmlValue()
        {
            // Same shape as GetXmlValue, but it serializes the member defaults instead of the
            // current values.
            IValueXelementCreator value = GetDefault() as IValueXelementCreator;
            if (value == null)
            {
                return string.Empty;
            }

            XDocument xml = new XDocument(new XDeclaration("1.0", "utf-8", "true"), value.CreateXElement());

            return xml.ToString();
        }

        public void SetAvailable(bool available)
        {
            this._available = available;

            // Only members implementing IUpdatableMetaData receive the flag; other members keep
            // their own. The member list is copied before the calls are made.
            List<IUpdatableMetaData> memberCollection = this._memberCollection.OfType<IUpdatableMetaData>().ToList();
            memberCollection.ForEach(
                one => one.SetAvailable(available));
        }

        public void SetReadonly(bool isReadonly)
        {
            this._isReadonly = isReadonly;

            // Same propagation rule as SetAvailable, applied to the readonly flag.
            List<IUpdatableMetaData> memberCollection = this._memberCollection.OfType<IUpdatableMetaData>().ToList();
            memberCollection.ForEach(
                one => one.SetReadonly(isReadonly));
        }

        /// <summary>
        /// Each pair is keyed by the member's ID, in member order, and duplicate IDs are kept as
        /// separate entries.
        /// </summary>
        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName()
        {
            List<KeyValuePair<string, IIDData>> retDataList = new List<KeyValuePair<string, IIDData>>();
            foreach (var one in this._memberCollection)
            {
                retDataList.Add(new KeyValuePair<string, IIDData>(one.GetID(), one));                    
            }
            return retDataList;
        }
    }
}
