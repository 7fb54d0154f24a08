using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>複数行パラメータ<para>Multiple Line Parameters</para></summary>
    public class CollectionData : IIDDataCollection
    {
        /// <summary>ID<para>ID</para></summary>
        private string _id = string.Empty;

        /// <summary>表示名称<para>Display name</para></summary>
        private string _displayName = string.Empty;

        /// <summary>初期値<para>Initial value</para></summary>
        private IIDData _defaultEntry;

        /// <summary>データ構造の配列<para>Array of data structures</para></summary>
        private List<IIDData> _entriles = new List<IIDData>();

        /// <summary>設定対象とするか<para>Do you want to set it?</para></summary>
        private bool _available = true;

        /// <summary>初期不活性<para>Initial inactivity</para></summary>
        private bool _isReadonly;

        /// <summary>ID、表示名称、初期値集合、対象化否、読み込み専用否</summary>
        /// <param name="id">ID<para>ID</para></param>
        /// <param name="displayName">表示名称<para>Display name</para></param>
        /// <param name="defaultEntry">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">読み込み専用<para>Read only</para></param>
        public CollectionData(string id, string displayName, IIDData defaultEntry, bool available, bool isReadonly)
        {
            // Without entries the collection starts empty; defaultEntry acts as the template for
            // every element.
            _id = id;
            _displayName = displayName;
            _defaultEntry = defaultEntry;
            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>ID、表示名称、初期値集合、対象化否、読み込み専用否、要素群</summary>
        /// <param name="id">ID<para>ID</para></param>
        /// <param name="displayName">表示名称<para>Display name</para></param>
        /// <param name="defaultEntry">初期値<para>Initial value</para></param>
        /// <param name="available">設定対象とするか<para>Do you want to set it?</para></param>
        /// <param name="isReadonly">読み込み専用<para>Read only</para></param>
        /// <param name="entries">要素群</param>
        public CollectionData(string id, string displayName, IIDData defaultEntry, bool available, bool isReadonly, params IIDData[] entries)
        {
            _id = id;
            _displayName = displayName;
            _defaultEntry = defaultEntry;
            _available = available;
            _isReadonly = isReadonly;

            // Entries are taken as given, without the id and type check that Add applies.
            foreach (var one in entries)
            {
                _entriles.Add(one);
            }
        }

        /// <summary>保持している値を返す<para>Returns the held value</para></summary>
        /// <returns>値<para>Value</para></returns>
        public IValueAbstruct GetValue()
        {
            // Values are collected in entry order.
            var values = new List<IValueAbstruct>();
            _entriles.ForEach(one =>
            {
                values.Add(one.GetValue());
            });

            // The template's default travels with the values, so a consumer can create new rows.
            var defaultValue = _defaultEntry.GetDefault();
            return new CollectionValue(_id, defaultValue, values);
        }

        /// <summary>値を更新する<para>Update value</para></summary>
        /// <param name="value">新しい値<para>New value</para></param>
        /// <returns>更新結果<para>Update result</para></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            var typeTgt = value as IValueCollection;
            if (typeTgt == null)
            {
                return EUpdateResult.InvalidType;
            }

            // Existing entries are dropped before rebuilding, so an empty collection clears them
            // all.
            _entriles.Clear();
            foreach (var one in typeTgt)
            {
                // Each element is rebuilt from the template, so entries share its type and
                // settings.
                var changedOne = _defaultEntry.CreateChanged(one);
                _entriles.Add(changedOne);
            }

            return EUpdateResult.Success;
        }

        /// <summary>値が変更された新規インスタンスを作り返す<para>Returns a new instance with the changed value</para></summary>
        /// <param name="value">新規値<para>New value</para></param>
        /// <returns>新規インスタンス<para>New instance</para></returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            var typeTgt = value as IValueCollection;
            if (typeTgt == null)
            {
                return null;
            }

            var changedOnes = new List<IIDData>();
            foreach (var one in typeTgt)
            {
                // Elements whose id differs from the template are skipped silently, not rejected.
                if (one.GetID() != _defaultEntry.GetID())
                {
                    continue;
                }

                var changedOne = _defaultEntry.CreateChanged(one);
                changedOnes.Add(changedOne);
            }

            // The template is rebuilt at its default value rather than shared with the copy.
            var defaultValue = _defaultEntry.GetDefault();
            var changedDefault = _defaultEntry.CreateChanged(defaultValue);

            // The result is an independent object; this instance is left unchanged.
            var result = new CollectionData(_id, _displayName, changedDefault, _available, _isReadonly, changedOnes.ToArray());
            return result;
        }

        /// <summary>設定値IDを返す<para>Returns the setting value ID</para></summary>
        /// <returns>設定値ID<para>Setting value ID</para></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>GUI表示名称を返す<para>Return GUI display name</para></summary>
        /// <returns>GUI表示名称<para>GUI Display Name</para></returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>初期値（新規作成用）を返す<para>Returns the initial value (for new creation)</para></summary>
        /// <returns>初期値<para>Initial value</para></returns>
        public IValueAbstruct GetDefault()
        {
            // The template's current value serves as the default row for an empty collection.
            var defaultValue = _defaultEntry.GetValue();

            var empty = new List<IValueAbstruct>();
            return new CollectionValue(_id, defaultValue, empty);
        }

        /// <summary>渡された値が妥当かを検査する<para>Check if the passed value is valid</para></summary>
        /// <param name="value">値<para>Value</para></param>
        /// <returns>検査結果<para>Check Results</para></returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            var typeTgt = value as IValueCollection;
            if(typeTgt == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            foreach(var one in typeTgt)
            {
                // Every element must carry the template's id; the first mismatch stops validation.
                if(one.GetID() != _defaultEntry.GetID())
                {
                    return new ValidationResult(false, GenericDataResource.ValidationError_InvalidValue);            
                }

                // Each element is validated by the template, and the first failure is returned as
                // it is.
                var result = _defaultEntry.Validate(one);
                if(result.GetResult() == false)
                {
                    return result;
                }
            }

            // An empty collection is valid.
            return new ValidationResult(true);
        }

        /// <summary>保持している値が妥当かを検査する<para>Check if the values ​​being held are valid</para></summary>
        /// <returns>検査結果<para>Check Results</para></returns>
        public IValidationResult Validate()
        {
            // Validates a snapshot of the current entries through the same rules as incoming
            // values.
            return Validate(GetValue());
        }

        /// <summary>設定対象とするかどうかを返す<para>Return whether or not to set</para></summary>
        /// <returns>設定対象とするかどうか（true：設定可能、false：設定不可能）<para>Whether to set (true: settable, false: unsettable)</para></returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary> ユーザによる値の変更を禁止しているか返す <para>Returns whether the user has prohibited changing values</para> </summary>
        /// <returns>true：禁止、false：可能<para>true: prohibited, false: possible</para> </returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>UIへ出力する説明文章を返す<para>Returns explanation text to be output to UI</para></summary>
        /// <returns>説明文章<para>Explanation text</para></returns>
        public string GetRangeInformation()
        {
            // A collection has no range of its own, so an empty string is returned.
            return string.Empty;
        }

        /// <summary> 繰り返し構造<para>Repetitive structure</para></summary>
        /// <returns>列挙子<para>Enumerator</para></returns>
        public IEnumerator<IIDData> GetEnumerator()
        {
            return _entriles.GetEnumerator();
        }

        /// <summary> 繰り返し構造<para>Repetitive structure</para></summary>
        /// <returns>列挙子</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>要素の型情報を返す<para>Returns type information of the element</para></summary>
        /// <returns>要素の型情報<para>Type information of the element</para></returns>
        public IIDMetaData GetEntryMetaData()
        {
            // The template doubles as the metadata describing each element.
            return _defaultEntry;
        }

        /// <summary>要素を追加する<para>Add element</para></summary>
        /// <param name="oneEntry">追加する要素<para>Element to add</para></param>
        public void Add(IIDData oneEntry)
        {
            // Tryされないのは、要素の型とID名が完全なものしか受け付けないため
            // The reason why Try is not applied is that element type and ID name accepts only perfect ones
            if (oneEntry.GetID() != _defaultEntry.GetID()
             || oneEntry.GetType().FullName != _defaultEntry.GetType().FullName)
            {
                // A mismatched element is ignored silently; no error is reported.
                return;
            }

            _entriles.Add(oneEntry);
        }

        /// <summary>指定要素をすべて削除する<para>Remove all specified elements</para></summary>
        /// <param name="match">削除する要素<para>Element to remove</para></param>
        public void RemoveAll(Predicate<IIDData> match)
        {
            // Only removal is allowed here; adding goes through Add and its checks.
            _entriles.RemoveAll(match);
        }

        /// <summary>内包する要素を全て削除する<para>Remove all included elements</para></summary>
        public void Clear()
        {
            _entriles.Clear();
        }
    } 
}
