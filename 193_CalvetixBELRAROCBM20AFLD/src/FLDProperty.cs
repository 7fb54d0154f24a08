/*
 * Builds report strings from an FLD configuration that is either deserialized from an XML string
 * with the shared ConfigData serializer or passed in directly. When the XML is null, empty or
 * fails to deserialize, the held config stays null. GetReportID and GetModelName then return an
 * empty string. GetModuleType returns a fixed resource name whether or not a config is held.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData ;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>Configの値をレポート用に加工したデータを生成するクラス</summary>
    public class FLDProperty
    {
        #region field
        private ConfigData _configData;
        #endregion

        #region コンストラクタ

        public FLDProperty(String configXML)
        {
            if (String.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            StringReader stream = new StringReader(configXML);
            XmlSerializer serializer = ConfigData.Serializer;

            try
            {
                _configData = (ConfigData)serializer.Deserialize(stream);
            }
            catch
            {
                //デシリアライズ失敗時、newしてると処理の成否を誤認する場合がありえるため、ここでは故意にnewしない
                return;
            }
            finally
            {
                // Runs on success and on failure alike, so the reader is closed even when the
                // catch returns early.
                stream.Close();
            }
        }

        public FLDProperty(ConfigData config)
        {
            // No check is made here, so a null config gives the same empty-string results as XML
            // that failed to deserialize.
            _configData = config;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// レポートの種類を標す文字列を取得する
        /// </summary>
        /// <returns>string型 コンフィグからパラメータが取得できなかった場合はStringEmptyを返す。</returns>
        public string GetReportID()
        {
            if (_configData == null)
            {
                return String.Empty;
            }

            return _configData.Type.ToString();
        }
        
        /// <summary>
        /// モジュール名表示用文字列を取得する
        /// </summary>
        /// <returns>string型</returns>
        public string GetModuleType()
        {
            return global::Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.RF;
        }

        /// <summary>
        /// モデル名表記用文字列を取得する
        /// </summary>
        /// <returns>string型 コンフィグが無い場合はStringEmptyを返す。</returns>
        public string GetModelName()
        {
            if (_configData == null)
            {
                return String.Empty;
            }

            // A null ModelName in the config is returned as is, not turned into an empty string.
            return _configData.ModelName;
        }

        #endregion

    }
}
