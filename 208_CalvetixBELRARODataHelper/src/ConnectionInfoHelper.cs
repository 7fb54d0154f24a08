namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using Calvetix.UniversalControl.DataInterfaces;

    // An helper class of connection information.
    /// <summary>
    /// Provides an access method of device connection information.
    /// </summary>
    public class ConnectionInfoHelper : IUCConnectionInfo
    {
        private string m_Address;
        private string m_Details;
        private bool m_SharedPort;
        private string m_SubAddress;
        private string m_Type;

        /// <summary>
        /// Gets or sets of LAN address.
        /// </summary>
        public string Address
        {
            get
            {
                return m_Address;
            }

            set
            {
                m_Address = value;
            }
        }

        /// <summary>
        /// Gets or sets of connection details.
        /// </summary>
        public string Details
        {
            get
            {
                return m_Details;
            }

            set
            {
                m_Details = value;
            }
        }

        /// <summary>
        /// Gets or sets additional information as a shared port.
        /// </summary>
        /// <remarks>
        /// When the device connection settings are changed, this property is not chenged.
        /// 
        /// Bootloader downloading initial firmware is need this property.
        /// </remarks>
        public bool SharedPort
        {
            get
            {
                return m_SharedPort;
            }

            set
            {
                m_SharedPort = value;
            }
        }

        /// <summary>
        /// Gets or sets familiar information.
        /// </summary>
        public string SubAddress
        {
            get
            {
                return m_SubAddress;
            }

            set
            {
                m_SubAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets of the connection type.
        /// </summary>
        public string Type
        {
            get
            {
                return m_Type;
            }

            set
            {
                m_Type = value;
            }
        }
    }
}
