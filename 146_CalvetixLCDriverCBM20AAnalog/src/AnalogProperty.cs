/*
 * Exposes the report ID, module type and model name of one ConfigData, either given directly or
 * deserialized from XML with the shared ConfigData serializer. When the configuration is null or
 * cannot be read, no data is held and the getters return empty strings. The exception is the
 * module type, which is constant.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Analog.Serializers.ConfigData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    // ElementDeclaration Lib から参照
    // アナログOEM
    // アナログOEM以外で使用される可能性のあるプロパティはLib側でハンドリングすること
    public class AnalogProperty
    {
        private ConfigData _configData;

        /// <summary>
        /// AnalogPropertyクラスのオブジェクトを初期化します
        /// </summary>
        /// <param name="configData">対象機種のConfigData</param>
        public AnalogProperty(ConfigData configData)
        {
            _configData = configData;
        }

        /// <summary>
        /// AnalogPropertyクラスのオブジェクトを初期化します
        /// </summary>
        /// <param name="configXML">対象機種のConfigDataXML文字列</param>
        public AnalogProperty(string configXML)
        {
            // Null or empty XML gives no configuration, and no deserialization is attempted.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }  

            StringReader reader = new StringReader(configXML);
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                // Any exception from deserialization is caught below and leaves _configData null.
                // The reader is closed in every case.
                _configData = (ConfigData)serializer.Deserialize(reader);
            }
            catch
            {
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Lib側で参照される値
        /// </summary>
        /// <returns>機種コード</returns>
        public string GetReportID()
        {
            if (_configData == null)
            {
                return string.Empty;
            }

            // The enum member name, e.g. "AD" for a ConfigData built with the default constructor.
            return _configData.Type.ToString();
        }

        /// <summary>
        /// Lib側で参照される値
        /// </summary>
        /// <returns>モジュール名称</returns>
        public string GetModuleType()
        {
            // Independent of the configuration, so it is returned even when none was loaded.
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
        }

        /// <summary>
        /// 対象機種の名称を取得します
        /// </summary>
        /// <returns>機種名</returns>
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
