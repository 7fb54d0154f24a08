using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    /// <summary>
    /// Wraps the detector configuration for reports. A null configuration is possible, and every
    /// member checks for it.
    /// </summary>
    public class PDAProperty
    {
        private ConfigData _configData;

        public PDAProperty(ConfigData configData)
        {
            this._configData = configData;
        }

        public PDAProperty(string configXML)
        {
            // With no XML there is no configuration, so the null-checking getters return empty
            // strings.
            if (string.IsNullOrEmpty(configXML))
            {
                this._configData = null;
                return;
            }
            System.IO.StringReader stringReader = new System.IO.StringReader(configXML);
            System.Xml.Serialization.XmlSerializer xmlSerializer = ConfigData.Serializer;
            // If deserialization fails, the exception is swallowed and _configData stays null, the
            // same as with empty input.
            try
            {
                this._configData = (ConfigData)xmlSerializer.Deserialize(stringReader);
            }
            catch
            {
            }
            finally
            {
                // The reader is closed in finally whether deserialization succeeds or not.
                stringReader.Close();
            }
        }

        public string GetReportID()
        {
            if (this._configData == null) { return string.Empty; }

            return this._configData.Type.ToString();
        }

        public string GetModuleType()
        {
            // A stand-alone detector reports its own detector name; otherwise the module type is
            // the fixed PDA component name.
            if (this._configData != null && this._configData.IsStandAlone)
            {
                return this._configData.DetectorName;
            }
            return ComponentName.PDA;
        }

        public string GetModelName()
        {
            if (this._configData == null) { return string.Empty; }

            return this._configData.ModelName;
        }

        /// <summary>
        /// Display value for slit setting 1. It is 1.2 on M20A and 1 on every other model or
        /// with no configuration. The value is formatted with the current culture's decimal
        /// separator.
        /// </summary>
        public string GetNarrowSlitString()
        {
            if (this._configData != null &&
               (this._configData.Model == EnumPDAType.SPDM20A))
            {
                return 1.2M.ToString();
            }
            else
            {
                return decimal.One.ToString();
            }
        }

        public bool UVCutFilterInstalled { get { return _configData != null && _configData.Attribute_UVCutFilterInstalled; } }

        public bool CellTemperatureControlInstalled { get { return _configData != null && _configData.Attribute_CellTemperatureControlInstalled; } }
    }
}
