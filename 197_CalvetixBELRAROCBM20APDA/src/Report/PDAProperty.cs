/*
 * Wraps a ConfigData, given directly or deserialized from XML text, and hands report values from
 * it; each accessor falls back to an empty string, the PDA component name or false when no
 * configuration is held.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class PDAProperty
    {
        private ConfigData _configData;

        public PDAProperty(ConfigData configData)
        {
            _configData = configData;
        }

        public PDAProperty(string configXML)
        {
            // Null or empty text skips deserialization and leaves no configuration.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            StringReader sr = new StringReader(configXML);

            XmlSerializer serializer = ConfigData.Serializer;

            try
            {
                // A parse failure is swallowed and leaves _configData null, so the accessors
                // return their fallbacks instead of throwing.
                _configData = (ConfigData)serializer.Deserialize(sr);
            }
            catch
            {
            }
            finally
            {
                // Close sits in finally so the reader is released whether deserialization succeeds
                // or fails.
                sr.Close();
            }
        }

        public string GetReportID()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            // The report ID is the configuration's Type rendered through ToString.
            return _configData.Type.ToString();
        }

        // for write under layout condition
        // StandAlone: detector name
        // not StandAlone: "PDA"
        public string GetModuleType()
        {
            if (_configData != null && _configData.IsStandAlone)
            {
                return _configData.DetectorName;
            }
            return CommonData.Resources.ComponentName.PDA;
        }

        public string GetModelName()
        {
            if (_configData == null)
            {
                return string.Empty;
            }
            return _configData.ModelName;
        }

        /// <summary>
        /// False when no config was loaded.
        /// </summary>
        public bool UVCutFilterInstalled
        {
            get
            {
                return _configData != null && _configData.Attribute_UVCutFilterInstalled;
            }
        }

        public bool CellTemperatureControlInstalled
        {
            get
            {
                // Same null rule as UVCutFilterInstalled: false without a loaded configuration.
                return _configData != null && _configData.Attribute_CellTemperatureControlInstalled;
            }
        }
    }
}
