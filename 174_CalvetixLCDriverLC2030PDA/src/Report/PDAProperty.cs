/*
 * Holds a ConfigData, either passed in directly or deserialized from an XML string, and answers
 * three report queries from it: the report ID from its Type, the module label from resources, and
 * the model name. Each query returns an empty string when no config is held, which happens when
 * the XML is null or empty or when deserialization throws.
 */
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// PDAモジュールの報告書測定条件表示用にレポート識別子を返す。
    /// </summary>
    public class PDAProperty
    {
        private ConfigData _configData;
        public PDAProperty(ConfigData configData)
        {
            _configData = configData;
        }

        /// <summary>
        /// Construct from config string
        /// </summary>
        /// <param name="configXML"></param>
        public PDAProperty(string configXML)
        {
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            StringReader sr = new StringReader(configXML);
            XmlSerializer ser = ConfigData.Serializer;
            try
            {
                // A failed deserialization leaves _configData unassigned, so every getter falls
                // back to an empty string.
                _configData = (ConfigData)ser.Deserialize(sr);
            }
            catch
            {
                //データ不正の例外無視
            }
            finally
            {
                sr.Close();
            }

        }

        public string GetReportID()
        {
            if (_configData == null)
            {
                return string.Empty;
            }

            return _configData.Type.ToString();
        }

        public string GetModuleType()
        {
            if (_configData == null)
            {
                return string.Empty;
            }

            // The label text comes from resources, not from the config; the config only decides
            // whether it is returned.
            return Properties.Resources.TabLabel;
        }

        public string GetModelName()
        {
            if (_configData == null)
            {
                return string.Empty;
            }

            return _configData.ModelName;
        }
    }
}
