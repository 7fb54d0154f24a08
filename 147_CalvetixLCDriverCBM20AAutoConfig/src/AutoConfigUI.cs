/*
 * Presents a WinForms choice between online, offline and demo (virtual) auto-configuration, and
 * turns that choice into auto-configuration XML for the host. Online builds the XML on demand from
 * the IP address typed into a masked editor. Offline and Virtual return a cached XML string
 * instead. That cache starts from initial virtual-configuration data and is replaced only when the
 * instrument-setting dialog, opened by the button, is confirmed. Which options appear depends on
 * the optional settings read at construction. Validation and error display apply only to the
 * Online address, and are suppressed while the constructor is still setting up the controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// 「Auto configuration」機能の GUI クラスが継承する抽象クラスです。
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public class AutoConfigUI : UserControl, IUCUIAutoConfig
    {
        /// <summary>
        /// Reused for every Online request: each call to CreateAutoConfigInfo() overwrites its
        /// contents before serializing it.
        /// </summary>
        private AutoConfigUIData _data = new AutoConfigUIData();
        /// <summary>
        /// Cached XML for Offline and Virtual. It holds the initial setup until the
        /// instrument-setting dialog is confirmed, and after that holds the dialog's result.
        /// </summary>
        private string _xmlAutoConfigInfo = "";
        /// <summary>
        /// True only inside the constructor. Building the option set there can raise ValueChanged,
        /// which validates; this flag makes validation clear the error instead of flagging the
        /// still-empty address.
        /// </summary>
        private bool _noValidate;

        private IContainer components;
        private UltraMaskedEdit _ultraMaskedEditIPAddress;
        private ErrorProvider _errorAddress;
        private UltraOptionSet _ultraOptionConfigType;
        private UltraButton _ultraButtonInstrumentSetting;

        #region コンストラクタ ---------------------------------------------

        /// <summary>
        /// <see cref="AutoConfigUI" /> のインスタンスを初期化します。
        /// </summary>
        public AutoConfigUI()
        { 
            // Must be set before InitializeComponent and SetOptionalSettings, because both can
            // trigger ValidateAutoConfigInfo through event handlers.
            _noValidate = true;
            
            InitializeComponent();

            SetOptionalSettings();
            // Seeds the cache so that Offline or Virtual has XML to return before the
            // instrument-setting dialog is ever confirmed.
            _xmlAutoConfigInfo = CreateInitialAutoConfigUIData();

            _noValidate = false;
        }
        #endregion

        /// <summary>
        /// Takes its XML from a throwaway VirtualAutoConfigurationUI, so the initial
        /// offline/virtual setup comes from that class rather than from this control.
        /// </summary>
        private string CreateInitialAutoConfigUIData()
        {
            var vac = new VirtualAutoConfigurationUI();

            return vac.CreateInitialData();
        }

        private void SetOptionalSettings()
        {
            // Read only once, at construction; later changes to these settings do not affect an
            // existing instance.
            bool virtualAutoConfigrationEnabled = OptionalSettings_CBM20A.Settings.VirtualAutoConfigurationEnabled;
            bool offlineAutoConfigrationEnabled = OptionalSettings_CBM20A.Settings.OfflineAutoConfigurationEnabled;

            // The button is shown when at least one of offline or virtual is enabled; whether it
            // is enabled is decided later by _ultraOptionConfigType_ValueChanged.
            _ultraButtonInstrumentSetting.Visible = offlineAutoConfigrationEnabled || virtualAutoConfigrationEnabled;

            CreateOptionTypeSet(offlineAutoConfigrationEnabled, virtualAutoConfigrationEnabled);
            _ultraOptionConfigType.CheckedIndex = 0;

            // Shrinks the whole control to the option set's resized height plus its bottom margin.
            Height = _ultraOptionConfigType.Height + _ultraOptionConfigType.Margin.Bottom;
        }

        private void CreateOptionTypeSet(bool offlineAutoConfigrationEnabled, bool virtualAutoConfigrationEnabled)
        {
            // Discards the designer's three items, whose data values are plain ints, and replaces
            // them with EnumOption values so that GetOptionType can recognise them.
            _ultraOptionConfigType.Items.Clear();
            _ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Online, Properties.Resources.AutoConfigUI_IPAddress);
            if(offlineAutoConfigrationEnabled)
            {
                _ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Offline, Properties.Resources.AutoConfigUI_Offline);
            }
            if(virtualAutoConfigrationEnabled)
            {
                _ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Virtual, Properties.Resources.AutoConfigUI_DemoMode);
            }
            // Scales the designer height, which was sized for three items, by the number actually
            // added, using integer arithmetic. Example: with only Online enabled, Count is 1 and
            // the height becomes a third of the designer height; with all three enabled it stays
            // the same.
            _ultraOptionConfigType.Height = _ultraOptionConfigType.Height * _ultraOptionConfigType.Items.Count / 3;
            _ultraOptionConfigType.Value = AutoConfigUIData.EnumOption.Online;
        }

        #region IUCUIAutoConfigの実装 ------------------------------

        /// <summary>
        /// 「Auto configuration」機能の Auto configurator information を <see cref="String"/> 型の XML 形式の文字列で返します。
        /// </summary>
        /// <param name="xmlAutoConfigInfo">
        /// Auto configurator information。
        /// </param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            var optionType = GetOptionType();

            // Online serializes the current address every time. Offline and Virtual never build
            // XML here; they only read the cache.
            switch(optionType)
            {
                case AutoConfigUIData.EnumOption.Online:
                {
                    xmlAutoConfigInfo = CreateAutoConfigInfo();
                    break;
                }
                case AutoConfigUIData.EnumOption.Offline:
                case AutoConfigUIData.EnumOption.Virtual:
                {
                    // No dialog is shown here. Offline and Virtual return the cached XML, which is
                    // empty if reading the last instrument-setting dialog failed.
                    xmlAutoConfigInfo = UpdateAutoConfigInfo(optionType);
                    break;
                }
                // A value outside the three known options is treated like Online.
                default:
                {
                    xmlAutoConfigInfo = CreateAutoConfigInfo();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the cache for any option other than Online.
        /// </summary>
        private string UpdateAutoConfigInfo(AutoConfigUIData.EnumOption optionType)
        {
            if (optionType == AutoConfigUIData.EnumOption.Online)
            {
                return CreateAutoConfigInfo();
            }
            return _xmlAutoConfigInfo;
        }

        /// <summary>
        /// オンラインモードのAutoConfiguratorInformationを作成します。
        /// </summary>
        /// <returns>オンラインモードのAutoConfiguratorInformation。</returns>
        private string CreateAutoConfigInfo()
        {
            // Stores the raw masked-edit text and passes null as the third value, so Online XML
            // carries no virtual configuration.
            _data.SetData(_ultraMaskedEditIPAddress.Text, AutoConfigUIData.EnumOption.Online, null);
            return XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, _data);
        }

        /// <summary>
        /// オフラインモード・バーチャルモードのAutoConfiguratorInformationを作成します。
        /// </summary>
        /// <param name="optionType">オプションタイプ。</param>
        /// <returns>オフラインモード・バーチャルモードの場合：オフラインモード・バーチャルモードのAutoConfiguratorInformation、
        /// オンラインモードの場合：オンラインモードのAutoConfiguratorInformation。</returns>
        private string CreateAutoConfigInfo(AutoConfigUIData.EnumOption optionType)
        {
            if (optionType == AutoConfigUIData.EnumOption.Online)
            {
                return CreateAutoConfigInfo();
            }

            var xmlAutoConfigInfo = "";
            // A fresh dialog frame and editor are built for each click and seeded from the cache,
            // so unconfirmed edits in an earlier dialog are not carried over.
            var frame = new VirtualAutoConfigurationFrameUI();
            IsOfflineConfiguration(optionType);
            var configUI = new VirtualAutoConfigurationUI();
            configUI.SetAutoConfigInfo(_xmlAutoConfigInfo);
            configUI.OptionType = optionType;
            frame.SetControl(configUI);
            // Cancel returns the previous XML, so the caller keeps it. An exception while reading
            // the dialog returns an empty string.
            if (frame.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    configUI.GetAutoConfigInfo(out xmlAutoConfigInfo);
                }
                catch (Exception)
                {
                    xmlAutoConfigInfo = "";
                }
            }
            else
            {
                xmlAutoConfigInfo = _xmlAutoConfigInfo;
            }
            return xmlAutoConfigInfo;
        }

        /// <summary>
        /// オフラインモードのコンフィグレーションかどうかチェックします。
        /// </summary>
        /// <param name="optionType">オプションタイプ</param>
        /// <returns>true：オフラインモードコンフィグレーション、false：オンラインモードコンフィグレーション</returns>
        private static bool IsOfflineConfiguration(AutoConfigUIData.EnumOption optionType)
        {
            return (optionType == AutoConfigUIData.EnumOption.Virtual);
        }

        /// <summary>
        /// オプションタイプを取得します。
        /// </summary>
        /// <returns>オプションタイプ。</returns>
        private AutoConfigUIData.EnumOption GetOptionType()
        {
            // Null, or any value that is not an EnumOption such as the designer's int data values,
            // falls back to Online.
            if (_ultraOptionConfigType.Value is AutoConfigUIData.EnumOption)
            {
                return (AutoConfigUIData.EnumOption)_ultraOptionConfigType.Value;
            }
            return AutoConfigUIData.EnumOption.Online;
        }

        /// <summary>
        /// 自動構成で構築したシステム構成の接続情報を返します。
        /// </summary>
        /// <param name="connectionInfo">接続情報。</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // Always TCP/IP with the typed address, whichever option is selected.
            connectionInfo = new UCConnectionInfo();
            
            connectionInfo.Type = Properties.Resources.ConnctionType_TCPIP;
            connectionInfo.Address = _ultraMaskedEditIPAddress.Text;
            connectionInfo.SubAddress = string.Empty;
            connectionInfo.Details = string.Empty;
            connectionInfo.SharedPort = true;
        }

        /// <summary>
        /// ヘルプをコールします。
        /// </summary>
        public void ShowHelp()
        {
            ShowHelp(this);
        }

        /// <summary>
        /// Auto configurator information が記載する必要な情報を吸う記載しているかどうかを展示します。
        /// </summary>
        /// <returns>
        /// <para><b>true</b>：情報が記載されています。
        /// <para><b>false</b>：情報が適切に記載されていません。
        /// </returns>
        public bool ValidateAutoConfigInfo()
        {
            // The checks run in order: the constructor guard first, then the cases that need no
            // address, and only then the address check itself.
            if (_noValidate)
            {
                _errorAddress.SetError(_ultraMaskedEditIPAddress, "");
                return true;
            }
            // A disabled control, Offline and Virtual all count as valid, and any error shown on
            // the address is removed.
            if (!Enabled || GetOptionType() == AutoConfigUIData.EnumOption.Offline || GetOptionType() == AutoConfigUIData.EnumOption.Virtual)
            {
                _errorAddress.SetError(_ultraMaskedEditIPAddress, "");
                return true;
            }

            string errMsg = "";
            // CheckData decides validity and supplies the message that the ErrorProvider shows
            // next to the address box.
            bool isValid = AutoConfigUIData.CheckData(_ultraMaskedEditIPAddress.Text, out errMsg);

            if (!isValid)
            {
                _errorAddress.SetError(_ultraMaskedEditIPAddress, errMsg);
            }
            else
            {
                // Clear removes every error on this provider; the address box is the only control
                // that uses it.
                _errorAddress.Clear();
            }
            return isValid;
        }
        #endregion

        #region ヘルプ ------------------------------------------

        private bool ShowHelp(Control parent)
        {
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration);
        }
        #endregion

        private void _ultraMaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            // Validates when focus leaves the address box, so an error appears as soon as the user
            // moves on.
            ValidateAutoConfigInfo();
        }

        private void AutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var ctrl = sender as Control;
            // Reports Handled only if the help call succeeded, which leaves the request open
            // otherwise.
            hlpevent.Handled = ShowHelp(ctrl);
        }

        private void AutoConfigUI_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the control makes validation pass and clears any shown error.
            ValidateAutoConfigInfo();
        }

        private void _ultraOptionConfigType_ValueChanged(object sender, EventArgs e)
        {
            switch (GetOptionType())
            {
                // Online: the address can be edited and the dialog button is disabled. Offline:
                // the address is read-only and the button is enabled. Virtual: the address is
                // read-only and the button is disabled, so the dialog can be opened only from
                // Offline.
                case AutoConfigUIData.EnumOption.Online:
                    _ultraMaskedEditIPAddress.ReadOnly = false;
                    _ultraButtonInstrumentSetting.Enabled = false;
                    break;
                case AutoConfigUIData.EnumOption.Offline:
                    _ultraMaskedEditIPAddress.ReadOnly = true;
                    _ultraButtonInstrumentSetting.Enabled = true;
                    break;
                case AutoConfigUIData.EnumOption.Virtual:
                    _ultraMaskedEditIPAddress.ReadOnly = true;
                    _ultraButtonInstrumentSetting.Enabled = false;
                    break;
            }
            // Re-validates so that switching away from Online removes a stale address error.
            ValidateAutoConfigInfo();
        }

        private void _ultraButtonInstrumentSetting_Click(object sender, EventArgs e)
        {
            // The dialog's result replaces the cached XML; on cancel it is the cached XML itself.
            _xmlAutoConfigInfo = CreateAutoConfigInfo(GetOptionType());
        }

        private void AutoConfigUI_Load(object sender, EventArgs e)
        {
            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The input mask has four groups of three characters separated by literal
        /// dots, with a space as the prompt character. The three value items created here are
        /// replaced in CreateOptionTypeSet.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfigUI));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this._ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._errorAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraButtonInstrumentSetting = new Infragistics.Win.Misc.UltraButton();
            this._ultraOptionConfigType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionConfigType)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraMaskedEditIPAddress
            // 
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this._ultraMaskedEditIPAddress.Appearance = appearance1;
            this._ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this._ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this._ultraMaskedEditIPAddress, "_ultraMaskedEditIPAddress");
            this._ultraMaskedEditIPAddress.Name = "_ultraMaskedEditIPAddress";
            this._ultraMaskedEditIPAddress.PromptChar = ' ';
            this._ultraMaskedEditIPAddress.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _errorAddress
            // 
            this._errorAddress.ContainerControl = this;
            // 
            // _ultraButtonInstrumentSetting
            // 
            resources.ApplyResources(this._ultraButtonInstrumentSetting, "_ultraButtonInstrumentSetting");
            this._ultraButtonInstrumentSetting.Name = "_ultraButtonInstrumentSetting";
            this._ultraButtonInstrumentSetting.Click += new System.EventHandler(this._ultraButtonInstrumentSetting_Click);
            // 
            // _ultraOptionConfigType
            // 
            this._ultraOptionConfigType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionConfigType.CheckedIndex = 0;
            this._ultraOptionConfigType.ItemOrigin = new System.Drawing.Point(3, 1);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 2;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this._ultraOptionConfigType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this._ultraOptionConfigType.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionConfigType, "_ultraOptionConfigType");
            this._ultraOptionConfigType.Name = "_ultraOptionConfigType";
            this._ultraOptionConfigType.TextIndentation = 1;
            this._ultraOptionConfigType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraOptionConfigType.ValueChanged += new System.EventHandler(this._ultraOptionConfigType_ValueChanged);
            // 
            // AutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraButtonInstrumentSetting);
            this.Controls.Add(this._ultraMaskedEditIPAddress);
            this.Controls.Add(this._ultraOptionConfigType);
            this.Name = "AutoConfigUI";
            this.Load += new System.EventHandler(this.AutoConfigUI_Load);
            this.EnabledChanged += new System.EventHandler(this.AutoConfigUI_EnabledChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionConfigType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
