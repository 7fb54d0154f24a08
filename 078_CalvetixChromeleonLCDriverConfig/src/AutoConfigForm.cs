/*
 * Hosts an auto-configuration control built from the package key. On OK it validates that
 * control's input, sends it as an auto-config command through the send/receive service, parses the
 * reply and writes the result into the configuration passed in. While the request runs, the
 * controls are disabled. They are re-enabled when the reply reports an error or names an ignored
 * model, and only an accepted reply updates the configuration and closes the form. Cancel closes
 * without changes, and Help or F1 hand off to the hosted control.
 */
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IConfiguration = Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public partial class AutoConfigForm : Form
    {
        #region declaration
        private IConfiguration _configToBeUpdated;
        private UniversalControl.UI.AutoConfigInterfaces.IUCUIAutoConfig _autoConfigUI = null;
        private ISendReceiveService _sendReceiveService;
        private List<string> _ignoreModelNameList;
        #endregion

        #region Interfaces

        public AutoConfigForm()
        {
            InitializeComponent();
        }

        public AutoConfigForm(string packageKey, ISendReceiveService sendReceiveService, IConfiguration configToBeUpdated, List<string> ignoreModelNameList)
            : this()
        {
            _configToBeUpdated = configToBeUpdated;
            _sendReceiveService = sendReceiveService;

            UCCreator uCCreator = new UCCreator(packageKey);

            // The `as` cast leaves `_autoConfigUI` null when the created object lacks this
            // interface; OK then returns at once.
            _autoConfigUI = uCCreator.CreateAutoConfigUI() as UniversalControl.UI.AutoConfigInterfaces.IUCUIAutoConfig;

            _ignoreModelNameList = ignoreModelNameList;

            //add AutoConfig_UI to the panel
            var autoConfigControl = _autoConfigUI as Control;
            // The control is added only if the instance is also a WinForms Control. The panel
            // auto-sizes from a 450x30 minimum, so the form grows to fit it.
            if (autoConfigControl != null)
            {
                _pnlAutoConfigUI.Controls.Add(autoConfigControl);
            }
        }
        #endregion

        #region Event Handlers

        private void _btOK_Click(object sender, EventArgs e)
        {
            if (_autoConfigUI == null)
            {
                return;
            }

            if (!_autoConfigUI.ValidateAutoConfigInfo())
            {
                return;
            }

            string autoConfigInfo;
            _autoConfigUI.GetAutoConfigInfo(out autoConfigInfo);

            // Input stays disabled during the synchronous SendReceive call. Each rejection path
            // below re-enables it; success does not, because the form closes.
            _pnlAutoConfigUI.Enabled = false;
            _pnlButtons.Enabled = false;

            var sendReceiveCommand = SendReceiveCommand.CreateAutoConfigCommand(autoConfigInfo);
            var auto = AutoConfiguration.Parse(_sendReceiveService.SendReceive(sendReceiveCommand.GetCommandXml()));

            if (auto.HasError)
            {
                MessageBox.Show(auto.ErrorMessage, "Auto Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                _pnlAutoConfigUI.Enabled = true;
                _pnlButtons.Enabled = true;

                return;
            }

            // The whole reply is rejected if any model name derived for the target configuration
            // is in the ignore list. For example, names ["A","B"] with ignore list ["B"] fail and
            // the configuration is left as it was.
            if (auto.GetModelNameList(_configToBeUpdated).Exists(x => _ignoreModelNameList.Contains(x)))
            {
                MessageBox.Show(Properties.Resources.NotSupportedInstruments_Error, "Auto Configuration",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                _pnlAutoConfigUI.Enabled = true;
                _pnlButtons.Enabled = true;

                return;
            }

            // Reached only after both checks pass, so `_configToBeUpdated` changes only for an
            // accepted reply.
            auto.UpdateConfigData(_configToBeUpdated);
            Close();
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _btHelp_Click(object sender, EventArgs e)
        {
            _autoConfigUI.ShowHelp();
        }

        private void AutoConfigForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            _autoConfigUI.ShowHelp();
        }
        #endregion
    }
}
