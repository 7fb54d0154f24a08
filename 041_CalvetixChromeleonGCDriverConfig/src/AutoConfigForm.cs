/*
 * Hosts an auto-configuration control in a dialog, sends that control's input as a command through
 * the send/receive service, and applies the parsed reply to a configuration. The constructor
 * places the control in the upper panel and enlarges the form to fit it. OK validates the input,
 * runs the command, optionally shows a resolution dialog, and writes the result into the
 * configuration. Any failure shows a message and leaves the dialog open. Both OK and Cancel detach
 * the hosted control before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Abstruct = Calvetix.ChromeleonGCDriver.AbstructConfig;
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
	public partial class AutoConfigForm : Form
	{
		private Calvetix.ChromeleonGCDriver.AbstructConfig.IConfiguration _configToBeUpdated;
		private IUCUIAutoConfig _autoConfigUI;
		private ISendReceiveService _sendReceiveService;

		#region Constructors

		public AutoConfigForm()
		{
			InitializeComponent();
		}

		public AutoConfigForm(IUCUIAutoConfig autoConfigUI, ISendReceiveService sendReceiveService, Abstruct.IConfiguration configToBeUpdated)
			: this()
		{
			_configToBeUpdated = configToBeUpdated;
			_sendReceiveService = sendReceiveService;
			string fixedName = (null == configToBeUpdated || string.IsNullOrEmpty(configToBeUpdated.DeviceName)) ? string.Empty : configToBeUpdated.DeviceName;

			this._autoConfigUI = autoConfigUI;
			Control uc = _autoConfigUI as Control;
			if (null != uc)
			{
				_pnlAutoConfigUI.Controls.Add(uc);
				// Only positive offsets are added, so the form grows but never shrinks. Example: a
				// 500x80 control against the 450x30 minimum adds 50 to both height and width,
				// while a 400x20 control leaves the size unchanged.
				var heightOffset = uc.Height - this._pnlAutoConfigUI.MinimumSize.Height;
				var widthOffset = uc.Width - this._pnlAutoConfigUI.MinimumSize.Width;
				this.Height += 0 < heightOffset ? heightOffset : 0;
				this.Width += 0 < widthOffset ? widthOffset : 0;
			}
		}
		#endregion

		#region Events

		private void _btOK_Click(object sender, EventArgs e)
		{
			if (null == this._autoConfigUI )
			{
				return;
			}
            if(!this._autoConfigUI.ValidateAutoConfigInfo())
            {
            	return;
            }

			string inputArg;
			_autoConfigUI.GetAutoConfigInfo(out inputArg);

			// Both panels stay disabled during the synchronous SendReceive so nothing can be
			// edited or clicked again; each failure path below re-enables them.
			_pnlAutoConfigUI.Enabled = false;
			_pnlButtons.Enabled = false;

			var cmd = SendReceiveCommand.CreateAutoConfigCommand(inputArg);

            string xml = this._sendReceiveService.SendReceive(cmd.GetCommandXml());
			AutoConfigResult result = new AutoConfigResult(xml);
			if (!result.IsSuccess())
			{
				MessageBox.Show(result.GetErrorMessage());
				this._pnlAutoConfigUI.Enabled = true;
				this._pnlButtons.Enabled = true;
				return;
			}

			// The resolution dialog is modal, and result.Create runs after it closes, whatever it
			// returned.
			if (result.IsAutoConfigResolutionNeeded())
			{
				var autoConfigForm = new PostAutoConfigForm();
				autoConfigForm.Initialize(result);
				autoConfigForm.ShowDialog();
			}

			var autoConfigData = result.Create();
			if (!autoConfigData.IsSuccess())
			{
				MessageBox.Show(autoConfigData.GetErrorMessage());
				this._pnlAutoConfigUI.Enabled = true;
				this._pnlButtons.Enabled = true;
				return;
			}
			autoConfigData.UpdateConfigData(this._configToBeUpdated);

			// Removing the hosted control before Close keeps it out of the form's child controls,
			// so it is not disposed along with the form.
			Control uc = this._autoConfigUI as Control;
			if (null != uc)
			{
				_pnlAutoConfigUI.Controls.Remove(uc);
			}
			this.Close();
		}

		private void _btCancel_Click(object sender, EventArgs e)
		{
			Control uc = this._autoConfigUI as Control;
			if (null != uc)
			{
				_pnlAutoConfigUI.Controls.Remove(uc);
			}
			this.Close();
		}

		private void _btHelp_Click(object sender, EventArgs e)
		{
			this._autoConfigUI.ShowHelp();
		}
		#endregion
	}
}
