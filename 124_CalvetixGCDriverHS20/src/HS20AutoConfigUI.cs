/*
 * Builds a WinForms control that collects HS20 auto-configuration: a serial number and,
 * optionally, demo-mode settings (model, valve, transfer line, barcode reader). The constructor
 * lays out the controls and may fill the serial list from connected devices. It then fills labels
 * and combo boxes from HS20AutoConfigInfo display names and defaults, and HS20OptionalSettings
 * decides what is visible. GetAutoConfigInfo turns the current choices into XML, but takes demo
 * values from HS20CtrlINI when the demo panel is hidden and soft demo mode is off. The demo check
 * box and SetSoftDemoMode keep _isSoftDemo, the demo panel, the serial combo and the saved serial
 * number in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20.Properties;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Definitions.EnumDefinitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// AutoConfigIUの実装
    /// </summary>
    public class HS20AutoConfigUI : UserControl, IUCUIAutoConfig, IUCIFBase, IUCResourcesProvider, IHSAutoConfigUIResourceUpdatable, IAutoConfigUIDemoMode
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel _labelSN;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBoxSerialNo;
        private System.Windows.Forms.Panel _panelDemoSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _checkDemoMode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _checkEnableBarcodeReader;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBoxTransferLineType;
        private Infragistics.Win.Misc.UltraLabel _lbTransferLine;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBoxValveType;
        private Infragistics.Win.Misc.UltraLabel _lbValve;
        private Infragistics.Win.Misc.UltraLabel _lbModelType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBoxModelType;
        private System.Windows.Forms.Panel _serialPanel;
        private System.Windows.Forms.Panel _demoPanel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInfo;

        /// <summary>
        /// Set only by SetSoftDemoMode; GetAutoConfigInfo uses it to decide whether demo values
        /// come from this UI.
        /// </summary>
        private bool _isSoftDemo;
        /// <summary>
        /// Created in the constructor, fed the device serial list by UpdateSerialNoList, and
        /// returned by GetResourceInterface.
        /// </summary>
        private AutoConfigUIResources _resources;
        /// <summary>
        /// Holds the serial text while demo mode blanks the combo, so it can be put back when demo
        /// mode is turned off.
        /// </summary>
        private string _currentSerialNo = string.Empty;

        /// <summary>
        /// 使用中のリソースを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch runs only if something
            // else sets the field.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The serial panel (height 40) and the demo panel (height 155) both dock to the top,
        /// giving a total of 430x195. The demo check box and the help request are wired to handlers
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._labelSN = new Infragistics.Win.Misc.UltraLabel();
            this._comboBoxSerialNo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._panelDemoSettings = new System.Windows.Forms.Panel();
            this._checkEnableBarcodeReader = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._comboBoxTransferLineType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._lbTransferLine = new Infragistics.Win.Misc.UltraLabel();
            this._comboBoxValveType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._lbValve = new Infragistics.Win.Misc.UltraLabel();
            this._lbModelType = new Infragistics.Win.Misc.UltraLabel();
            this._comboBoxModelType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._checkDemoMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._serialPanel = new System.Windows.Forms.Panel();
            this._ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this._demoPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxSerialNo)).BeginInit();
            this._panelDemoSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._checkEnableBarcodeReader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxTransferLineType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxValveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxModelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkDemoMode)).BeginInit();
            this._serialPanel.SuspendLayout();
            this._demoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _labelSN
            // 
            this._labelSN.Location = new System.Drawing.Point(9, 14);
            this._labelSN.Name = "_labelSN";
            this._labelSN.Size = new System.Drawing.Size(82, 15);
            this._labelSN.TabIndex = 2;
            this._labelSN.Text = "Serial number:";
            // 
            // _comboBoxSerialNo
            // 
            this._comboBoxSerialNo.Location = new System.Drawing.Point(97, 10);
            this._comboBoxSerialNo.Name = "_comboBoxSerialNo";
            this._comboBoxSerialNo.Size = new System.Drawing.Size(160, 21);
            this._comboBoxSerialNo.TabIndex = 3;
            // 
            // _panelDemoSettings
            // 
            this._panelDemoSettings.Controls.Add(this._checkEnableBarcodeReader);
            this._panelDemoSettings.Controls.Add(this._comboBoxTransferLineType);
            this._panelDemoSettings.Controls.Add(this._lbTransferLine);
            this._panelDemoSettings.Controls.Add(this._comboBoxValveType);
            this._panelDemoSettings.Controls.Add(this._lbValve);
            this._panelDemoSettings.Controls.Add(this._lbModelType);
            this._panelDemoSettings.Controls.Add(this._comboBoxModelType);
            this._panelDemoSettings.Location = new System.Drawing.Point(3, 29);
            this._panelDemoSettings.Name = "_panelDemoSettings";
            this._panelDemoSettings.Size = new System.Drawing.Size(272, 116);
            this._panelDemoSettings.TabIndex = 4;
            // 
            // _checkEnableBarcodeReader
            // 
            this._checkEnableBarcodeReader.Location = new System.Drawing.Point(20, 86);
            this._checkEnableBarcodeReader.Name = "_checkEnableBarcodeReader";
            this._checkEnableBarcodeReader.Size = new System.Drawing.Size(248, 20);
            this._checkEnableBarcodeReader.TabIndex = 6;
            this._checkEnableBarcodeReader.Text = "Barcode reader";
            // 
            // _comboBoxTransferLineType
            // 
            this._comboBoxTransferLineType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboBoxTransferLineType.Location = new System.Drawing.Point(124, 59);
            this._comboBoxTransferLineType.Name = "_comboBoxTransferLineType";
            this._comboBoxTransferLineType.Size = new System.Drawing.Size(130, 21);
            this._comboBoxTransferLineType.TabIndex = 5;
            // 
            // _lbTransferLine
            // 
            this._lbTransferLine.Location = new System.Drawing.Point(20, 63);
            this._lbTransferLine.Name = "_lbTransferLine";
            this._lbTransferLine.Size = new System.Drawing.Size(100, 17);
            this._lbTransferLine.TabIndex = 4;
            this._lbTransferLine.Text = "Transfer line:";
            // 
            // _comboBoxValveType
            // 
            this._comboBoxValveType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboBoxValveType.Location = new System.Drawing.Point(124, 32);
            this._comboBoxValveType.Name = "_comboBoxValveType";
            this._comboBoxValveType.Size = new System.Drawing.Size(130, 21);
            this._comboBoxValveType.TabIndex = 3;
            // 
            // _lbValve
            // 
            this._lbValve.Location = new System.Drawing.Point(20, 36);
            this._lbValve.Name = "_lbValve";
            this._lbValve.Size = new System.Drawing.Size(100, 17);
            this._lbValve.TabIndex = 2;
            this._lbValve.Text = "Valve:";
            // 
            // _lbModelType
            // 
            this._lbModelType.Location = new System.Drawing.Point(20, 9);
            this._lbModelType.Name = "_lbModelType";
            this._lbModelType.Size = new System.Drawing.Size(100, 17);
            this._lbModelType.TabIndex = 1;
            this._lbModelType.Text = "Model:";
            // 
            // _comboBoxModelType
            // 
            this._comboBoxModelType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboBoxModelType.Location = new System.Drawing.Point(124, 5);
            this._comboBoxModelType.Name = "_comboBoxModelType";
            this._comboBoxModelType.Size = new System.Drawing.Size(130, 21);
            this._comboBoxModelType.TabIndex = 0;
            // 
            // _checkDemoMode
            // 
            this._checkDemoMode.Location = new System.Drawing.Point(3, 3);
            this._checkDemoMode.Name = "_checkDemoMode";
            this._checkDemoMode.Size = new System.Drawing.Size(120, 20);
            this._checkDemoMode.TabIndex = 5;
            this._checkDemoMode.Text = "Demo mode";
            this._checkDemoMode.CheckedChanged += new System.EventHandler(this._checkDemoMode_CheckedChanged);
            // 
            // _serialPanel
            // 
            this._serialPanel.Controls.Add(this._ultraLabelInfo);
            this._serialPanel.Controls.Add(this._comboBoxSerialNo);
            this._serialPanel.Controls.Add(this._labelSN);
            this._serialPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._serialPanel.Location = new System.Drawing.Point(0, 0);
            this._serialPanel.Name = "_serialPanel";
            this._serialPanel.Size = new System.Drawing.Size(430, 40);
            this._serialPanel.TabIndex = 6;
            // 
            // _ultraLabelInfo
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._ultraLabelInfo.Appearance = appearance1;
            this._ultraLabelInfo.Location = new System.Drawing.Point(263, 0);
            this._ultraLabelInfo.Name = "_ultraLabelInfo";
            this._ultraLabelInfo.Size = new System.Drawing.Size(160, 40);
            this._ultraLabelInfo.TabIndex = 4;
            this._ultraLabelInfo.Text = "message";
            // 
            // _demoPanel
            // 
            this._demoPanel.Controls.Add(this._checkDemoMode);
            this._demoPanel.Controls.Add(this._panelDemoSettings);
            this._demoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._demoPanel.Location = new System.Drawing.Point(0, 40);
            this._demoPanel.Name = "_demoPanel";
            this._demoPanel.Size = new System.Drawing.Size(430, 155);
            this._demoPanel.TabIndex = 7;
            // 
            // HS20AutoConfigUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._demoPanel);
            this.Controls.Add(this._serialPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HS20AutoConfigUI";
            this.Size = new System.Drawing.Size(430, 195);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HS20AutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxSerialNo)).EndInit();
            this._panelDemoSettings.ResumeLayout(false);
            this._panelDemoSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._checkEnableBarcodeReader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxTransferLineType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxValveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboBoxModelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkDemoMode)).EndInit();
            this._serialPanel.ResumeLayout(false);
            this._serialPanel.PerformLayout();
            this._demoPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20AutoConfigUI()
        {
            // Must run first, because _resources and UpdateSerialNoList both use the controls it
            // creates. _resources must exist before UpdateSerialNoList, which calls
            // _resources.UpdateByList.
            InitializeComponent();

            // リソースを初期化
            _resources = new AutoConfigUIResources(this);

            // シリアル番号コンボの更新は、内部でコマンドを発行するする重うい処理なので、コマンドが使用可能かをオプションで指定する
            HS20OptionalSettings optional = new HS20OptionalSettings();

            // The device list is read at construction only when the device-list command option is
            // off; otherwise the serial combo stays empty until Update fills it.
            if (!optional.EnableGetDeviceListCommand)
            {
                UpdateSerialNoList();
            }
            // InitializeDemoModeUI may set _checkDemoMode.Checked to true, which raises
            // CheckedChanged and runs SetSoftDemoMode(true), disabling and blanking the serial
            // combo.
            InitializeUI();
            InitializeDemoModeUI();
        }

        /// <summary>
        /// GCDemo使用オプションの反映
        /// </summary>
        /// <param name="isUsing"></param>
        public void SetUseGCDemoOption(bool isUsing)
        {
            // Only hides the check box; passing false leaves its visibility as it was.
            if (isUsing)
            {
                _checkDemoMode.Visible = false;
            }
        }

        /// <summary>
        /// Opens a temporary HS20Ctrl and asks it for the device list. Any exception is swallowed,
        /// so serials stays null and the combo is left untouched. Disconnect and the dispose step
        /// run whether or not the list was read.
        /// </summary>
        private void UpdateSerialNoList()
        {
            List<string> serials = null;
            IHS20Ctrl hsCtrl = new HS20Ctrl();

            try
            {
                hsCtrl.GetDeviceList(out serials);
            }
            catch (Exception)
            {
                // 何もしない。エラー時には標準処理として、標準SNが表示される
            }

            if (!(serials is null))
            {
                serials.ForEach(one => _comboBoxSerialNo.Items.Add(one));
                // For an empty list FirstOrDefault returns null, so no serial is preselected.
                _comboBoxSerialNo.SelectedText = serials.FirstOrDefault();

                _resources.UpdateByList(serials);
            }

            hsCtrl.Disconnect();

            // 必ず破棄する
            var hsDisp = hsCtrl as IDisposable;
            // Disposes only when the HS20Ctrl instance implements IDisposable.
            if (!(hsDisp is null))
            {
                hsDisp.Dispose();
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeUI()
        {
            HS20OptionalSettings optionals = new HS20OptionalSettings();
            HS20AutoConfigInfo autoConfigInfo = new HS20AutoConfigInfo();

            // RMでNWの登録用表示
            _labelSN.Text = autoConfigInfo.SerialNo.GetDisplayName() + ":";
            // A width of 430 leaves room for the info label at x 263 with width 160; 280 cuts the
            // label off, and its text stays empty when the driver check is off.
            Width = optionals.CheckUSBDriverAtAutoConfigUI ? 430 : 280;

            _ultraLabelInfo.Text = string.Empty;

            if (optionals.CheckUSBDriverAtAutoConfigUI)
            {
                // USBドライバーのチェックを行う
                DeviceDriverChecker driverInst = new DeviceDriverChecker();

                // １つでも×なら警告を出す
                bool isDeviceDriver64 = driverInst.IsInstalled(optionals.USBDriverInstallerGUID64, optionals.USBDriverName);
                bool isDeviceDriver32 = driverInst.IsInstalled(optionals.USBDriverInstallerGUID32, optionals.USBDriverName);

                // Warns only when neither the 32-bit nor the 64-bit driver is found; either one is
                // enough to clear the message.
                string message = (isDeviceDriver32 || isDeviceDriver64) ? string.Empty : ErrorMessage.Information_NoUSBDriver;
                _ultraLabelInfo.Text = message;
            }

            // シリアル番号選択コンボの編集制御
            _comboBoxSerialNo.DropDownStyle = optionals.EnableGetDeviceListCommand ? DropDownStyle.DropDownList : DropDownStyle.DropDown;

            // Hiding the demo panel shrinks the control to the serial panel's height of 40.
            if (!optionals.ShowDemoMode)
            {
                _demoPanel.Visible = false;
                Height = _serialPanel.Height;
            }
        }

        /// <summary>
        /// デモモードの初期化
        /// </summary>
        private void InitializeDemoModeUI()
        {
            // オプション確認
            HS20OptionalSettings optionals = new HS20OptionalSettings();
            HS20AutoConfigInfo autoConfigInfo = new HS20AutoConfigInfo();

            // ラベルの文言をRM上で制御
            _lbModelType.Text = autoConfigInfo.DemomodeConfig.ModelType.GetDisplayName() + ":";
            _lbTransferLine.Text = autoConfigInfo.DemomodeConfig.TransferLine.GetDisplayName() + ":";
            _lbValve.Text = autoConfigInfo.DemomodeConfig.ValveType.GetDisplayName() + ":";
            _checkDemoMode.Text = autoConfigInfo.DemomodeConfig.IsDemoMode.GetDisplayName();

            // Only visibility depends on the option; GetAutoConfigInfo still reads Checked
            // whenever soft demo mode is on.
            _checkEnableBarcodeReader.Visible = optionals.EnableBarcodeReader;
            _checkEnableBarcodeReader.Text = autoConfigInfo.DemomodeConfig.EnabledBarcode.GetDisplayName();

            IValueBool autoConfigDefaultValue0 = autoConfigInfo.DemomodeConfig.IsDemoMode.GetDefault() as IValueBool;
            // A missing default, or one that is not a bool, leaves the box unchecked.
            _checkDemoMode.Checked = autoConfigDefaultValue0 != null ? autoConfigDefaultValue0.GetValue() : false;

            // Needed for the unchecked case, where no CheckedChanged event fires; when checked,
            // SetSoftDemoMode has already shown the panel.
            _panelDemoSettings.Visible = _checkDemoMode.Checked;

            // The combos hold display strings; GetAutoConfigInfo maps the chosen text back with
            // GetInternalValue, so items must stay in display form.
            foreach (INamedString namedValue in autoConfigInfo.DemomodeConfig.ModelType.GetNamedValues())
            {
                _comboBoxModelType.Items.Add(namedValue.GetDisplayValue());
            }

            {
                IValueString autoConfigDefaultValue1 = autoConfigInfo.DemomodeConfig.ModelType.GetDefault() as IValueString;
                if (autoConfigDefaultValue1 != null)
                {
                    // Shows the display form of the default model; with no string default, nothing
                    // is selected.
                    _comboBoxModelType.SelectedText = autoConfigInfo.DemomodeConfig.ModelType.GetDisplayValue(autoConfigDefaultValue1);
                }
                foreach (INamedString namedValue in autoConfigInfo.DemomodeConfig.ValveType.GetNamedValues())
                {
                    _comboBoxValveType.Items.Add(namedValue.GetDisplayValue());
                }

                {
                    IValueString autoConfigDefaultValue2 = autoConfigInfo.DemomodeConfig.ValveType.GetDefault() as IValueString;
                    if (autoConfigDefaultValue2 != null)
                    {
                        _comboBoxValveType.SelectedText = autoConfigInfo.DemomodeConfig.ValveType.GetDisplayValue(autoConfigDefaultValue2);
                    }
                    foreach (INamedString namedValue in autoConfigInfo.DemomodeConfig.TransferLine.GetNamedValues())
                    {
                        _comboBoxTransferLineType.Items.Add(namedValue.GetDisplayValue());
                    }

                    {
                        IValueString autoConfigDefaultValue3 = autoConfigInfo.DemomodeConfig.TransferLine.GetDefault() as IValueString;
                        if (autoConfigDefaultValue3 != null)
                        {
                            _comboBoxTransferLineType.SelectedText = autoConfigInfo.DemomodeConfig.TransferLine.GetDisplayValue(autoConfigDefaultValue3);
                        }
                        {
                            IValueBool autoConfigDefaultValue4 = autoConfigInfo.DemomodeConfig.EnabledBarcode.GetDefault() as IValueBool;
                            // As with the demo flag, a missing or non-bool default leaves the
                            // barcode reader unchecked.
                            _checkEnableBarcodeReader.Checked = autoConfigDefaultValue4 != null ? autoConfigDefaultValue4.GetValue() : false;
                        }
                    }
                }
            }
        } 

        #region IAutoConfigUI メンバ

        /// <summary>
        /// オートコンフィグ情報を取得する
        /// </summary>
        /// <param name="xmlAutoConfigInfo"></param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            HS20OptionalSettings optionals = new HS20OptionalSettings();
            HS20AutoConfigInfo info = new HS20AutoConfigInfo();
            // The serial number always comes from the combo text, which SetSoftDemoMode blanks in
            // demo mode.
            info.SerialNo.UpdateByStringValue(_comboBoxSerialNo.Text);

            // With the demo panel hidden by option and soft demo off, the UI holds no demo
            // choices, so all five demo values are copied from HS20CtrlINI.
            if (!optionals.ShowDemoMode && !_isSoftDemo)
            {
                // UIに表示しないオプションで、かつ、ソフトのデモモードでない場合はレジストリから読み出す
                HS20CtrlINI ini = new HS20CtrlINI();
                info.DemomodeConfig.IsDemoMode.UpdateByBoolValue(ini.IsDemoMode);
                info.DemomodeConfig.ModelType.Update(ini.InstrumentType);
                info.DemomodeConfig.TransferLine.Update(ini.TransferLineType);
                info.DemomodeConfig.ValveType.Update(ini.ValveType);
                info.DemomodeConfig.EnabledBarcode.UpdateByBoolValue(ini.EnableBCR);

                xmlAutoConfigInfo = info.GetXmlValue();

                return;
            }

            // The flag comes from _isSoftDemo, which the check box sets through its handler and
            // outside callers set through SetSoftDemoMode.
            info.DemomodeConfig.IsDemoMode.UpdateByBoolValue(_isSoftDemo);

            // When demo mode is off, the four demo fields keep whatever a fresh HS20AutoConfigInfo
            // holds.
            if (info.DemomodeConfig.IsDemoMode.GetBoolValue())
            {
                info.DemomodeConfig.ModelType.Update(info.DemomodeConfig.ModelType.GetInternalValue(_comboBoxModelType.Text));
                info.DemomodeConfig.TransferLine.Update(info.DemomodeConfig.TransferLine.GetInternalValue(_comboBoxTransferLineType.Text));
                info.DemomodeConfig.ValveType.Update(info.DemomodeConfig.ValveType.GetInternalValue(_comboBoxValveType.Text));
                info.DemomodeConfig.EnabledBarcode.UpdateByBoolValue(_checkEnableBarcodeReader.Checked);
            }

            xmlAutoConfigInfo = info.GetXmlValue();
        }

        /// <summary>
        /// コネクション情報を取得する
        /// </summary>
        /// <param name="connectionInfo"></param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The connection type is always "USB"; no other connection field is filled.
            connectionInfo = new UCConnectionInfo();
            connectionInfo.Type = "USB";
        }

        #endregion

        #region IUCIF メンバ

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public void ShowHelp()
        {
            HS20HelpLauncher.ShowHelp(this, HS20HelpID.AutoConfig);
        }

        #endregion

        /// <summary>
        /// 設定値が正しいかチェックする
        /// </summary>
        /// <returns>
        /// true:設定値が正しい
        /// false:設定値が誤っている
        /// </returns>
        public bool ValidateAutoConfigInfo()
        {
            // Any setting is accepted; no field is checked.
            return true;
        }

        /// <summary>
        /// ヘルプボタンが押下された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void HS20AutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled reflects whether help was shown, so a failed launch leaves the request to
            // default processing.
            hlpevent.Handled = HS20HelpLauncher.ShowHelp(this, HS20HelpID.AutoConfig);
        }

        /// <summary>
        /// デモモードの通知
        /// </summary>
        /// <param name="isDemo"></param>
        public void SetSoftDemoMode(bool isDemo)
        {
            HS20OptionalSettings optionals = new HS20OptionalSettings();

            _isSoftDemo = isDemo;
            _panelDemoSettings.Visible = isDemo;

            // In demo mode the combo is editable; otherwise it follows the device-list option, as
            // in InitializeUI.
            _comboBoxSerialNo.DropDownStyle = isDemo ? DropDownStyle.DropDown : optionals.EnableGetDeviceListCommand ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
            _comboBoxSerialNo.Enabled = !isDemo;
            // Example: with "A123" shown, SetSoftDemoMode(true) saves "A123" and blanks the box,
            // and SetSoftDemoMode(false) restores "A123". A second true in a row would save the
            // already blank text.
            _currentSerialNo = isDemo ? _comboBoxSerialNo.Text : _currentSerialNo;
            _comboBoxSerialNo.Text = isDemo ? string.Empty : _currentSerialNo;
        }

        private void _checkDemoMode_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the check box through the same path that outside callers use.
            SetSoftDemoMode(_checkDemoMode.Checked);
        }


        /// <summary>
        /// リソースインターフェースを取得する
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            HS20OptionalSettings optionals = new HS20OptionalSettings();

            // Resources are returned only for the identifier "autoconfigUI" and only when the
            // device-list option is on; otherwise the result is null.
            if (identifier != "autoconfigUI" || !optionals.EnableGetDeviceListCommand)
            {
                resources = null;
                return;
            }

            resources = _resources;
        }

        /// <summary>
        /// シリアル番号情報更新
        /// </summary>
        /// <param name="serialNo"></param>
        public void Update(List<string> serialNo)
        {
            // Replaces the whole list rather than merging; the serialNo list must be non-null
            // because ForEach is called on it.
            _comboBoxSerialNo.Items.Clear();
            _comboBoxSerialNo.SelectedIndex = -1;

            serialNo.ForEach(one => _comboBoxSerialNo.Items.Add(one));
            // The first serial is selected only when the list is non-empty, so an empty list
            // leaves the selection at -1.
            if (0 < serialNo.Count())
            {
                _comboBoxSerialNo.SelectedIndex = 0;
            }

            // Always switches to a fixed list, so only listed serials can be chosen, even when the
            // list is empty.
            _comboBoxSerialNo.DropDownStyle = DropDownStyle.DropDownList;
        }
    }
}
