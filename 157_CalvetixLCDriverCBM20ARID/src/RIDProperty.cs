/*
 * Wraps an optional configuration object and answers report ID, module type and model name queries
 * from it. It is built either from XML text, deserialized through ConfigData's shared serializer,
 * or from an existing ConfigData. When no configuration is held, the config-based queries return
 * empty strings.
 */
using System;

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using System.IO;
using System.Xml.Serialization ;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// デリゲートメソッドを格納したアクセス用クラス
    /// </summary>
    internal class RIDProperty
    {
        #region Member field

        /// <summary>
        /// Stays null when the constructor got null or empty XML, or when deserialization threw;
        /// every config-based getter checks for that.
        /// </summary>
        private ConfigData _configData;

        #endregion

        #region Constructor

        /// <summary>
        /// コンフィグXMLを指定して初期化
        /// </summary>
        /// <param name="configXML">コンフィグXML</param>
        public RIDProperty(string configXML)
        {
            if ((configXML == null) || (configXML == string.Empty))
            {
                this._configData = null;
            }
            else
            {
                StringReader sr = new StringReader(configXML);
                XmlSerializer xs = ConfigData.Serializer;
                try
                {
                    // If Deserialize throws, the exception is swallowed and the field keeps its
                    // default null, so the getters fall back to empty strings.
                    this._configData = (ConfigData)xs.Deserialize(sr);
                }
                catch
                {
                    //何もしない
                }
                finally
                {
                    // Closed in finally so the reader is released whether or not deserialization
                    // succeeded.
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// コンフィグデータを指定して初期化
        /// </summary>
        /// <param name="config">コンフィグデータ</param>
        public RIDProperty(ConfigData config)
        {
            this._configData = config;
        }

        #endregion

        # region Property
        /// <summary>
        /// レポートIDを返す
        /// </summary>
        /// <returns>レポートID</returns>
        public string GetReportID()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            // The report ID is the text form of the config's Type value.
            return this._configData.Type.ToString();
        }

        # region GetModuleType

        /// <summary>
        /// ユニット種別を返す
        /// </summary>
        /// <returns>ユニット種別</returns>
        public string GetModuleType()
        {
            // Comes from a shared resource string, so it is returned even when no configuration is
            // held.
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;
        }

        #endregion

        #region GetModelName

        /// <summary>
        /// 適用機種名を返す
        /// </summary>
        /// <returns>適用機種名</returns>
        public string GetModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.ModelName;
        }

        #endregion

        #endregion
    }
}
