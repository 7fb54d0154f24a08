/*
 * Wraps a list of IUCKeyValue entries behind IUCKeyValueCollection. The collection carries its own
 * ID, inherited from RCKeyValueImplement. Entries are kept in insertion order and can be added,
 * inserted, removed by index or by ID, or cleared.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValueCollection
    {
        private RCKeyValueCollectionImplement _keyValue;

        public RCKeyValueCollection()
        {
            _keyValue = new RCKeyValueCollectionImplement();
        }

        public RCKeyValueCollection(string id)
        {
            _keyValue = new RCKeyValueCollectionImplement(id);
        }

        public IUCKeyValueCollection GetInterface()
        {
            return _keyValue;
        }
    }

    class RCKeyValueCollectionImplement : RCKeyValueImplement, IUCKeyValueCollection
    {
        private List<IUCKeyValue> _entries = new List<IUCKeyValue>();

        public RCKeyValueCollectionImplement()
        {
        }

        public RCKeyValueCollectionImplement(string id)
            : base(id)
        {
        }

        public void Add(IUCKeyValue entry)
        {
            _entries.Add(entry);
        }

        /// <summary>
        /// Creates a plain ID-only entry, appends it, and returns it to the caller. Typed entries
        /// have to be passed in through Add.
        /// </summary>
        public IUCKeyValue AddNewEntry(string id)
        {
            IUCKeyValue entry = new RCKeyValueImplement(id);
            _entries.Add(entry);
            return entry;
        }

        public void Clear()
        {
            _entries.Clear();
        }

        /// <summary>
        /// The getter returns a new array snapshot, so editing that array does not change the
        /// collection. The setter copies the array into a new list, and a null value makes ToList
        /// throw an ArgumentNullException.
        /// </summary>
        public IUCKeyValue[] Entries
        {
            get
            {
                return _entries.ToArray();
            }
            set
            {
                _entries = ((IUCKeyValue[])value).ToList();
            }
        }

        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            // List.Insert accepts indexes 0 through Count, and any other index throws an
            // ArgumentOutOfRangeException. For example, with 2 entries, index 2 appends.
            _entries.Insert(entryIndex, entry);
        }

        public IUCKeyValue InsertNewEntry(int entryIndex, string id)
        {
            IUCKeyValue entry = new RCKeyValueImplement(id);
            _entries.Insert(entryIndex, entry);
            return entry;
        }

        public void RemoveAt(int entryIndex)
        {
            _entries.RemoveAt(entryIndex);
        }

        /// <summary>
        /// Removes only the first entry whose ID equals id. Later duplicates remain, and an unknown
        /// id is ignored.
        /// </summary>
        public void RemoveID(string id)
        {
            var val = _entries.FirstOrDefault(x => x.ID == id);
            if (val != null)
            {
                _entries.Remove(val);
            }
        }
    }
}
