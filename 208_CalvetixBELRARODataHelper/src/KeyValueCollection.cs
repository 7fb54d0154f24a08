using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// キー値のコレクションです。
    /// </summary>
    public class KeyValueCollection : KeyValueBase, IUCKeyValueCollection, IUCKeyValue
    {
        /// <summary>
        /// 要素
        /// </summary>
        private List<IUCKeyValue> _entries;

        /// <summary>
        /// 要素を追加します。
        /// </summary>
        /// <param name="entry"></param>
        public void Add(IUCKeyValue entry)
        {
            // The list is made on first Add, so a new collection shows null Entries, not an empty
            // array.
            if (_entries == null)
            {
                _entries = new List<IUCKeyValue>();
            }
            _entries.Add(entry);
        }

        /// <summary>
        /// 新しい要素を追加します。（未対応）
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCKeyValue AddNewEntry(string ID)
        {
            // Creating an entry by ID is not supported and always throws.
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// 全ての要素を削除します。
        /// </summary>
        public void Clear()
        {
            if (_entries != null)
            {
                _entries.Clear();
            }
        }

        /// <summary>
        /// 要素
        /// </summary>
        public IUCKeyValue[] Entries
        {
            get
            {
                if (_entries != null)
                {
                    // Callers get a copy of the list as an array, so changing the array leaves the
                    // collection unchanged.
                    return _entries.ToArray();
                }
                return null;
            }
            set
            {
                if (_entries != null)
                {
                    _entries.Clear();
                }
                // Setting null clears the existing entries but keeps the list, so Entries then
                // returns an empty array, not null.
                if (value != null)
                {
                    _entries = new List<IUCKeyValue>(value);
                }
            }
        }

        /// <summary>
        /// 指定位置に要素を挿入します。
        /// </summary>
        /// <param name="entryIndex"></param>
        /// <param name="entry"></param>
        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            if (_entries == null)
            {
                _entries = new List<IUCKeyValue>();
            }
            // The index must run from 0 to Count, else List.Insert throws.
            _entries.Insert(entryIndex, entry);
        }

        /// <summary>
        /// 指定位置に新しい要素を挿入します。（未対応）
        /// </summary>
        /// <param name="entryIndex"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// 指定位置の要素を削除します。
        /// </summary>
        /// <param name="entryIndex"></param>
        public void RemoveAt(int entryIndex)
        {
            if (_entries != null)
            {
                // On an empty collection with no list this does nothing whatever the index;
                // otherwise a bad index throws.
                _entries.RemoveAt(entryIndex);
            }
        }

        /// <summary>
        /// 指定 ID の要素を削除します。（未対応）
        /// </summary>
        /// <param name="ID"></param>
        public void RemoveID(string ID)
        {
            throw ExceptionHelper.CreateNotImplementedException(true);
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone gets copies of the entries, so a description's default collection stays as
            // it was when a caller edits the entries of a default value made from it.
            return new KeyValueCollection() { ID = ID, Entries = Entries == null ? null : System.Array.ConvertAll(Entries, e => e is System.ICloneable c ? (IUCKeyValue)c.Clone() : e) };
        }
    }
}
