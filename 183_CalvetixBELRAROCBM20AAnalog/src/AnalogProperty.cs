/*
 * Supplies report header values from a ConfigData: the ID is the component type name, the module
 * type is fixed, and the model name comes from the config. The object is built either from a
 * ConfigData directly or by deserializing XML with ConfigData.Serializer. Null, empty or
 * unparseable XML leaves the config null. In that case the ID and model name getters return empty
 * strings.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.Analog;
using Calvetix.BELRARO.CBM20A.Analog.ValDat;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Analogモジュールの設定プロパティ値を提供するクラス
    /// </summary>
    public class AnalogProperty
    {
        /// <summary>
        /// コンフィグデータ
        /// </summary>
        private ConfigData _configData;


        /// <summary>
        /// ConfigDataオブジェクトからコンストラクトを行います。
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        public AnalogProperty(ConfigData configData)
        {
            _configData = configData;
        }

        /// <summary>
        /// ConfigDataのシリアライズ結果からコンストラクトを行います。
        /// </summary>
        /// <param name="configXML">コンフィグXML</param>
        public AnalogProperty(string configXML)
        {
            // A null or empty string skips deserialization entirely.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            var stringReader = new System.IO.StringReader(configXML);
            var xmlSerializer = ConfigData.Serializer;

            // Any exception during deserialization is swallowed, so bad XML gives a null config
            // instead of a throw.
            try
            {
                _configData = xmlSerializer.Deserialize(stringReader) as ConfigData;
            }
            catch
            {
            }
            finally
            {
                // The reader is closed whether or not parsing succeeded.
                stringReader.Close();
            }
        }

        #region Public Methods

        /// <summary>
        /// レポートに表示するid（デバイス区別文字+シリアル番号）を取得
        /// </summary>
        /// <returns>レポートに表示するid</returns>
        public string GetReportID()
        {
            if ( _configData == null )
                return string.Empty;
            
            // The ID is the enum name of Type, for example "AD" for a default-constructed
            // ConfigData.
            return _configData.Type.ToString();
        }

        /// <summary>
        /// レポートに表示するモジュールタイプを取得
        /// </summary>
        /// <returns>レポートに表示するモジュールタイプ</returns>
        public string GetModuleType()
        {
            // The module type does not depend on the config and is returned even when the config
            // is null.
            return ComponentName.AD;
        }

        /// <summary>
        /// レポートに表示するモデル名を返します。
        /// </summary>
        /// <returns>レポートに表示するモデル名</returns>
        public string GetModelName()
        {
            if ( _configData == null )
                return string.Empty;
            
            return _configData.ModelName;
        }
        #endregion
    }
}
