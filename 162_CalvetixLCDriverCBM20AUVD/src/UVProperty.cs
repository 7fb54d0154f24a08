/*
 * Supplies the report ID, module type and model name for a UV property panel, using configuration
 * data that is either passed in directly or deserialized from an XML string. If the string is
 * null, empty or fails to deserialize, _configData stays null, and the getters that read it return
 * empty strings. GetModuleType returns a fixed resource string whether or not configuration data
 * exists.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVプロパティパネルにセットするための情報を作成するクラス
    /// </summary>
    public class UVProperty
    {
        private ConfigData _configData;

        /// <summary>
        /// UVプロパティパネル情報を作成する
        /// </summary>
        /// <param name="configXML">構成ファイルXML文字列</param>
        public UVProperty(string configXML)
        {
            // A null or empty string leaves no configuration, so the report ID and model name come
            // back empty.
            if (string.IsNullOrEmpty(configXML))
            {
                this._configData = null;
                return;
            }

            System.IO.StringReader sr = new System.IO.StringReader(configXML);
            System.Xml.Serialization.XmlSerializer xs = ConfigData.Serializer;

            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so the reader does not fetch external
            // resources while parsing.
            settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
            settings.XmlResolver = null;

            try
            {
                // Any exception while deserializing is swallowed and _configData stays null, so
                // bad XML behaves like an empty string.
                this._configData = (ConfigData)xs.Deserialize(System.Xml.XmlReader.Create(sr, settings));
            }
            catch
            {
                return; 
            }
            finally
            {
                // The string reader is closed whether deserialization succeeds or throws.
                sr.Close();
            }
        }

        /// <summary>
        /// UVプロパティパネル情報を作成する
        /// </summary>
        /// <param name="config">構成情報</param>
        public UVProperty(ConfigData config)
        {
            this._configData = config;
        }

        /// <summary>
        /// レポート用IDの取得する
        /// </summary>
        /// <returns>レポート用ID（構成情報が取得できなかった場合はEmptyを返す）</returns>
        public string GetReportID()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            // The report ID is the string form of the configuration's Type value.
            return this._configData.Type.ToString();
        }

        /// <summary>
        /// モジュールタイプを取得する
        /// </summary>
        /// <returns>モジュールタイプ</returns>
        public string GetModuleType()
        {
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
        }

        /// <summary>
        /// モデル名の取得する
        /// </summary>
        /// <returns>モデル名（構成情報が取得できなかった場合はEmptyを返す）</returns>
        public string GetModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            return this._configData.ModelName;
        }
    }
}
