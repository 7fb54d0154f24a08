/*
 * Holds an ordered list of IIDData entries that all follow one template entry of type T, and
 * converts it to and from a CollectionValue. The template builds each entry from a value through
 * its CreateChanged, supplies the entry default and validates every row. An
 * ICollectionDataValidator adds a collection-wide check once the rows pass. Update, Add, RemoveAll
 * and Clear change this instance in place, while CreateChanged returns a new CollectionData with
 * the same settings. Every access to the list locks on the list object itself, and GetValue and
 * GetEnumerator work on copies taken under that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// <typeparamref name="T"/> はリストで扱うメタ情報を指します。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CollectionData<T> : IIDDataCollection, IUpdatableMetaData where T : class, IIDData
    {
        /// <summary>
        /// Template entry of type T. It is never replaced after construction and is shared by
        /// reference with every copy made by CreateChanged.
        /// </summary>
        private T _defaultElement;
        private bool _isReadonly;
        /// <summary>
        /// Never null after construction, because a null argument is replaced with a
        /// NullCollectionDataValidator.
        /// </summary>
        private ICollectionDataValidator _validator;

        private string _id = string.Empty;
        private string _displayName = string.Empty;
        /// <summary>
        /// The entries. This list object is also the lock for all reads and writes of its contents;
        /// the flag and name fields are not guarded by it.
        /// </summary>
        private List<IIDData> _elements = new List<IIDData>();
        private bool _available = true;

        /// <summary>
        /// CollectionData クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">Collection の ID</param>
        /// <param name="displayName">ディスプレイ名</param>
        /// <param name="defaultEntry">リストの雛形となるメタ情報</param>
        /// <param name="available">有効かどうか</param>
        /// <param name="isReadonly">読み取り専用かどうか</param>
        /// <param name="validator">バリデータ</param>
        /// <param name="entries">初期リスト</param>
        public CollectionData(string id, string displayName, T defaultEntry, bool available, bool isReadonly, ICollectionDataValidator validator, params IIDData[] entries)
        {
            _id = id;
            _displayName = displayName;
            _defaultElement = defaultEntry;
            _available = available;
            _isReadonly = isReadonly;
            // Validate calls _validator without a null check, so a null argument is swapped for
            // NullCollectionDataValidator here.
            _validator = validator != null ? validator : new NullCollectionDataValidator();

            // Entries are copied in their given order, so row numbers in Validate follow the order
            // of the params array.
            lock (_elements)
            {
                foreach (IIDData one in entries)
                {
                    _elements.Add(one);
                }
            }
        }

        /// <summary>
        /// CollectionData クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">Collection の ID</param>
        /// <param name="displayName">ディスプレイ名</param>
        /// <param name="defaultEntry">リストの雛形となるメタ情報</param>
        /// <param name="available">有効かどうか</param>
        /// <param name="isReadonly">読み取り専用かどうか</param>
        /// <param name="entries">初期リスト</param>
        public CollectionData(string id, string displayName, T defaultEntry, bool available, bool isReadonly, params IIDData[] entries)
            : this(id, displayName, defaultEntry, available, isReadonly, new NullCollectionDataValidator(), entries)
        {
        }

        /// <summary>
        /// EntryMetaData
        /// </summary>
        public T EntryMetaData
        {
            get { return _defaultElement; }
        }

        /// <summary>
        /// 指定した位置の要素を取得します。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T GetElement(int index)
        {
            lock (_elements)
            {
                // An index at or past the end gives null, the default for the class type T,
                // instead of throwing.
                if (_elements.Count() <= index)
                {
                    return default(T);
                }

                // The list holds IIDData, so an entry that is not a T also comes back as null
                // through the as cast.
                return _elements[index] as T;
            }
        }

        /// <summary>
        /// Validater
        /// </summary>
        protected ICollectionDataValidator Validator
        {
            get { return _validator; }
        }

        #region IIDDataCollection メンバ

        /// <summary>
        /// 全てのメタ情報から値を取得します。
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            lock (_elements)
            {
                // Each entry's value is collected under the lock, so the CollectionValue reflects
                // one consistent state of the list.
                _elements.ForEach(one => values.Add(one.GetValue()));
            }

            // The entry part of the result comes from the template's GetDefault, while GetDefault
            // below uses the template's GetValue instead.
            IValueAbstruct entryValue = _defaultElement.GetDefault();

            return new CollectionValue(_id, entryValue, values);
        }

        /// <summary>
        /// 値に沿ってコレクションを更新します。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>コレクションの更新処理結果</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // Only an IValueCollection is accepted; any other value leaves the list untouched and
            // reports InvalidType.
            IValueCollection valueCollection = value as IValueCollection;

            if (valueCollection == null)
            {
                return EUpdateResult.InvalidType;
            }

            // 全要素を更新してcreatedMetaDataListにAddする
            List<IIDData> createdMetaDataList = new List<IIDData>();
            // Every incoming row is turned into an entry by the template, with no ID filter,
            // unlike CreateChanged below, which drops rows whose ID differs.
            foreach (IValueAbstruct entry in valueCollection)
            {
                IIDData createdEntry = _defaultElement.CreateChanged(entry);
                createdMetaDataList.Add(createdEntry);
            }

            // The new entries are built outside the lock and swapped in at once, so readers never
            // see a half-filled list. If the template's CreateChanged throws first, the old
            // entries stay in place.
            lock (_elements)
            {
                _elements.Clear();
                _elements.AddRange(createdMetaDataList);
            }

            return EUpdateResult.Success;
        }

        /// <summary>
        /// 値に沿って新しいメタ情報を作成します。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>作成したメタ情報</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // A value that is not a collection gives null instead of a new instance.
            IValueCollection valueCollection = value as IValueCollection;

            if (valueCollection == null)
            {
                return null;
            }

            List<IIDData> createdMetaDataList = new List<IIDData>();
            foreach (IValueAbstruct entry in valueCollection)
            {
                // Rows whose ID is not the template's ID are dropped silently. For example, rows
                // with IDs A, B, A under template A give a two-entry copy.
                if (entry.GetID() != _defaultElement.GetID())
                {
                    continue;
                }
                else
                {
                    IIDData createdEntry = _defaultElement.CreateChanged(entry);
                    createdMetaDataList.Add(createdEntry);
                }
            }

            // The copy is given this instance's validator, so the result checks with the same
            // collection-level rules.
            return new CollectionData<T>(_id, _displayName, _defaultElement, _available, _isReadonly, _validator, createdMetaDataList.ToArray());
        }

        /// <summary>
        /// ID取得
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// 表示名取得
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// リストの雛形から、空のコレクションを取得します。
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetDefault()
        {
            // The empty collection carries the template's current value as its entry value, and no
            // rows.
            return new CollectionValue(_id, _defaultElement.GetValue(), new List<IValueAbstruct>());
        }

        /// <summary>
        /// リストのバリデーションを行います。
        /// </summary>
        /// <param name="value">バリデーションを行う値</param>
        /// <returns>検証結果</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // Rows are checked in order, and the method returns early on the first wrong ID or the
            // first failing simple result. Composite results are gathered across all rows. Only
            // when none of them failed is the collection-level validator consulted.
            IValueCollection valueCollection = value as IValueCollection;

            if (valueCollection == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            List<IValidationResultElement> internalResults = new List<IValidationResultElement>();
            // Zero-based position of the current row, used to relabel nested results so they point
            // to the row they came from.
            int rowNumber = 0;
            // Becomes false once any composite row result fails. Simple failures return at once
            // instead of setting it.
            bool result = true;
            string message = string.Empty;
            foreach (IValueAbstruct entry in valueCollection)
            {
                if (entry.GetID() != _defaultElement.GetID())
                {
                    // A row from a different item fails the whole collection immediately, before
                    // any row is validated.
                    return new ValidationResult(false, GenericDataResource.ValidationError_InvalidValue);
                }

                IValidationResult eachResult = _defaultElement.Validate(entry);
                IValidationResultCollection collectionResult = eachResult as IValidationResultCollection;
                if (collectionResult == null)
                {
                    // エレメントの単一バリデーション結果。成功なら次の要素へ
                    if (eachResult.GetResult())
                    {
                        rowNumber++;
                        continue;
                    }
                    else
                    {
                        // The failing row's own result is returned unchanged, so the caller gets
                        // that message rather than a collection result.
                        return eachResult;
                    }
                }
                else
                {
                    // Memberの検証結果が失敗した場合
                    if (!collectionResult.GetResult())
                    {
                        result = false;
                    }

                    // Message部を上書きします。一度入ったらもう入れません。
                    if (string.IsNullOrEmpty(message))
                    {
                        // Only the first non-empty message from a composite row is kept. Later
                        // rows add their member results but not their message.
                        message = collectionResult.GetMessage();
                    }

                    // Collection Error の列を作成する
                    // ここにはエレメント中のエレメント（1階層深い）の結果
                    foreach (IValidationResultElement oneResult in collectionResult.GetMemberResults())
                    {
                        // Each nested result is copied with the current row number. For example, a
                        // failing member in the second row gets row 1.
                        internalResults.Add(oneResult.CreateRowChanged(rowNumber));
                    }
                }

                // The row count grows here for composite rows; simple rows that pass count
                // themselves before continue, so numbering follows the row position.
                rowNumber++;
            }

            // 失敗が含まれているときのみ、ここに入る
            if (!result)
            {
                // Nested results collected from composite rows that passed are carried only in
                // this failure path; when every row passes, they are discarded and the validator's
                // result is returned.
                return new ValidationResultCollection(result, message, internalResults);
            }

            return _validator.Validate(valueCollection);
        }

        /// <summary>
        /// 所持する値のバリデーションを行います。
        /// </summary>
        /// <returns></returns>
        public IValidationResult Validate()
        {
            // Checks the current contents by building their value first, so it follows the same
            // path as validating an external value.
            IValueAbstruct value = GetValue();
            return Validate(value);
        }

        /// <summary>
        /// Available
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// Readonly
        /// </summary>
        /// <returns></returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// 範囲の表記を文字列にして取得します。
        /// </summary>
        /// <returns></returns>
        public string GetRangeInformation()
        {
            // Collections have no range, so the text is always empty.
            return string.Empty;
        }

        /// <summary>
        /// 列挙子を取得する
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            // 確保
            List<IIDData> dataList = new List<IIDData>();

            lock (_elements)
            {
                // The enumerator walks a copy taken under the lock, so later Add, Clear or Update
                // calls do not disturb an enumeration in progress.
                _elements.ForEach(one => dataList.Add(one));
            }

            return dataList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator is the same snapshot enumerator as the generic one.
            return GetEnumerator();
        }


        #endregion

        #region IIDMetaDataCollection メンバ

        /// <summary>
        /// リストで使われるメタ情報の雛形を取得します。
        /// </summary>
        /// <returns></returns>
        public IIDMetaData GetEntryMetaData()
        {
            return _defaultElement;
        }
        /// <summary>
        /// リストにメタデータを追加します。
        /// </summary>
        /// <param name="oneEntry"></param>
        public void Add(IIDData oneEntry)
        {
            // An entry is accepted only if both its ID and its runtime type's full name match the
            // template. Anything else is ignored without an error.
            if (oneEntry.GetID() != _defaultElement.GetID() || oneEntry.GetType().FullName != _defaultElement.GetType().FullName)
            {
                return;
            }

            lock (_elements)
            {
                _elements.Add(oneEntry);
            }
        }

        /// <summary>
        /// リストから、条件に依存する項目を削除します。
        /// </summary>
        /// <param name="match">削除条件</param>
        public void RemoveAll(Predicate<IIDData> match)
        {
            lock (_elements)
            {
                // The predicate runs while the lock is held, so it must not call back into this
                // collection from another thread and wait on it.
                _elements.RemoveAll(match);
            }
        }

        /// <summary>
        /// リストを空にします。
        /// </summary>
        public void Clear()
        {
            lock (_elements)
            {
                _elements.Clear();
            }
        }

        /// <summary>
        /// Available制御
        /// </summary>
        /// <param name="available"></param>
        public void SetAvailable(bool available)
        {
            _available = available;
        }

        /// <summary>
        /// Readonly制御
        /// </summary>
        /// <param name="isReadonly"></param>
        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        #endregion
    }
}
