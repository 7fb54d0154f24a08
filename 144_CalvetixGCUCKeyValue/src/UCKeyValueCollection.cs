/*
 * Holds an ordered list of key values under one id. Entries can be added directly or created by id
 * through the factory. The factory paths return null and leave the list unchanged when there is no
 * factory or it has no template for the id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCKeyValueCollection : IUCKeyValueCollection
    {
        private List<IUCKeyValue> _entryList = new List<IUCKeyValue>();
        private IKeyValueFactory _factory;

        public UCKeyValueCollection(string id, IKeyValueFactory factory)
        {
            ID = id;
            _factory = factory;
        }
        public void Add(IUCKeyValue entry)
        {
            _entryList.Add(entry);
        }

        public IUCKeyValue AddNewEntry(string ID)
        {
            if (_factory == null)
                return null;
            IUCKeyValue newValue = _factory.Create(ID);
            if (newValue == null)
                return null;
            _entryList.Add(newValue);
            return newValue;
        }

        public void Clear()
        {
            _entryList.Clear();
        }
        public IUCKeyValue[] Entries
        {
            get { return _entryList.ToArray(); }
            // Replaces the list with a copy of the given array, and a null array throws.
            set
            {
                _entryList = value.ToList();
            }
        }
        /// <summary>
        /// There is no bounds check here, unlike RemoveAt, so an index outside 0..Count throws.
        /// </summary>
        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            _entryList.Insert(entryIndex, entry);
        }

        public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
        {
            if (_factory == null)
                return null;
            IUCKeyValue newValue = _factory.Create(ID);
            if (newValue == null)
                return null;
            _entryList.Insert(entryIndex, newValue);
            return newValue;
        }

        /// <summary>
        /// Out-of-range indices, negatives included, are ignored silently.
        /// </summary>
        public void RemoveAt(int entryIndex)
        {
            if (entryIndex < 0 || _entryList.Count() <= entryIndex)
                return;
            _entryList.RemoveAt(entryIndex);
        }

        /// <summary>
        /// Removes every entry with that id, not just the first.
        /// </summary>
        public void RemoveID(string ID)
        {
            _entryList.RemoveAll((IUCKeyValue one) => { return (one.ID == ID); });
        }

        public string ID
        {
            get;
            set;
        }
    }
}
