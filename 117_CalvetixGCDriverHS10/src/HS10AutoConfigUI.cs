/*
 * A WinForms user control that lets the user pick a device serial number for automatic
 * configuration and turns that choice into configuration XML. The constructor builds the controls
 * and fills the serial-number combo from a device list query, but only when the optional
 * device-list-command setting is off. It then sets the label text and the USB driver notice. When
 * that setting is on, the combo is filled through Update, and GetResourceInterface hands out the
 * resources object built with this control. GetAutoConfigInfo writes the combo text plus a demo
 * flag, taken from the soft-demo state or otherwise from the INI settings.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Definitions.EnumDefinitions;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCInformation;
using UserControl = System.Windows.Forms.UserControl;
using UCIFBase =Calvetix.UniversalControl.IUCIFBase;
using IUCConnectionInfo = Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo;
using IUCResources = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
using IUCResourcesProvider = Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider;
using IUCUIAutoConfig = Calvetix.UniversalControl.UI.AutoConfigInterfaces.IUCUIAutoConfig;

namespace Calvetix.GCDriver.HS10
{
	public class HS10AutoConfigUI : UserControl,
		IUCUIAutoConfig,
		UCIFBase,
		IUCResourcesProvider,
		HS20.IHSAutoConfigUIResourceUpdatable,
		IAutoConfigUIDemoMode
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBoxSerialNo;
		private Infragistics.Win.Misc.UltraLabel _labelSN;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelInfo;

		private readonly string DISPLAYNAME = "DisplayName";
		private HS20.AutoConfigUIResources _resources;
		/// <summary>
		/// Set by SetSoftDemoMode; while true, GetAutoConfigInfo marks demo mode without reading
		/// the INI settings.
		/// </summary>
		private bool _isSoftDemo;
		/// <summary>
		/// Holds the combo text saved on entering soft demo, so it can be put back on leaving it.
		/// </summary>
		private string _currentSerialNo = string.Empty;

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
			this._comboBoxSerialNo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._labelSN = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._comboBoxSerialNo)).BeginInit();
			this.SuspendLayout();
			// 
			// _comboBoxSerialNo
			// 
			this._comboBoxSerialNo.Location = new System.Drawing.Point(97, 14);
			this._comboBoxSerialNo.Name = "_comboBoxSerialNo";
			this._comboBoxSerialNo.Size = new System.Drawing.Size(160, 21);
			this._comboBoxSerialNo.TabIndex = 0;
			// 
			// _labelSN
			// 
			this._labelSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._labelSN.Location = new System.Drawing.Point(9, 18);
			this._labelSN.Name = "_labelSN";
			this._labelSN.Size = new System.Drawing.Size(82, 16);
			this._labelSN.TabIndex = 1;
			this._labelSN.Text = "Serial number:";
			// 
			// _ultraLabelInfo
			// 
			appearance1.TextVAlignAsString = "Middle";
			this._ultraLabelInfo.Appearance = appearance1;
			this._ultraLabelInfo.Location = new System.Drawing.Point(263, 5);
			this._ultraLabelInfo.Name = "_ultraLabelInfo";
			this._ultraLabelInfo.Size = new System.Drawing.Size(160, 40);
			this._ultraLabelInfo.TabIndex = 5;
			this._ultraLabelInfo.Text = "message";
			// 
			// HS10AutoConfigUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraLabelInfo);
			this.Controls.Add(this._labelSN);
			this.Controls.Add(this._comboBoxSerialNo);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Name = "HS10AutoConfigUI";
			this.Size = new System.Drawing.Size(430, 50);
			((System.ComponentModel.ISupportInitialize)(this._comboBoxSerialNo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public HS10AutoConfigUI()
		{
			InitializeComponent();

			_resources = new HS20.AutoConfigUIResources(this);

			var settings = new HS10OptionalSettings();
			// With the device list command enabled, the combo stays empty here until Update
			// supplies serial numbers.
			if (false == settings.EnableGetDeviceListCommand)
			{
				UpdateSerialNoList();
			}

			// 初期化処理
			InitializeUI();
		}

		private void UpdateSerialNoList()
		{
			List<string> serialNos = null;
			IHS10Ctrl ctrl = new HS10Ctrl();
			// Any exception from the query is swallowed and serialNos stays null, so the combo is
			// left empty; Disconnect and Dispose below still run.
			try
			{
				ctrl.GetDeviceList(out serialNos);
			}
			catch (System.Exception)
			{
			}
			if (null != serialNos)
			{
				serialNos.ForEach(one => _comboBoxSerialNo.Items.Add(one));

				// Shows the first serial number; FirstOrDefault yields null for an empty list.
				_comboBoxSerialNo.SelectedText = serialNos.FirstOrDefault();

				_resources.UpdateByList(serialNos);
			}
			ctrl.Disconnect();
			(ctrl as System.IDisposable)?.Dispose();
		}

		/// <summary>
		/// UIの初期化処理
		/// </summary>
		private void InitializeUI()
		{
			// シリアル番号ラベルのテキストを、HS10AutoConfigInfoから取得する
			var config = new HS10AutoConfigInfo();
			_labelSN.Text = config.SerialNo.GetDisplayName() + ":";

			var settings = new HS10OptionalSettings();
			// At 430 the info label at x 263 is visible; at 280 it lies outside the control.
			this.Width = settings.CheckUSBDriverAtAutoConfigUI
				? 430
				: 280;

			// USBドライバーチェック
			_ultraLabelInfo.Text = string.Empty;
			if (settings.CheckUSBDriverAtAutoConfigUI)
			{
				var checker = new DeviceDriverChecker();
				var is32Installed = checker.IsInstalled
				(
					settings.USBDriverInstallerGUID32,
					settings.USBDriverName
				);
				var is64Installed = checker.IsInstalled
				(
					settings.USBDriverInstallerGUID64,
					settings.USBDriverName
				);
				// The notice appears only when neither the 32-bit nor the 64-bit driver is found;
				// one of them is enough to clear it.
				var result = (is32Installed || is64Installed)
					? string.Empty
					: ErrorMessage.Information_NoUSBDriver;
				_ultraLabelInfo.Text = result;
			}
		}

		#region IUCUIAutoConfig members
		public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
		{
			var settings = new HS10OptionalSettings();
			var info = new HS10AutoConfigInfo();
			// The serial number is whatever text the combo shows, which is empty in soft demo
			// because SetSoftDemoMode clears it.
			info.SerialNo.UpdateByStringValue(_comboBoxSerialNo.Text);

			// ソフトデモ
			if (_isSoftDemo)
			{
				info.DemomodeConfig.IsDemoMode.UpdateByBoolValue(_isSoftDemo);
				xmlAutoConfigInfo = info.GetXmlValue();
				return;
			}

			// INIでソフトデモ
			var config = new HS10CtrlINI();
			info.DemomodeConfig.IsDemoMode.UpdateByBoolValue(config.IsDemoMode);
			xmlAutoConfigInfo = info.GetXmlValue();
		}

		public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
		{
			connectionInfo = new UCConnectionInfo();
			connectionInfo.Type = "USB";
		}
		#endregion

		public void ShowHelp()
		{
			HS10HelpLauncher.ShowHelp(this, HS10Definitions.EnumDefinitions.HS10HelpID.AutoConfig);
		}

		public bool ValidateAutoConfigInfo()
		{
			return true;
		}

		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			var settings = new HS10OptionalSettings();
			// Returns null for any identifier other than "autoconfigUI", and also when the device
			// list command is disabled.
			if ("autoconfigUI" != identifier || false == settings.EnableGetDeviceListCommand)
			{
				resources = null;
				return;
			}
			else
			{
				resources = _resources;
			}
		}

		public void Update(List<string> serialNo)
		{
			_comboBoxSerialNo.Items.Clear();
			// Clears the selection before refilling; for an empty list nothing is selected
			// afterwards.
			_comboBoxSerialNo.SelectedIndex = -1;
			serialNo.ForEach(one => _comboBoxSerialNo.Items.Add(one));
			if (0 < serialNo.Count())
			{
				_comboBoxSerialNo.SelectedIndex = 0;
			}
			// From here on only listed entries can be chosen, not typed text.
			_comboBoxSerialNo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		}

		public void SetUseGCDemoOption(bool isUsing)
		{ //nop
		}

		public void SetSoftDemoMode(bool isDemo)
		{
			var setting = new HS10OptionalSettings();
			_isSoftDemo = isDemo;
			// In demo the combo allows free text but is disabled; otherwise it is restricted to
			// the list only when the device list command is enabled.
			_comboBoxSerialNo.DropDownStyle =
				isDemo ? Infragistics.Win.DropDownStyle.DropDown
				: setting.EnableGetDeviceListCommand
					? Infragistics.Win.DropDownStyle.DropDownList
					: Infragistics.Win.DropDownStyle.DropDown;
			_comboBoxSerialNo.Enabled = !isDemo;
			// Example: combo shows "A1", SetSoftDemoMode(true) saves "A1" and clears the box,
			// SetSoftDemoMode(false) restores "A1". A second true call in a row saves the already
			// empty text.
			_currentSerialNo = isDemo ? _comboBoxSerialNo.Text : _currentSerialNo;
			_comboBoxSerialNo.Text = isDemo ? string.Empty : _currentSerialNo;
		}
	}
}
