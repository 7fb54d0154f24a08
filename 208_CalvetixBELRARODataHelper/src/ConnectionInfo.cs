using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Container class for holding device parameters set using EDIS Load Configuration XML
    /// Implemented IUCConnectionInfo interface
    /// </summary>
    [Serializable]
    public class ConnectionInfo : IUCConnectionInfo, ICloneable
    {
        #region Private variables

        /// <summary>
        /// Network Address of device
        /// </summary>
        private string _address;

        /// <summary>
        /// Device details string
        /// </summary>
        private string _details;
        
        /// <summary>
        /// Port sharing
        /// </summary>
        private bool _sharedPort;

        /// <summary>
        /// Subaddress of network
        /// </summary>
        private string _subAddress;

        /// <summary>
        /// Type of network connection
        /// </summary>
        private string _type;

        #endregion

        #region Public properties

        /// <summary>
        /// Network Address of device
        /// </summary>
        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        /// <summary>
        /// Device details string
        /// </summary>
        public string Details
        {
            get
            {
                return _details;
            }
            set
            {
                _details = value;
            }
        }

        /// <summary>
        /// Is connection using shared port
        /// </summary>
        public bool SharedPort
        {
            get
            {
                return _sharedPort;
            }
            set
            {
                _sharedPort = value;
            }
        }

        /// <summary>
        /// Device subaddress
        /// </summary>
        public string SubAddress
        {
            get
            {
                return _subAddress;
            }
            set
            {
                _subAddress = value;
            }
        }

        /// <summary>
        /// Connection type
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        #endregion // Public properties

        #region ICloneable Members
        /// <summary>
        /// ICloneable implementation
        /// </summary>
        /// <returns>Deep copy of ConnectionInfo object</returns>
        public object Clone()
        {
            // Copies field by field. The fields are strings and a bool, so the copy shares no
            // mutable state.
            return new ConnectionInfo(this);
        }

        #endregion // ICloneable Members
        
        #region Other methods
        /// <summary>
        /// Called to initialize the object's properties
        /// </summary>
        public void InitializeData()
        {
            // Same values as the default constructor, so the object can be reset in place.
            Address = string.Empty;
            Details = string.Empty;
            SubAddress = string.Empty;
            Type = string.Empty;
            SharedPort = false;
        }
        #endregion // Other methods


        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ConnectionInfo()
        {
            // Fields start as empty strings, not null, so callers can read them without null
            // checks.
            _address = string.Empty;
            _details = string.Empty;
            _sharedPort = false;
            _subAddress = string.Empty;
            _type = string.Empty;
        }

        /// <summary>
        /// Copy constructor (Used by <see cref="Clone"/>)
        /// </summary>
        /// <param name="obj">existing ConnectionInfo object</param>
        protected ConnectionInfo(ConnectionInfo obj)
        {
            // Protected so that subclasses can chain to it. Clone always builds a base
            // ConnectionInfo.
            _address = obj._address;
            _details = obj._details;
            _sharedPort = obj._sharedPort;
            _subAddress = obj._subAddress;
            _type = obj._type;
        }

        #endregion // Constructors

    }
}
