using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// IUCKeyValueCollection type collection
    /// </summary>
    public class UCKeyValueCollection
    {
        /// <summary> IUCKeyValueCollection </summary>
        private UCKeyValueCollectionImplement _keyValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public UCKeyValueCollection()
        {
            // Callers get the collection only through GetInterface, which hands out the same inner
            // instance each time. Changes made through it are shared.
            _keyValue = new UCKeyValueCollectionImplement();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        public UCKeyValueCollection(string id)
        {
            _keyValue = new UCKeyValueCollectionImplement(id);
        }

        /// <summary>
        /// Getting the IUCKeyValueCollection
        /// </summary>
        /// <returns></returns>
        public IUCKeyValueCollection GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// IUCKeyValue type instance
    /// </summary>
    class UCKeyValueImplement : IUCKeyValue
    {
        /// <summary>
        /// ID for IUCKeyValue
        /// </summary>
        private string _id;

        /// <summary>
        /// Constructor
        /// </summary>
        public UCKeyValueImplement() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        public UCKeyValueImplement(string id)
        {
            _id = id;
        }

        /// <summary>
        /// Getting the IUCKeyValue
        /// </summary>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }

    /// <summary>
    /// IUKeyValueCollection type instance
    /// </summary>
    class UCKeyValueCollectionImplement : UCKeyValueImplement, IUCKeyValueCollection
    {
        /// <summary>
        /// IUCKeyValue List
        /// </summary>
        private List<IUCKeyValue> _entries = new List<IUCKeyValue>();

        /// <summary>
        /// Constructor
        /// </summary>
        public UCKeyValueCollectionImplement() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        public UCKeyValueCollectionImplement(string id) : base(id) { }

        /// <summary>
        /// Registering
        /// </summary>
        /// <param name="entry">IUCKeyValue type instance</param>
        public void Add(IUCKeyValue entry)
        {
            _entries.Add(entry);
        }

        /// <summary>
        /// Registering
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>IUCKeyValue type instance</returns>
        public IUCKeyValue AddNewEntry(string id)
        {
            UCKeyValueImplement key = new UCKeyValueImplement(id);
            _entries.Add(key);

            return key;
        }

        /// <summary>
        /// Clear the IUCKeyValue List
        /// </summary>
        public void Clear()
        {
            _entries.Clear();
        }

        /// <summary>
        /// Getting the IUCKeyValue Array
        /// </summary>
        public IUCKeyValue[] Entries
        {
            get
            {
                // Returns a copy, so changing the array does not change the stored entries. Use
                // Add, InsertAt or RemoveAt to change them.
                return _entries.ToArray();
            }
            set
            {
                // Replaces the list with a copy of the given array. A null value throws.
                _entries = value.ToList();
            }
        }

        /// <summary>
        /// Set the IUCKeyValue instance
        /// </summary>
        /// <param name="entryIndex">index</param>
        /// <param name="entry">IUCKeyValue type instance</param>
        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            // The index must be from 0 to Count inclusive, or List.Insert throws.
            _entries.Insert(entryIndex, entry);
        }

        /// <summary>
        /// Set the IUCKeyValue
        /// </summary>
        /// <param name="entryIndex">index</param>
        /// <param name="id">ID</param>
        /// <returns>IUCKeyValue type instance</returns>
        public IUCKeyValue InsertNewEntry(int entryIndex, string id)
        {
            UCKeyValueImplement key = new UCKeyValueImplement(id);

            _entries.Insert(entryIndex, key);
            return key;
        }

        /// <summary>
        /// Remove IUCKeyValue instance
        /// </summary>
        /// <param name="entryIndex">index</param>
        public void RemoveAt(int entryIndex)
        {
            // The index must be from 0 to Count-1, or this throws.
            _entries.RemoveAt(entryIndex);
        }

        /// <summary>
        /// Remove IUCKeyValue instance
        /// </summary>
        /// <param name="id">ID</param>
        public void RemoveID(string id)
        {
            // Removes only the first entry with this ID. Duplicate IDs stay, and an unknown ID is
            // ignored.
            IUCKeyValue key = _entries.FirstOrDefault(x => x.ID == id);
            if (key != null)
            {
                _entries.Remove(key);
            }
        }
    }
}
