/*
 * Base for metadata describing a structure of type T whose members are themselves metadata
 * objects. Nearly all work on the members is handed to a StructDataAccessor<T> created in the
 * constructor: reading the combined value, applying member updates, cloning, building defaults,
 * validating and listing members. A value carrying the structure's own ID is treated as an
 * IValueStruct and applied member by member, while a value carrying any other ID is passed
 * straight to the accessor. Enumerating the structure asks the accessor for a new member list each
 * time, and the flag setters, dependency lookup and GetMembers all go through that enumeration.
 * The XML methods convert values to and from XML through IValueXelementCreator, using the default
 * value as the parsing template.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData.StructAccessor;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 構造体データのベースクラス。
    /// </summary>
    /// <typeparam name="T">構造体の型</typeparam>
    public class StructDataBase<T> : IIDDataStruct, IUpdatableMetaData
    {
        /// <summary>
        /// 対象となる構造体にアクセスするメソッド群フィールド
        /// </summary>
        private StructDataAccessor<T> _accessor;

        /// <summary>
        /// バッキングフィールド
        /// </summary>
        private string _id;

        /// <summary>
        /// バッキングフィールド
        /// </summary>
        private string _displayName;

        /// <summary>
        /// バッキングフィールド
        /// </summary>
        private bool _isReadonly;

        /// <summary>
        /// 構造体にアクセスするメソッド群を取得する
        /// </summary>
        /// <returns></returns>
        protected StructDataAccessor<T> GetAccessor()
        {
            return this._accessor;
        }

        /// <summary>
        /// 利用可否設定
        /// </summary>
        /// <param name="available">利用状態にするときはtrue/利用状態にしないときはfalse</param>
        public void SetAvailable(bool available)
        {
            // The own flag is set first and then pushed to each direct member that accepts it. A
            // member that is itself a StructDataBase passes the flag on to its own members, so
            // nested structures built on this class follow as well.
            this._available = available;
            var members = GetMembers<IUpdatableMetaData>();
            members.ForEach((one) => one.SetAvailable(available));
        }

        /// <summary>
        /// Readonly設定
        /// </summary>
        /// <param name="isReadonly">Readonly状態にするときはtrue/Readonly状態にしないときはfalse</param>
        public void SetReadonly(bool isReadonly)
        {
            // Uses the same propagation as SetAvailable, applied to the read-only flag.
            this._isReadonly = isReadonly;
            var members = GetMembers<IUpdatableMetaData>();
            members.ForEach((one) => one.SetReadonly(isReadonly));
        }

        private bool _available = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">名称</param>
        /// <param name="available">利用可否</param>
        /// <param name="isReadonly">Readonly可否</param>
        public StructDataBase(string id, string displayName, bool available, bool isReadonly)
        {
            this._id = id;
            this._displayName = displayName;
            this._available = available;
            this._isReadonly = isReadonly;
            // The accessor is created once here and never replaced; every other method relies on
            // it being present.
            this._accessor = new StructDataAccessor<T>();
        }

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <returns>値</returns>
        public virtual IValueAbstruct GetValue()
        {
            return this._accessor.GetValue(this);
        }

        /// <summary>
        /// 構造体のMetaDataの更新を行う。
        /// valueがIValueStructの場合、IValueStructを構成するIValueAbstructをもとに、MetaDataの更新を行う。
        /// valueがIValueAbstructの場合、valueのメンバの情報をもとにMetaDataの更新を行う。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>処理結果</returns>
        public virtual EUpdateResult Update(IValueAbstruct value)
        {
            // Values for the structure's own ID must be IValueStruct. Each contained member value
            // is applied in order, and the first non-Success result is returned at once, leaving
            // the members applied before it already changed.
            if (this._id == value.GetID())
            {
                var valueStruct = value as IValueStruct;
                if (valueStruct == null)
                {
                    return EUpdateResult.InvalidType;
                }
                foreach (var one in valueStruct)
                {
                    EUpdateResult result = this._accessor.Update(this, one);
                    if (result != EUpdateResult.Success)
                    {
                        return result;
                    }
                }
                return EUpdateResult.Success;
            }
            // Any other ID is treated as a member's ID and handed to the accessor, which decides
            // the result.
            return this._accessor.Update(this, value);
        }

        /// <summary>
        /// 値変更時のメタデータのクローン作成
        /// </summary>
        /// <param name="value">新しい値</param>
        /// <returns>最新化されたメタデータ</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value);
        }

        /// <summary>
        /// 値変更時のメタデータのクローン作成
        /// </summary>
        /// <param name="value">新しい値</param>
        /// <param name="constructor_parameters">派生クラスのコンストラクタに渡すパラメータ</param>
        /// <returns>最新化されたメタデータ</returns>
        public IIDData CreateChangedWithParams(IValueAbstruct value, params object[] constructor_parameters)
        {
            // The accessor makes the copy, using the extra parameters for a derived class's
            // constructor. The new value is then written into the copy only, so this instance is
            // unchanged.
            var copied = this._accessor.CreateClone(this, constructor_parameters);
            this.UpdateCopiedData(copied, value);
            return copied;
        }

        private void UpdateCopiedData(IIDData copied, IValueAbstruct value)
        {
            //自IDの場合
            if (value.GetID() == this._id)
            {
                // A non-struct value with the structure's own ID leaves the copy as cloned.
                // Per-member results from the accessor are ignored here, unlike in Update.
                var valueStruct = value as IValueStruct;
                if (valueStruct == null)
                {
                    return;
                }
                //一個ずつ更新するため、メンバの依存があっても、正しい値にならないことがある。
                //メニューオーナー側が、更新処理が終わったあと、正しい値に更新するようにしないといけない。
                foreach (var one in valueStruct)
                {
                    this._accessor.Update(copied, one);
                }
                return;
            }

            //メンバのIDの場合
            foreach (IIDData metadata in this.GetAllMemberMetaData())
            {
                // For a member ID, every metadata returned by GetAllMemberMetaData is written into
                // the copy: the matching member gets the new value and every other one gets its
                // current value from this instance. Example: with A=1, B=2 and a new value B=5,
                // the copy receives A=1 and B=5.
                IValueAbstruct tempvalue = metadata.GetID() == value.GetID() ? value : metadata.GetValue();
                this._accessor.Update(copied, tempvalue);
            }
        }

        /// <summary>
        /// IDを返す
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// 表示名を返す
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }

        /// <summary>
        /// 構造体のデフォルト値を返す。
        /// 派生クラスのデフォルトコンストラクタを動的に呼ぶため、派生クラスはデフォルトコンストラクタを定義しなければならない。
        /// </summary>
        /// <returns>デフォルト値</returns>
        public virtual IValueAbstruct GetDefault()
        {
            return this._accessor.CreateDefaultValue(this);
        }

        /// <summary>
        /// バリデート対象と同じ階層にあるIDと、その値のListを作る
        /// </summary>
        /// <param name="value">バリデーション対象の値</param>
        /// <returns>関連するIDと、その現在値の一覧</returns>
        private List<IValueAbstruct> GetRelatedMemebers(IValueAbstruct value)
        {
            // Collects the distinct IDs named by direct members that implement
            // IMetaDataDependentValidate, in first-seen order, then resolves each ID to a value.
            var service = new DataSearchService();
            var list = new List<IValueAbstruct>();
            var relatedIds = new List<string>();
            foreach (var one in this)
            {
                var dependentMetaData = one as IMetaDataDependentValidate;
                if (dependentMetaData != null)
                {
                    var ids = dependentMetaData.GetRelatedIDs();
                    foreach (var id in ids)
                    {
                        if (!relatedIds.Contains(id))
                        {
                            relatedIds.Add(id);
                        }
                    }
                }
            }
            foreach (var id in relatedIds)
            {
                // A value found inside the candidate value wins, so validation sees the proposed
                // change. Otherwise the current value of the matching metadata in this structure
                // is used, and an ID found in neither place is left out.
                var relatedValue = service.Find(value, id);
                if (relatedValue != null)
                {
                    list.Add(relatedValue);
                    continue;
                }

                var relatedMetaData = service.Find((IIDData)this, id);
                if (relatedMetaData != null)
                {
                    IValueAbstruct tempValue = relatedMetaData.GetValue();
                    list.Add(tempValue);
                    continue;
                }
            }
            return list;
        }

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <param name="value">バリデート対象の値</param>
        /// <returns>バリデートの結果</returns>
        public virtual IValidationResult Validate(IValueAbstruct value)
        {
            //structの直下のメンバ同士の依存のみを扱う。深い依存関係は、それぞれクラスで実装しないといけない。
            var relatedList = GetRelatedMemebers(value);
            return this._accessor.Validate(this, value, relatedList);
        }

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <param name="externalRefValues">依存値の外部参照値リスト</param>
        /// <param name="value">バリデート対象の値</param>
        /// <returns>バリデートの結果</returns>
        protected IValidationResult ValidateWithRefValues(List<IValueAbstruct> externalRefValues, IValueAbstruct value)
        {
            //structの直下のメンバ同士の依存のみを扱う。深い依存関係は、それぞれクラスで実装しないといけない。
            //自structの依存先と外部参照依存先の両方を依存先リストに含めている
            var relatedList = GetRelatedMemebers(value);
            // External values are appended after the structure's own related values, so the list
            // can hold two entries for the same ID.
            relatedList.AddRange(externalRefValues);
            return this._accessor.Validate(this, value, relatedList);
        }

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <returns>バリデートの結果</returns>
        public IValidationResult Validate()
        {
            // Goes through the virtual Validate, so an override in a derived class also applies
            // when checking the current value.
            return this.Validate(this.GetValue());
        }

        /// <summary>
        /// 利用可否を返す
        /// </summary>
        /// <returns>利用可能な時trueを返す</returns>
        public bool IsAvailable()
        {
            return this._available;
        }

        /// <summary>
        /// Readonly可否を返す
        /// </summary>
        /// <returns>Readonlyの時trueを返す</returns>
        public bool IsReadonly()
        { 
            return this._isReadonly;
	    }

        /// <summary>
        /// 入力できる値のレンジ情報を返す
        /// </summary>
        /// <returns>入力できる値のレンジ情報</returns>
        public string GetRangeInformation()
        {
            //構造体や、別の意味のあるoffframe等はレンジを返すわけにいかない。
            return string.Empty;
        }

        /// <summary>
        /// 構造体に含まれる、メタデータ（このメタデータを含む）をKEYVALUE形式で返す。構造体に含まれるメタデータはKEYにpropertyのIDをつなげたIDになる。
        /// </summary>
        /// <returns>構造体に含まれる、メタデータ（このメタデータを含む）をKEYVALUE形式で返す。</returns>
        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName()
        {
            return this._accessor.CreatePropertyNameDataList(this);
        }

        /// <summary>
        /// It is recommend not to use this.The reason is internal reflection runs for each call.
        /// Cost high.Please use GetDataListWithPropertyName if you need.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            // Each enumeration asks the accessor for a fresh list, so GetMembers,
            // GetRelatedMemebers and the flag setters pay that cost on every call.
            return this._accessor.CreateDataList(this).GetEnumerator();
        }

        /// <summary>
        /// It is recommend not to use this.The reason is internal reflection runs for each call.
        /// Cost high.Please use GetDataListWithPropertyName if you need.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._accessor.CreateDataList(this).GetEnumerator();
        }

        /// <summary>
        /// 含まれているInnerproperty及びネストしたpropertyから、NCDataを含む中身以下のNCData/NCStructを含めて全件返す。
        /// </summary>
        /// <returns></returns>
        public List<IIDMetaData> GetAllMemberMetaData()
        {
            return this._accessor.GetAllMemberMetaData(this);
        }

        #region レシピ転送IF

        /// <summary>
        /// Xmlから、自分自身に値を転送する。
        /// </summary>
        /// <param name="xmlValue"></param>
        public void UpdateByXML(string xmlValue)
        {
            // The default value is the template whose TryCreateChanged reads the element. If the
            // default cannot read XML, the call silently does nothing.
            var structures = this.GetDefault() as IValueXelementCreator;
            if (structures == null)
            {
                return;
            }

            try
            {
                // Whitespace in the text is preserved. Any exception in this block, including one
                // from null or malformed XML, is swallowed, so the caller gets no indication
                // either way.
                var element = XElement.Parse(xmlValue, LoadOptions.PreserveWhitespace);
                IValueAbstruct tempValue;
                structures.TryCreateChanged(element, out tempValue);
                if (tempValue == null)
                {
                    return;
                }
                // The parsed value is applied through Update, whose result is ignored, and
                // GetValueResolver then runs on this instance after the update.
                this.Update(tempValue);
                GetValueResolver resolver = new GetValueResolver();
                resolver.Resolve(this);
            }
            catch{/*参照先IDが見つからない場合の対応*/ }
        }

        /// <summary>
        /// Xmlを出力する。
        /// </summary>
        public string GetXmlValue()
        {
            // Serialises the current value. A value that cannot create elements gives an empty
            // string.
            var structures = this.GetValue() as IValueXelementCreator;
            if (structures == null)
            {
                return string.Empty;
            }
            var declaration = new XDeclaration("1.0", "utf-8", "true");
            var doc = new XDocument(declaration, structures.CreateXElement());
            return doc.ToString();
        }

        /// <summary>
        /// レシピ転送IFのためのメソッド
        /// Xmlを渡されたら、Xmlの内容を採用した構造体を返す。
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns>Xmlを渡されたら、Xmlの内容を採用した構造体を返す。</returns>
        public virtual IIDDataStruct CreateChangedByXML(string xmlValue)
        {
            // Every path returns a changed copy and leaves this instance as it is. Empty input, a
            // default that cannot read XML, a parse that yields no value, or any exception all
            // fall back to a copy holding the current value.
            if (string.IsNullOrEmpty(xmlValue))
            {
                return this.CreateChanged(this.GetValue()) as IIDDataStruct;
            }
            try
            {
                var element = XElement.Parse(xmlValue, LoadOptions.PreserveWhitespace);
                var deafaultStruct = this.GetDefault() as IValueXelementCreator;
                if (deafaultStruct == null)
                {
                    return this.CreateChanged(this.GetValue()) as IIDDataStruct;
                }
                IValueAbstruct value;
                deafaultStruct.TryCreateChanged(element, out value);
                if (value == null)
                {
                    return this.CreateChanged(this.GetValue()) as IIDDataStruct;
                }
                // The copy is built from the parsed value. The as casts give null if CreateChanged
                // returns something that is not an IIDDataStruct.
                return this.CreateChanged(value) as IIDDataStruct;
            }
            catch{/*参照先IDが見つからない場合の対応*/}
            return this.CreateChanged(this.GetValue()) as IIDDataStruct;
        }

        /// <summary>
        /// デフォルト値のXmlを返す。（各メタデータのpossibleValuesをもとに補完した値のXml）
        /// </summary>
        /// <returns></returns>
        public string GetDefaultXmlValue()
        {
            // The default is put into a copy and the resolver runs on that copy, so this
            // instance's values are not touched.
            var newStructure = this.CreateChanged(this.GetDefault());
            GetValueResolver resolver = new GetValueResolver();
            resolver.Resolve(newStructure);
            var structures = newStructure.GetValue() as IValueXelementCreator;
            if (structures == null)
            {
                return string.Empty;
            }
            var declaration = new XDeclaration("1.0", "utf-8", "true");
            var doc = new XDocument(declaration, structures.CreateXElement());
            return doc.ToString();
        }

        #endregion

        /// <summary>
        /// 指定した型のメンバを取得する。
        /// 三階層以上の深い構造の場合、子構造が持っているメンバを取得しない。
        /// </summary>
        /// <typeparam name="memberType">取得するメンバの型</typeparam>
        protected List<memberType> GetMembers<memberType>() where memberType : class
        {
            // Filters the accessor's direct member list by type with an as cast, keeping the
            // accessor's order and skipping members of other types.
            var members = new List<memberType>();
            foreach (var one in this)
            {
                var member = one as memberType;
                if (member != null)
                {
                    members.Add(member);
                }
            }

            return members;
        }
    }
}
