/*
 * Holds an ordered list of IUCKeyValue entries under the collection's own ID. Because a collection
 * is itself an IUCKeyValue, collections can be nested to form a tree, and UCPropertyHelper walks
 * such trees by matching entry IDs. The public wrapper creates the implementation and exposes it
 * through GetInterface.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValueCollection
    {
        private UCKeyValueCollectionImplement _keyValue;

        public UCKeyValueCollection()
        {
            _keyValue = new UCKeyValueCollectionImplement();
        }

        public UCKeyValueCollection(string id)
        {
            _keyValue = new UCKeyValueCollectionImplement(id);
        }

        public IUCKeyValueCollection GetInterface()
        {
            return _keyValue;
        }
    }

    internal class UCKeyValueCollectionImplement : UCKeyValueImplement, IUCKeyValueCollection
    {
        private List<IUCKeyValue> _entries = new List<IUCKeyValue>();

        #region IUCKeyValueCollection メンバ

        public UCKeyValueCollectionImplement()
        {
        }

        public UCKeyValueCollectionImplement(string id)
            : base(id)
        {
        }

        public void Add(IUCKeyValue entry)
        {
            _entries.Add(entry);
        }

        /// <summary>
        /// Appends a new ID-only entry that has no typed Value and returns it, so the caller can
        /// keep a reference to the entry it just added.
        /// </summary>
        public IUCKeyValue AddNewEntry(string id)
        {
            var entry = new UCKeyValueImplement(id);
            _entries.Add(entry);
            return entry;
        }

        public void Clear()
        {
            _entries.Clear();
        }

        /// <summary>
        /// The getter copies the list into a new array on each read, so editing that array does not
        /// change the collection. The setter replaces the list with a copy of the given array.
        /// </summary>
        public IUCKeyValue[] Entries
        {
            get
            {
                return _entries.ToArray();
            }
            set
            {
                _entries = value.ToList();
            }
        }

        /// <summary>
        /// The index may be anything from 0 up to the current count, where inserting at the count
        /// appends. Any other index makes List.Insert throw ArgumentOutOfRangeException.
        /// </summary>
        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            _entries.Insert(entryIndex, entry);
        }

        public IUCKeyValue InsertNewEntry(int entryIndex, string id)
        {
            var entry = new UCKeyValueImplement(id);
            _entries.Insert(entryIndex, entry);
            return entry;
        }

        public void RemoveAt(int entryIndex)
        {
            _entries.RemoveAt(entryIndex);
        }

        /// <summary>
        /// Removes only the first entry with a matching ID and leaves later duplicates in place. An
        /// ID that is not present is ignored.
        /// </summary>
        public void RemoveID(string id)
        {
            var item = _entries.FirstOrDefault(x => x.ID == id);
            if (item != null)
            {
                _entries.Remove(item);
            }
        }

        #endregion
    }
}
