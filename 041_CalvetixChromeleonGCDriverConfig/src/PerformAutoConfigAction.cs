/*
 * Runs auto-configuration for a config page. It refreshes the page's general settings and, unless
 * the configuration is in simulation mode, sends an auto-config command built from the page's XML
 * through the send/receive service. The reply is then applied to the configuration. Failures are
 * shown to the user as warnings and reported by returning false; success returns true.
 */
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.ConfigUI.Properties;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class PerformAutoConfigAction : IPageTransitionAction
    {
        private DriverLogger _logger;
        private IConfigPageAutoConfig _configPage;
        private Calvetix.ChromeleonGCDriver.AbstructConfig.IConfiguration _configToBeUpdated;
        /// <summary>
        /// Must be non-null whenever the configuration is not in simulation mode, because Execute
        /// calls it without a check.
        /// </summary>
        private ISendReceiveService _sendReceiveService = null;

        /// <summary>
        /// Update イベント時、処理を実行します。
        /// </summary>
        /// <param name="configPage"></param>
        /// <param name="configToBeUpdated"></param>
        public PerformAutoConfigAction(IConfigPageAutoConfig configPage, ISendReceiveService sendReceiveService, AbstructConfig.IConfiguration configToBeUpdated)
        {
            _logger = DriverLogger.CreateConfigLogger();

            _sendReceiveService = sendReceiveService;
            _configToBeUpdated = configToBeUpdated;

            _configPage = configPage;
        }


        public bool Execute()
        {
            // Without a page nothing can be read, so the action reports failure.
            if (null == _configPage)
            {
                return false;
            }

            //DeviceName、IsSimulation、IsAutoDetectDevice,IsManualDesetectです
            _configPage.UpdateGeneralSettings();

            // Simulationマシン
            if (_configToBeUpdated.IsSimulationMode)
            {
                // これ以上調べるものはありません。
                return true;
            }

            // 1)オート・コンフィギレーション情報を作成
            var autoConfigInfoXML = _configPage.GetAutoConfigInfoXML();
            // 2)送信用のデータをCMから作成する
            var commandReq = SendReceiveCommand.CreateAutoConfigCommand(autoConfigInfoXML);
            // 3)オート・コンフィギュレーション・コマンドを送信する
            var responseString = _sendReceiveService.SendReceive(commandReq.GetCommandXml());
            // 4)オート・コンフィギュレーションの回答を取得
            var commandResult = new AutoConfigResult(responseString);
            // This first check covers the command's own reply; a failed reply stops before any
            // resolution dialog or config change.
            if (!commandResult.IsSuccess())
            {
                MessageBox.Show(commandResult.GetErrorMessage(), Resources.AutoConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 4-2)オート・コンフィギュレーションのResolution実行が必要な場合
            if (commandResult.IsAutoConfigResolutionNeeded())
            {
                var resolutionForm = new PostAutoConfigForm();
                resolutionForm.Initialize(commandResult);
                // The dialog's result is not checked; whatever it leaves in commandResult feeds
                // the Create step that follows.
                resolutionForm.ShowDialog();
            }

            // 5)成果をまとめる
            var autoConfigResult = commandResult.Create();
            // This second check covers the combined result after any resolution, so config data
            // changes only when both checks pass.
            if (!autoConfigResult.IsSuccess())
            {
                MessageBox.Show(autoConfigResult.GetErrorMessage(), Resources.AutoConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 6)オート・コンフィギュレーション情報で画面、Configを更新
            autoConfigResult.UpdateConfigData(_configToBeUpdated);

            return true;
        }
    }
}
