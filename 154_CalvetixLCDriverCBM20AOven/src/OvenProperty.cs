/*
 * Wraps an oven configuration, given either as ConfigData or as XML to be deserialized, and turns
 * it into strings and table formats for reports. When the XML is empty or cannot be read, the
 * configuration is null. The ID, module type, model name and valve model methods then return empty
 * strings, and IsCTO30AS returns false.
 */
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.ReportTableFormat;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// オーブンの設定情報を提供します。
    /// </summary>
    public class OvenProperty
    {
        private readonly ConfigData _configData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configXML">設定情報</param>
        public OvenProperty(string configXML)
        {
            // Null or empty XML leaves the configuration null without trying to deserialize.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            var openStream = new StringReader(configXML);
            var serializer = ConfigData.Serializer;
            try
            {
                // Any deserialization failure is caught and ignored. _configData then stays null
                // and every getter falls back to its empty result.
                _configData = (ConfigData)serializer.Deserialize(openStream);
            }
            catch
            {
            }
            finally
            {
                // The reader is closed in finally, so it is closed whether deserialization
                // succeeds or fails.
                openStream.Close();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="config">設定情報</param>
        public OvenProperty(ConfigData config)
        {
            // The configuration is stored as given, and null is accepted.
            _configData = config;
        }

        /// <summary>
        /// 機器IDを取得します。
        /// </summary>
        /// <returns>機器ID</returns>
        public string GetReportID()
        {
            // This returns the enum name of the component type.
            return _configData == null ? "" : _configData.Type.ToString();
        }

        /// <summary>
        /// モジュール種別を取得します。
        /// </summary>
        /// <returns>モジュール種別</returns>
        public string GetModuleType()
        {
            return _configData == null ? "" : _configData.GetTabLabel();
        }

        /// <summary>
        /// 機器モデル名を取得します。
        /// </summary>
        /// <returns>機器モデル名</returns>
        public string GetModelName()
        {
            return _configData == null ? "" : _configData.ModelName;
        }

        /// <summary>
        /// バルブのレポート出力フォーマット。
        /// </summary>
        /// <param name="valveIDString">バルブID</param>
        /// <returns>レポート出力フォーマット</returns>
        public IReportTableFormat GetValveReportTableFormat(string valveIDString)
        {
            // This does not depend on the configuration. The report label is Report_Valve, a space
            // and the ID, for example Report_Valve + " L".
            return new TableValvePosition(MethodReportStrings.Report_Valve + " " + valveIDString);
        }

        /// <summary>
        /// バルブのモデル名
        /// </summary>
        /// <param name="valveIDString">バルブID </param>
        /// <returns>テキスト</returns>
        public string GetValveModelName(string valveIDString)
        {
            var resource = NamedValues.ResourceManager;
            if (_configData == null)
            {
                return string.Empty;
            }

            // Only the exact, case-sensitive strings "L" and "R" select a valve; any other ID
            // returns an empty string. The resource key is "Valve_Model_" followed by that valve's
            // model value. ResourceManager.GetString returns null when no such key exists.
            if (valveIDString == "L")
            {
                return resource.GetString("Valve_Model_" + _configData.ValveL_Model);
            }
            if (valveIDString == "R")
            {
                return resource.GetString("Valve_Model_" + _configData.ValveR_Model);
            }
            return string.Empty;
        }

        /// <summary>
        /// 機器が CTO30AS かどうか。
        /// </summary>
        /// <returns>CTO30ASの場合はTrue、それ以外はFalseを返します。</returns>
        public bool IsCTO30AS()
        {
            // A null configuration yields false instead of an exception.
            return _configData != null && _configData.Model == EnumOvenType.CTO30AS;
        }
    }
}
