namespace Calvetix.BELRARO.DataHelper
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    // An helper class of key value identification.
    /// <summary>
    /// Provides an access method of a key value pair.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyIdentificationHelper : IUCKeyIdentification
    {
        string _id;
        string _name;

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        public string ID
        {
            get
            {
                return _id;
            }
        }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public KeyIdentificationHelper(string id, string name)
        {
            this._id = id;
            this._name = name;
        }
    }

    // An helper class of key value identification.
    /// <summary>
    /// Provides an access method of the key value pair collection.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyIdentificationCollectionHelper : IUCKeyIdentificationCollection, IUCKeyIdentification
    {
        string _id;
        string _name;
        /// <summary>
        /// The list is kept by reference, so later changes to the caller's list appear in Entries.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Reviewed. Suppression is OK here.")]
        List<IUCKeyIdentification> _entryList;

        /// <summary>
        /// Gets the entries.
        /// </summary>
        /// <value>
        /// The entries.
        /// </value>
        public IUCKeyIdentification[] Entries
        {
            // Each call returns a new array, so changing the array does not change the stored
            // list. A null list passed in makes this throw.
            get
            {
                return this._entryList.ToArray();
            }
        }

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        public string ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        public KeyIdentificationCollectionHelper(string id, string name, List<IUCKeyIdentification> entryList)
        {
            this._id = id;
            this._name = name;
            this._entryList = entryList;
        }
    }

    // An helper class of boolean key value pair.
    /// <summary>
    /// Provides an access method of boolean  key value pair.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyValueBoolHelper : IUCKeyValueBool
    {
        private string _id;
        private bool _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public bool Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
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

    // An helper class of integer key value pair.
    /// <summary>
    /// Provides an access method of integer  key value pair.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyValueIntHelper : IUCKeyValueInt
    {
        private string _id;
        private int _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public int Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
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

        public KeyValueIntHelper()
        {
            this._id = null;
            this._value = 0;
        }
    }

    // An helper class of double key value pair.
    /// <summary>
    /// Provides an access method of double  key value pair.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyValueDoubleHelper : IUCKeyValueDouble
    {
        private string _id;
        private double _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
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

        public KeyValueDoubleHelper()
        {
            this._id = null;
            this._value = 0.0;
        }
    }

    // An helper class of string key value pair.
    /// <summary>
    /// Provides an access method of string  key value pair.
    /// </summary>
    /// <remarks>
    /// There are <see href="IUCKeyValueBool.htm">IUCKeyValueBoolXX</see>, <see href="IUCKeyValueDouble.htm">IUCKeyValueDoubleXX</see>,
    /// <see href="IUCKeyValueInt.htm">IUCKeyValueIntXX</see> and <see href="IUCKeyValueString.htm">IUCKeyValueStringXX</see> interfaces
    /// that value of <c>IUCKeyValueXX.ID</c> is compared with the arguments of the methods instead of the position in the array varibale.
    /// All of the methods calling the key-value interfaces are returns those.
    /// </remarks>
    internal class KeyValueStringHelper : IUCKeyValueString
    {
        private string _id;
        private string _value;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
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

        public KeyValueStringHelper()
        {
            this._id = null;
            this._value = null;
        }
    }
}
