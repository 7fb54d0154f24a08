/*
 * Read-only IUCKeyIdentificationCollection whose ID, name and entry list are fixed by the
 * constructor and exposed through getters only.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class KeyIdentificationCollectionHelper : IUCKeyIdentificationCollection
    {
        private string _id;
        private string _name;
        private List<IUCKeyIdentification> _entryList;

        public IUCKeyIdentification[] Entries
        {
            // Builds a new array on every read, so editing the returned array leaves the stored
            // list untouched; a null list from the constructor makes this read throw.
            get { return _entryList.ToArray(); }
        }

        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public KeyIdentificationCollectionHelper(string id, string name, List<IUCKeyIdentification> entryList)
        {
            _id = id;
            _name = name;
            // Keeps the caller's list reference, not a copy, so later additions to that list
            // appear in Entries.
            _entryList = entryList;
        }
    }
}
