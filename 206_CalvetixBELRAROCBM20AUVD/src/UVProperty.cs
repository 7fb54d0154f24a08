using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Contains UV detector's properties.
    /// Implementing properties like name, ID and model number.
    /// </summary>
    public class UVProperty
    {
        #region Data Members

        /// <summary>
        /// Member variable for storing configuration data.
        /// </summary>
        private ConfigData _configData;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the UVProperty.
        /// </summary>
        /// <param name="configXML">Configuraton data as XML string.</param>
        public UVProperty(string configXML)
        {
            // A null or empty XML string leaves no configuration, so the getters below return
            // empty strings.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
            }
            else
            {
                StringReader xmlReader = new StringReader(configXML);
                XmlSerializer xmlSerializer = ConfigData.Serializer;

                try
                {
                    // Malformed XML is swallowed and leaves _configData null, giving the same
                    // empty results as no XML at all.
                    _configData = (ConfigData)xmlSerializer.Deserialize(xmlReader);
                }
                catch
                {
                }
                finally
                {
                    // Closing in finally releases the reader whether or not deserialization
                    // throws.
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// Initializes the UVProperty.
        /// </summary>
        /// <param name="config">Configured Detector's Property.</param>
        public UVProperty(ConfigData config)
        {
            _configData = config;
        }

        #endregion

        /// <summary>
        /// Returns the report unit Id of Class UV.
        /// </summary>
        /// <returns>Report unit Id.</returns>
        public string GetReportID()
        {
            // Returns an empty string rather than throwing when no configuration was loaded.
            if (_configData == null)
            {
                return string.Empty;
            }
            else
            {
                return _configData.Type.ToString();
            }
        }

        /// <summary>
        /// Returns the detector type of this detector.
        /// </summary>
        /// <returns></returns>
        public string GetModuleType()
        {
            // Does not depend on configuration, so it answers even when _configData is null.
            return ComponentName.UV;
        }

        /// <summary>
        /// Returns the model name of the detector.
        /// </summary>
        /// <returns>Model name.</returns>
        public string GetModelName()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            else
            {
                return _configData.ModelName;
            }
        }
    }
}
