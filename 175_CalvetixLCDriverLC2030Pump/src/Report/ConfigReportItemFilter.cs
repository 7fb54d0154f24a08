/*
 * Decides which system parameters appear in the pump configuration report. The valve serial number
 * is always hidden. Connected-port entries appear only for certain solenoid valve models, and
 * every other ID is shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// Pumpドライバにおいて、コンフィグ レポート内で表示システムパラメータを表示するかどうかを判断するフィルタです。
    /// </summary>
    public class ConfigReportItemFilter : IReportItemFilter
    {
        #region フィールド
        private ConfigData _config;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// このタイプの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="config">表示の判断に使用するコンフィグ情報。</param>
        public ConfigReportItemFilter(ConfigData config)
        {
            // Only the Valve_Model of this config is read, when a connected-port ID is checked.
            _config = config;
        }
        #endregion

        #region INSTANCE METHODS
        /// <summary>
        /// 指定されたIDをもつシステムパラメータをレポート内に表示するかどうかを判断します。
        /// </summary>
        /// <param name="rcKeyValueID">判断したいシステムパラメータのID。</param>
        /// <returns>レポート内に表示するならtrue、非表示にするならfalseを返します。</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            // シリアル番号は不要
            if (rcKeyValueID == "Valve_SerialNumber")
            {
                return false;
            }

            // ソレノイド バルブ取付機構が 2位置バルブ 1段 2ポートのみ
            if (rcKeyValueID == "Valve1_ConnectedPort")
            {
                // The Valve1 port is shown for FCV11AL and FCV11ALS.
                return _config.Valve_Model == EnumSolenoidValveModel.FCV11AL ||
                    _config.Valve_Model == EnumSolenoidValveModel.FCV11ALS;
            }

            // ソレノイド バルブ取付機構が 2位置バルブ 3段のみ
            if ((rcKeyValueID == "Valve2_ConnectedPort") ||
                (rcKeyValueID == "Valve3_ConnectedPort"))
            {
                // The Valve2 and Valve3 ports are shown only for FCV11AL, so FCV11ALS shows the
                // Valve1 port alone.
                return _config.Valve_Model == EnumSolenoidValveModel.FCV11AL;
            }

            // IDs not listed above are shown by default.
            return true;
        }
        #endregion
    }
}
