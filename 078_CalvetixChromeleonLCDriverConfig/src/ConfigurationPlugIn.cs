/*
 * Keeps the current instrument configuration and gives it to the host as XML, report text and a
 * connection label. The configuration is replaced only through TryCreateChanged, either when XML
 * is assigned or when the settings dialog closes with OK. If that call fails, the previous
 * configuration stays.
 */
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using IConfiguration = Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// 装置作成画面 - Chromeleonが装置設定用のXMLと関係をもつためのプラグインクラス。
    /// </summary>
    public class ConfigurationPlugIn 
    {
        /// <summary>
        /// 今の装置のコンフィギュレーション
        /// </summary>
        private IConfiguration _configuration;

        /// <summary>
        /// コンフィギュレーションレポート作成インスタンス
        /// </summary>
        private IReportCreator _reportFactory;

        /// <summary>
        /// コンフィギュレーション画面を実体化するファクトリー
        /// </summary>
        private IConfigViewFactory _configViewFactory;

        /// <summary>
        /// 作成時
        /// </summary>
        /// <param name="configViewFactory">コンフィギュレーション画面を実体化するファクトリー</param>
        /// <param name="reportFactory">コンフィギュレーションレポート作成インスタンス</param>
        /// <param name="initialConfiguration">初期のコンフィギュレーション</param>
        public ConfigurationPlugIn(IConfigViewFactory configViewFactory, IReportCreator reportFactory, IConfiguration initialConfiguration)
        {
            _configViewFactory = configViewFactory;
            _reportFactory = reportFactory;
            _configuration = initialConfiguration;
        }

        /// <summary>
        /// Configuration XML文字
        /// </summary>
        public string Configuration
        {
            get
            {
                return _configuration.ToXMLString();
            }
            set
            {
                IConfiguration newConfig;
                // If the configuration rejects the value, the setter ignores it and keeps the old
                // configuration without raising anything.
                if (!_configuration.TryCreateChanged(value, out newConfig)) return;
                _configuration = newConfig;
            }
        }

        /// <summary>
        /// Configuraitonレポート
        /// </summary>
        public string ConfigurationReport
        {
            get 
            {
                // The report is rebuilt from the current configuration on every read, so it shows
                // the latest accepted change.
                return _reportFactory.CreateReportText(_configuration);
            }
        }

        /// <summary>
        /// 接続に際する情報
        /// </summary>
        public string ConnectInfo
        {
            get
            {
                // In simulation mode the real connection info is hidden and a localized label is
                // returned instead.
                if (!_configuration.IsSimulationMode)
                {
                    return _configuration.ConnectionInfo;
                }
                return Properties.Resources.SimulationModeLabel;
            }
        }

        /// <summary>
        /// 設定画面を表示する。
        /// </summary>
        /// <param name="parentWindowHandle">親ウィンドウのハンドル</param>
        /// <returns>OKを押されたかどうか。押されたらTrue</returns>
        public bool ShowConfigurationDialog(int parentWindowHandle, ISendReceiveService sendRecieveService)
        {
            // The view gets the configuration as XML plus whether it is the default. Its edits
            // come back only through configView.Configuration after OK.
            var configView = _configViewFactory.Create(_configuration.ToXMLString(), sendRecieveService, _configuration.IsDefault);
            // A view that is not a Form cannot be shown modally, so the method reports no change.
            if (configView as Form == null) return false;

            if (((Form) configView).ShowDialog(new Wind32WindowImpl(parentWindowHandle)) == DialogResult.OK)
            {
                IConfiguration newConfig;
                // Even after OK, if TryCreateChanged rejects the XML, the method returns false and
                // keeps the old configuration.
                if (!_configuration.TryCreateChanged(configView.Configuration, out newConfig)) return false;
                _configuration = newConfig;
                return true;
            }
            return false;
        }

        /// <summary>
        /// この装置が標準装置かどうか
        /// </summary>
        public bool IsDefault
        {
            get
            {
                // A null configuration gives false here instead of being dereferenced.
                if (_configuration == null) return false;
                return _configuration.IsDefault;
            }
        }
    }
}
