using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 『入出力変数(list型)』: every entry carries the ID of the one entry description it was made
    /// for; new entries take that description's default value.
    /// </summary>
    class RCProperty_List : IUCKeyValueCollection, ICloneable
    {
        private readonly IUCKeyIdentification _entryDesc;
        private List<IUCKeyValue> _entries = new List<IUCKeyValue>();

        public RCProperty_List(IUCKeyIdentification entryDesc)
        {
            // AddNewEntry / InsertNewEntry need the description's default value.
            if (!(entryDesc is IUCKeyIdentificationDefault))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            _entryDesc = entryDesc;
        }

        public string ID { get; set; }

        public IUCKeyValue[] Entries
        {
            get { return _entries.ToArray(); }
            set
            {
                // null clears the list; any entry of another ID is refused before anything changes.
                if (value != null)
                {
                    Array.ForEach(value, CheckEntry);
                }
                _entries = (value == null) ? new List<IUCKeyValue>() : new List<IUCKeyValue>(value);
            }
        }

        public void Add(IUCKeyValue entry)
        {
            CheckEntry(entry);
            _entries.Add(entry);
        }

        public IUCKeyValue AddNewEntry(string ID)
        {
            return InsertNewEntry(_entries.Count, ID);
        }

        public void InsertAt(int entryIndex, IUCKeyValue entry)
        {
            CheckEntry(entry);
            _entries.Insert(entryIndex, entry);
        }

        public IUCKeyValue InsertNewEntry(int entryIndex, string ID)
        {
            if (ID != _entryDesc.ID)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            IUCKeyValue newValue = ((IUCKeyIdentificationDefault)_entryDesc).CreateDefaultValue();
            _entries.Insert(entryIndex, newValue);
            return newValue;
        }

        public void Clear()
        {
            _entries.Clear();
        }

        public void RemoveAt(int entryIndex)
        {
            _entries.RemoveAt(entryIndex);
        }

        /// <summary>
        /// All entries share one ID, so removing by ID is refused.
        /// </summary>
        public void RemoveID(string ID)
        {
            throw ExceptionHelper.CreateInvalidOperationException(true);
        }

        /// <summary>
        /// Deep copy: the entries are cloned, the entry description is shared.
        /// </summary>
        public object Clone()
        {
            RCProperty_List result = new RCProperty_List(_entryDesc) { ID = ID };
            foreach (IUCKeyValue entry in _entries)
            {
                ICloneable cloneable = entry as ICloneable;
                if (cloneable != null)
                {
                    result._entries.Add((IUCKeyValue)cloneable.Clone());
                }
            }
            return result;
        }

        private void CheckEntry(IUCKeyValue entry)
        {
            if (entry == null || entry.ID != _entryDesc.ID)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
        }
    }
}
