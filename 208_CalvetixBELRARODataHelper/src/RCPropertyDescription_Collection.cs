/*
 * Defines three description kinds: a collection whose members have their own descriptions, a
 * command with only an ID, a name and the Execute access mode, and an executable command that adds
 * input and output parameter collections. The collection type builds on RCPropertyDescriptionBase
 * for its base checks and adds a check that the value is a collection. The command types don't, so
 * the base-class validation used by RCPropertyDescription.CheckSetValue doesn't reach them.
 */
using System;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    internal class RCPropertyDescription_Collection : RCPropertyDescriptionBase, IUCKeyIdentificationCollection
    {
        /// <summary>
        /// Shared with every alias made from this description; Entries hands out copies of the
        /// array but not of its elements.
        /// </summary>
        private IUCKeyIdentification[] _entries;
        private IUCKeyValueCollection _defaultValue;

        public RCPropertyDescription_Collection(string id, string name, IUCKeyIdentification[] entries, IUCKeyValueCollection defaultValue, eKeyIdentificationAccessModeTypes accessMode)
            : base(id, name, accessMode)
        {
            _entries = entries;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// Alias constructor: only the ID changes, and the entries array and default value are the
        /// same references as in the source.
        /// </summary>
        public RCPropertyDescription_Collection(string id, RCPropertyDescription_Collection src)
            : base(id, src)
        {
            this._entries = src._entries;
            this._defaultValue = src._defaultValue;
        }

        /// <summary>
        /// Starts empty with only this description's ID; CreateDefaultValue is the method that
        /// fills in the default entries.
        /// </summary>
        public override IUCKeyValue CreateValue()
        {
            return new KeyValueCollection { ID = this.ID };
        }

        public override bool CheckSetValue(IUCKeyValue value, out EResourceResult result)
        {
            // The base check runs first and its result code stands if it fails; only a value that
            // passes it is tested for the collection type, which gives InvalidType on a mismatch.
            bool ret = base.CheckSetValue(value, out result);

            if (ret && !(value is IUCKeyValueCollection))
            {
                result = EResourceResult.InvalidType;
                ret = false;
            }

            return ret;
        }

        public IUCKeyIdentification[] Entries
        {
            get
            {
                if (_entries != null)
                {
                    // The clone is shallow, so callers can replace elements of the returned array
                    // without touching _entries. RCResources reads this twice per incoming entry,
                    // so each read allocates a new array.
                    return (IUCKeyIdentification[])_entries.Clone();
                }
                return null;
            }
        }

        #region IUCKeyIdentificationCollection Members

        public override IUCKeyValue CreateDefaultValue()
        {
            IUCKeyValueCollection ret;
            if (_defaultValue == null)
            {
                ret = new KeyValueCollection();
            }
            else
            {
                // The stored default must implement ICloneable or this cast throws
                // InvalidCastException; cloning means changes to the returned value don't reach
                // the stored default.
                ret = (IUCKeyValueCollection)((ICloneable)_defaultValue).Clone();
            }
            // Set after cloning so that an alias yields values under its own ID, not the source's.
            ret.ID = this.ID;
            return ret;
        }
        #endregion
    }

    internal class RCPropertyDescription_Command : IUCKeyIdentification, IUCKeyIdentificationAccessMode
    {
        private string _id;
        private string _name;

        #region IUCKeyIdentification Members
        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        #endregion
        #region IUCKeyIdentificationAccessMode Members
        public eKeyIdentificationAccessModeTypes AccessMode
        {
            // Fixed for every command and executable instance.
            get { return eKeyIdentificationAccessModeTypes.Execute; }
        }
        #endregion

        public RCPropertyDescription_Command(string id, string name)
        {
            _id = id;
            _name = name;
        }
    }

    internal class RCPropertyDescription_Executable : RCPropertyDescription_Command, IUCKeyIdentificationExecutable
    {
        private IUCKeyIdentificationCollection _inParameters;
        private IUCKeyIdentificationCollection _outParameters;

        #region IUCKeyIdentificationExecutable Members

        public IUCKeyIdentificationCollection InParameters
        {
            get { return _inParameters; }
        }

        public IUCKeyIdentificationCollection OutParameters
        {
            get { return _outParameters; }
        }

        #endregion

        public RCPropertyDescription_Executable(string id, string name, IUCKeyIdentificationCollection inParameters, IUCKeyIdentificationCollection outParameters)
            : base(id, name)
        {
            _inParameters = inParameters;
            _outParameters = outParameters;
        }
    }
}
