/*
 * A WinForms control for the system check that offers one consumables option and sends perform,
 * stop, result and reset commands through the sender as request/response XML. Each send method
 * sets its own pending flag. The matching GetPerformResult, GetStopResult or GetReport accepts a
 * response only while that flag is set, then clears it and checks the response. As a result, each
 * request's response is handled once, and a response with no pending request yields false or null.
 * Settings go in and out as ExtSysCheckSetting entries keyed by SETTINGS_ID_CONSUMABLES.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverDomain;
using GCDriverExtension = Calvetix.GCDriver.GCDriverExtension;
using HS10Status = Calvetix.GCDriver.HS10Status;

namespace Calvetix.GCDriver.HS10
{
	public class HS10SystemCheckUI : System.Windows.Forms.UserControl, GCDriverExtension.IExtensionUISystemCheck
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxCheckOption;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorConsumables;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this._ultraGroupBoxCheckOption = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraCheckEditorConsumables = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheckOption)).BeginInit();
			this._ultraGroupBoxCheckOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorConsumables)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraGroupBoxCheckOption
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this._ultraGroupBoxCheckOption.Appearance = appearance1;
			this._ultraGroupBoxCheckOption.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			appearance2.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this._ultraGroupBoxCheckOption.ContentAreaAppearance = appearance2;
			this._ultraGroupBoxCheckOption.Controls.Add(this._ultraCheckEditorConsumables);
			this._ultraGroupBoxCheckOption.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance3.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
			appearance3.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
			this._ultraGroupBoxCheckOption.HeaderAppearance = appearance3;
			this._ultraGroupBoxCheckOption.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._ultraGroupBoxCheckOption.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			this._ultraGroupBoxCheckOption.Location = new System.Drawing.Point(0, 0);
			this._ultraGroupBoxCheckOption.Margin = new System.Windows.Forms.Padding(0);
			this._ultraGroupBoxCheckOption.Name = "_ultraGroupBoxCheckOption";
			this._ultraGroupBoxCheckOption.Size = new System.Drawing.Size(483, 50);
			this._ultraGroupBoxCheckOption.TabIndex = 2;
			this._ultraGroupBoxCheckOption.Text = "Check options";
			// 
			// _ultraCheckEditorConsumables
			// 
			this._ultraCheckEditorConsumables.Location = new System.Drawing.Point(12, 25);
			this._ultraCheckEditorConsumables.Name = "_ultraCheckEditorConsumables";
			this._ultraCheckEditorConsumables.Size = new System.Drawing.Size(226, 15);
			this._ultraCheckEditorConsumables.TabIndex = 1;
			this._ultraCheckEditorConsumables.Text = "Consumables check";
			// 
			// HS10SystemCheckUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraGroupBoxCheckOption);
			this.Name = "HS10SystemCheckUI";
			this.Size = new System.Drawing.Size(483, 50);
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheckOption)).EndInit();
			this._ultraGroupBoxCheckOption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorConsumables)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Leaves the sender and commands null, so Perform, Stop and RequestResult return without
		/// sending.
		/// </summary>
		public HS10SystemCheckUI()
		{
			InitializeComponent();
			_ultraGroupBoxCheckOption.Text = HS10UIResource.SystemCheck_CheckOption;
			_ultraCheckEditorConsumables.Text = HS10UIResource.SystemCheck_CheckConsumables;
		}

		public HS10SystemCheckUI
		(
			GCDriverExtension.IExtDirectControlSender sender,
			SystemCheckPerformCommand performCommand,
			ICommand stopCommand,
			ICommand requestResultCommand
		) : this()
		{
			_sender = sender;
			_performCommand = performCommand;
			_stopCommand = stopCommand;
			_requestResultCommand = requestResultCommand;
			// The checkbox starts from the perform command's default, before any SetSettings call.
			_ultraCheckEditorConsumables.Checked = _performCommand.GetDefaultCheckConsumables();
		}

		#region IExtensionUISystemCheck members

		public List<GCDriverExtension.ExtSysCheckSetting> GetSettings()
		{
			var settings = new List<GCDriverExtension.ExtSysCheckSetting>()
			{
				new GCDriverExtension.ExtSysCheckSetting(SETTINGS_ID_CONSUMABLES, _ultraCheckEditorConsumables.Checked),
			};
			return settings;
		}

		public void SetSettings(List<ExtSysCheckSetting> settings)
		{
			// Only the first entry with the consumables ID is used; if it is missing or its text
			// does not parse as a bool, the checkbox is left unchanged.
			var option = settings.FirstOrDefault(one => one.GetID() == HS10SystemCheckUI.SETTINGS_ID_CONSUMABLES);
			if (null != option)
			{
				bool val;
				if (bool.TryParse(option.GetStringValue(), out val))
				{
					_ultraCheckEditorConsumables.Checked = val;
				}
			}
		}

		private GCDriverExtension.IExtDirectControlSender _sender;
		private SystemCheckPerformCommand _performCommand;
		private ICommand _stopCommand;
		private ICommand _requestResultCommand;
		/// <summary>
		/// Pending-request flags, each set by a send method and cleared by the method that reads
		/// its response.
		/// </summary>
		private bool _isPerformRequested = false;
		private bool _isStopRequested = false;
		private bool _isResultRequested = false;

		public void Stop()
		{
			if (null == _stopCommand || null == _sender)
			{
				return;
			}

			_isStopRequested = true;
			var cmdXML = _stopCommand.CreateXML();
			_sender.SendAsRequestResponse(EDllID.HS10, cmdXML);
		}

		public bool GetStopResult(string responseXML)
		{
			if (!_isStopRequested)
			{
				return false;
			}

			_isStopRequested = false;
			var response = new CommandResponseOKNG(responseXML);

			// Succeeds only if the response ID is "SystemCheck_Stop" and the response reports
			// success.
			return response.GetID() == "SystemCheck_Stop"
				&& response.IsSuccess();
		}

		public void RequestResult()
		{
			// Unlike Perform and Stop, only the command is checked here, not the sender.
			if (null == _requestResultCommand)
			{
				return;
			}

			_isResultRequested = true;
			var cmdXML = _requestResultCommand.CreateXML();
			_sender.SendAsRequestResponse(EDllID.HS10, cmdXML);
		}

		public GCDriverExtension.ExtSysCheckReport GetReport(string responseXML)
		{
			if (!_isResultRequested)
			{
				return null;
			}

			// The flag is cleared before the response is parsed, so a second call with the same
			// XML returns null.
			_isResultRequested = false;
			var response = new ResultRequestResponse(responseXML);
			return response.GetReport();
		}

		public GCDriverExtension.ExtSysCheckStatus CreateStatus(string statusXML)
		{
			var data = new HS10Status.HS10SystemCheckStatusData(statusXML);
			return data.CreateViewModel();
		}

		public GCDriverExtension.ExtSysCheckStatus CreateDefaultStatus()
		{
			var defaultStatus = new HS10Status.HS10SystemCheckStatusData();
			// Default view before any run: 30 of 30 seconds remaining, 0 percent progress, state
			// NotExec.
			defaultStatus.RemainTimeInSec.UpdateByIntValue(30);
			defaultStatus.ProgressPercent.UpdateByIntValue(0);
			defaultStatus.TotalTimeInSec.UpdateByIntValue(30);
			defaultStatus.State.Update(HS10Definitions.HS10SystemCheckStatus.ExecStates.NotExec);

			return defaultStatus.CreateViewModel();
		}

		public void Perform()
		{
			if (null == _performCommand || null == _sender)
			{
				return;
			}

			_isPerformRequested = true;
			// Sends a copy of the perform command carrying the current checkbox state.
			var command = _performCommand.CreateChanged(_ultraCheckEditorConsumables.Checked);
			var cmdXML = command.CreateXML();
			_sender.SendAsRequestResponse(EDllID.HS10, cmdXML);
		}

		public bool GetPerformResult(string responseXML)
		{
			if (!_isPerformRequested)
			{
				return false;
			}
			_isPerformRequested = false;
			var response = new CommandResponseOKNG(responseXML);

			// Succeeds only if the response ID is "SystemCheck_Perform" and the response reports
			// success.
			return response.GetID() == "SystemCheck_Perform"
				&& response.IsSuccess();
		}

		public void SetSystemCheckReady()
		{
			// Resets the counter without setting a pending flag, so its response is not checked by
			// this control.
			var resetCmd = new ResetSystemCheckCounter();
			_sender.SendAsRequestResponse(EDllID.HS10, resetCmd.CreateXML());
		}

		#endregion // IExtensionUISystemCheck members

		#region IExtensionUIDirectControl members

		public EDllID GetID()
		{
			return EDllID.HS10;
		}

		public string GetName()
		{
			return HS10UIResource.HS10;
		}

		public void SetReadonly(bool isReadonly)
		{
			// Only the consumables checkbox is affected; the commands can still be sent.
			_ultraCheckEditorConsumables.Enabled = !isReadonly;
		}

		#endregion // IExtensionUIDirectControl members

		/// <summary>
		/// The same ID is written by GetSettings and looked up by SetSettings.
		/// </summary>
		public static readonly string SETTINGS_ID_CONSUMABLES = "HS10_ConsumablesCheck";
	}
}
