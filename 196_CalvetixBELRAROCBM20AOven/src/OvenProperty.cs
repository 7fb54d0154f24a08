/*
 * Wraps a module's configuration data, either parsed from XML or passed in ready-made, and answers
 * report and UI queries from it: report key, tab label, model name, valve model names and whether
 * the oven is a CTO30AS. Both constructors only set the shared _configData field. Every
 * configuration-based getter checks that field for null first and then returns an empty string or
 * false, so missing or unparsable configuration gives blank answers instead of exceptions. The
 * valve table format is the one member that ignores the configuration.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using Calvetix.BELRARO.CBM20A.Oven.Resources;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// モジュール固有情報＆（レポートとか）補助クラス
    /// </summary>
    public class OvenProperty
    {
        #region メンバ変数

        /// <summary>モジュール構成情報</summary>
        private ConfigData _configData;
        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configXML">Function/Config/@name</param>
        public OvenProperty(string configXML)
        {
            // A null or empty string skips parsing, and the null field makes every getter return
            // its empty default.
            if (string.IsNullOrEmpty(configXML))
            {
                this._configData = null;
                return;
            }
            StringReader reader = new StringReader(configXML);
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                // Any deserialization exception is caught and dropped, so malformed XML leaves
                // _configData null, the same as passing no XML.
                this._configData = (ConfigData)serializer.Deserialize(reader);
            }
            catch
            {
            }
            finally
            {
                // Runs whether parsing succeeded or failed, so the reader is always closed.
                reader.Close();
            }
        }

        /// <summary>
        /// Configurationタグの情報
        /// </summary>
        public OvenProperty(ConfigData config)
        {
            // A null argument is accepted here too and behaves like a blank XML string.
            this._configData = config;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 印刷用のレポートのをキーを返す
        /// </summary>
        /// <returns>印刷用のレポートのをキー</returns>
        /// <remarks>一意のIDを返すこと、Module間でIDが重ならないように</remarks>
        public string GetReportID()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            // The report key is the name of the Type enum value, so its uniqueness across modules
            // depends on those Type values.
            return this._configData.Type.ToString();
        }

        /// <summary>
        /// モジュールタイプが主に使用されるレポートのタブに表示する名前の取得
        /// </summary>
        /// <returns>モジュールタイプが主に使用されるレポートのタブに表示する名前の取得</returns>
        public string GetModuleType()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            return _configData.GetTabLabel();
        }

        /// <summary>
        /// モジュール名の取得
        /// </summary>
        /// <returns>モジュール名の取得</returns>
        public string GetModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.ModelName;
        }

        #region 印刷用のレポートフォーマットのクラスの作成

        /// <summary>
        /// the valve report format.
        /// </summary>
        /// <param name="valveIDString">the valve name</param>
        /// <returns>バルブレポートのフォーマットをIReportTableFormatタイプで返します</returns>
        public IReportTableFormat GetValveReportTableFormat(string valveIDString)
        {
            // The title is the localized valve label, a space, then the given ID. No configuration
            // is needed, so this works even when _configData is null.
            return new TableValvePosition(MethodReportStrings.Report_Valve + " " + valveIDString);
        }

        /// <summary>
        /// バルブ型式名の取得
        /// </summary>
        /// <param name="valveIDString">the valve name</param>
        /// <returns>バルブ型式名の取得</returns>
        public string GetValveModelName(string valveIDString)
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            ResourceManager resources = NamedValues.ResourceManager;

            // Only the exact, case-sensitive IDs "L" and "R" are matched. The resource key is
            // "Valve_Model_" followed by that valve's model enum name, and
            // ResourceManager.GetString returns null when no such key exists.
            if (valveIDString == "L")
            {
                return resources.GetString("Valve_Model_" + this._configData.ValveL_Model.ToString());
            }
            else if (valveIDString == "R")
            {
                return resources.GetString("Valve_Model_" + this._configData.ValveR_Model.ToString());
            }
            // Any other ID, such as "l" or null, yields an empty string.
            return string.Empty;
        }
        #endregion

        #region UIに関する関数

        /// <summary>ColumnOvenの機種判定</summary>
        public bool IsCTO30AS()
        {
            if (this._configData == null)
            {
                return false;
            }
            // Checks the Model field, not the Type field used for the report key.
            return this._configData.Model == EnumOvenType.CTO30AS;
        }
        #endregion

        #endregion
    }
}
