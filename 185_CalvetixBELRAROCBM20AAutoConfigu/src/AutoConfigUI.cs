/*
 * Lets the user choose how a CBM20A connection is auto-configured: online mode builds
 * configuration XML from an IP address typed into a masked edit box, and optional offline and demo
 * modes are added when OptionalSettings enables them. The constructor fills the option set from
 * those settings and seeds _xmlAutoConfigInfo with initial data. In offline mode the
 * instrument-setting button replaces that XML through a modal dialog, and GetAutoConfigInfo
 * returns the stored XML for offline and demo. Online mode builds fresh XML from the address on
 * each call. Validation runs when focus leaves the address box, when Enabled changes and when the
 * option changes, and it checks the address only in online mode.
 */
using System;
using System.Windows.Forms;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// オートコンフィグUI
    /// </summary>
    public partial class AutoConfigUI : UserControl, IUCUIAutoConfig
    {
        /// <summary>
        /// Reused for every online build: SetData overwrites its address and option before
        /// GetAutoConfigInfo reads XML from it.
        /// </summary>
        private AutoConfigUIData _data = new AutoConfigUIData();
        /// <summary>
        /// XML shared by the Offline and Virtual modes; it starts as VirtualAutoConfigurationUI
        /// initial data and is replaced only by the instrument-setting button's dialog.
        /// </summary>
        private string _xmlAutoConfigInfo = "";

        public AutoConfigUI()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it clears and refills the option set the
            // designer created and resizes it against the designer's height.
            this.SetOptionalSettings();
            this._xmlAutoConfigInfo = this.CreateInitialAutoConfigUIData();
        }

        private string CreateInitialAutoConfigUIData()
        {
            //オートコンフィグUIの初期データ作成
            var xmlAutoConfigInfo = VirtualAutoConfigurationUI.CreateInitialData();

            return xmlAutoConfigInfo;
        }


        private void SetOptionalSettings()
        {
            //デモモード機能
            bool virtualAutoConfigrationEnabled = OptionalSettings.Settings.VirtualAutoConfigurationEnabled;
            //簡易オフライン機能
            bool offlineAutoConfigrationEnabled = OptionalSettings.Settings.OfflineAutoConfigurationEnabled;

            // The button only acts in a non-online mode, so it is hidden when neither optional
            // mode is enabled.
            this._ultraButtonInstrumentSetting.Visible = offlineAutoConfigrationEnabled || virtualAutoConfigrationEnabled;

            this.CreateOptionTypeSet(offlineAutoConfigrationEnabled, virtualAutoConfigrationEnabled);
            this._ultraOptionConfigType.CheckedIndex = 0;

            //アイテムの増減によって、オートコンフィグUIの高さが変動してしまうため、リサイズする。
            this.Height = this._ultraOptionConfigType.Height + this._ultraOptionConfigType.Margin.Bottom;
        }

        /// <summary>
        /// Replaces the designer's three items with EnumOption-valued items in the order Online,
        /// Offline, Virtual, skipping disabled modes; the height is then scaled from the designer's
        /// three-item height by Count/3 with integer division, e.g. 60 pixels with two items
        /// becomes 60*2/3 = 40.
        /// </summary>
        private void CreateOptionTypeSet(bool offlineAutoConfigrationEnabled, bool virtualAutoConfigrationEnabled)
        {
            //選択肢作成
            this._ultraOptionConfigType.Items.Clear();
            //オンライン設定は必ず表示する
            this._ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Online, Properties.Resources.AutoConfigUI_IPAddress);

            if (offlineAutoConfigrationEnabled)
            {
                this._ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Offline, Properties.Resources.AutoConfigUI_Offline);
            }
            if (virtualAutoConfigrationEnabled)
            {
                this._ultraOptionConfigType.Items.Add(AutoConfigUIData.EnumOption.Virtual, Properties.Resources.AutoConfigUI_DemoMode);
            }

            //高さを補正
            this._ultraOptionConfigType.Height = this._ultraOptionConfigType.Height * this._ultraOptionConfigType.Items.Count / 3;

            //デフォルトはオンライン
            this._ultraOptionConfigType.Value = AutoConfigUIData.EnumOption.Online;
        }




        /// <summary>
        /// オートコンフィグ情報取得
        /// </summary>
        /// <param name="xmlAutoConfigInfo">オートコンフィグ情報</param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            // Offline and Virtual return the stored XML without opening any dialog; Online and any
            // unexpected value build XML from the current IP text.
            AutoConfigUIData.EnumOption optionType = this.GetOptionType();

            switch (optionType)
            {
                case AutoConfigUIData.EnumOption.Online:  //オンライン
                    {
                        xmlAutoConfigInfo = this.CreateAutoConfigInfo();
                    }
                    break;

                case AutoConfigUIData.EnumOption.Offline:  //簡易オフライン
                case AutoConfigUIData.EnumOption.Virtual:  //デモモード
                    {
                        xmlAutoConfigInfo = this.UpdateAutoConfigInfo(optionType);
                    }
                    break;

                default:
                    {
                        xmlAutoConfigInfo = this.CreateAutoConfigInfo();
                    }
                    break;

            }
        }


        /// <summary>
        /// For every non-online option this returns _xmlAutoConfigInfo unchanged, so callers
        /// receive the last dialog result or the initial data.
        /// </summary>
        private string UpdateAutoConfigInfo(AutoConfigUIData.EnumOption optionType)
        {
            //オンラインの場合は、専用UIによるオートコンフィグ情報作成
            if (optionType == AutoConfigUIData.EnumOption.Online)
            {
                return this.CreateAutoConfigInfo();
            }
            else
            {
                //要求仕様：デモモードのオートコンフィグ情報の作成には専用UIを利用しない
                return _xmlAutoConfigInfo;
            }
        }

        private string CreateAutoConfigInfo()
        {
            // With the Online option fixed and a null third argument, the online XML depends only
            // on the masked-edit text.
            this._data.SetData(this._ultraMaskedEditIPAddress.Text, AutoConfigUIData.EnumOption.Online, null);

            //結果をxml文字列で取得する
            string xmlAutoConfigInfo = this._data.GetAutoConfigInfo();
            return xmlAutoConfigInfo;
        }

        /// <summary>
        /// For non-online options, opens a modal VirtualAutoConfigurationFrameUI whose embedded
        /// VirtualAutoConfigurationUI is seeded with the stored XML and the chosen option, so the
        /// dialog edits starting from the last result.
        /// </summary>
        private string CreateAutoConfigInfo(AutoConfigUIData.EnumOption optionType)
        {
            //オンラインの場合は、専用UIによるオートコンフィグ情報作成処理を行う
            if (optionType == AutoConfigUIData.EnumOption.Online)
            {
                return this.CreateAutoConfigInfo();
            }
            //オンライン以外の設定
            else
            {
                //戻り値
                string xmlAutoConfigInfo = "";
                VirtualAutoConfigurationFrameUI frameUI = new VirtualAutoConfigurationFrameUI();
                bool isOffline = IsOfflineConfiguration(optionType);
                VirtualAutoConfigurationUI virtualAutoConfigurationUI = new VirtualAutoConfigurationUI();
                virtualAutoConfigurationUI.SetAutoConfigInfo(this._xmlAutoConfigInfo);
                virtualAutoConfigurationUI.OptionType = optionType;
                frameUI.SetControl(virtualAutoConfigurationUI);
                DialogResult result = frameUI.ShowDialog();
                // Cancelling the dialog returns the previous XML, so the caller keeps it. An
                // exception while reading the dialog returns an empty string.
                if (result == DialogResult.OK)
                {
                    try
                    {
                      virtualAutoConfigurationUI.GetAutoConfigInfo(out xmlAutoConfigInfo);
                    }
                    catch (Exception)
                    {
                        xmlAutoConfigInfo = "";
                    }
                }
                else
                {
                    xmlAutoConfigInfo = this._xmlAutoConfigInfo;
                }
                return xmlAutoConfigInfo;
            }
        }

        /// <summary>
        /// オフライン用設定かどうか
        /// </summary>
        private static bool IsOfflineConfiguration(AutoConfigUIData.EnumOption optionType)
        {
            // Returns true only for Virtual; Offline and Online both give false.
            return optionType == AutoConfigUIData.EnumOption.Virtual ;
        }
        /// <summary>
        /// オプション種類取得
        /// </summary>
        /// <returns>オプション種類</returns>
        private AutoConfigUIData.EnumOption GetOptionType()
        {
            //選択肢が投入されていない場合は存在し得ないが
            //投入されていない場合はオンラインと見なす
            if (this._ultraOptionConfigType.Value is AutoConfigUIData.EnumOption)
            {
                return (AutoConfigUIData.EnumOption)this._ultraOptionConfigType.Value;
            }
            else
            {
                return AutoConfigUIData.EnumOption.Online;
            }
        }

        /// <summary>
        /// コネクション情報取得
        /// </summary>
        /// <param name="connectionInfo">コネクション情報</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The connection is TCP/IP on a shared port with the masked-edit text as its address,
            // whichever mode is selected, and no validation happens here.
            connectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            connectionInfo.Type = Properties.Resources.ConnctionType_TCPIP;
            connectionInfo.Address = this._ultraMaskedEditIPAddress.Text;
            connectionInfo.SubAddress = String.Empty;
            connectionInfo.Details = String.Empty;
            connectionInfo.SharedPort = true;
        }

        public void ShowHelp()
        {
            this.ShowHelp(this);
        }

        public bool ValidateAutoConfigInfo()
        {
            // Clearing the error here stops an address error raised in Online mode from staying on
            // the box after switching to another mode or disabling the control.
            if (!this.Enabled || this.GetOptionType() == AutoConfigUIData.EnumOption.Offline || this.GetOptionType() == AutoConfigUIData.EnumOption.Virtual)
            {
                //Enabledがfalse、またはオンライン以外の場合はチェック不要
                this._errorAddress.SetError(this._ultraMaskedEditIPAddress, "");
                return true;
            }

            string errMsg = "";
            // On failure only the address box gets a message; on success Clear removes every error
            // this provider holds.
            bool ret = AutoConfigUIData.CheckData(this._ultraMaskedEditIPAddress.Text, out errMsg);
            if (!ret)
            {
                this._errorAddress.SetError(this._ultraMaskedEditIPAddress, errMsg);

            }
            else
            {
                this._errorAddress.Clear();
            }
            return ret;
        }

        private bool ShowHelp ( Control parent )
        {
            // The result tells HelpRequested whether to mark the event handled; the public
            // ShowHelp ignores it.
            return CommonUI.UIHelpProcedure.ShowHelp(parent, CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration);
        }


        private void _ultraMaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            // Checks the address as soon as the user leaves the box, so the error icon appears
            // without waiting for a caller to validate.
            this.ValidateAutoConfigInfo();
        }

        private void AutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            // The as-cast gives null when sender is not a Control, and that value is passed on as
            // the help parent.
            hlpevent.Handled = this.ShowHelp(control);
        }

        private void AutoConfigUI_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the control clears any address error at once, because validation returns
            // true without checking while Enabled is false.
            this.ValidateAutoConfigInfo();
        }

        private void _ultraOptionConfigType_ValueChanged(object sender, EventArgs e)
        {
            AutoConfigUIData.EnumOption optionType = this.GetOptionType();
            switch (optionType)
            {
                // Only Offline can edit its XML through the button; Virtual uses the stored XML
                // and cannot open the dialog, and Online edits the address instead.
                case AutoConfigUIData.EnumOption.Online:   //オンライン

                    this._ultraMaskedEditIPAddress.ReadOnly = false;
                    this._ultraButtonInstrumentSetting.Enabled = false;

                    break;

                case AutoConfigUIData.EnumOption.Offline:  //簡易オフライン

                    this._ultraMaskedEditIPAddress.ReadOnly = true;
                    this._ultraButtonInstrumentSetting.Enabled = true;

                    break;

                case AutoConfigUIData.EnumOption.Virtual:  //デモモード

                    this._ultraMaskedEditIPAddress.ReadOnly = true;
                    this._ultraButtonInstrumentSetting.Enabled = false;

                    break;
            }
            // Revalidates so that an Online error is cleared when switching away and checked again
            // when switching back.
            this.ValidateAutoConfigInfo();

        }

        /// <summary>
        /// Stores the dialog result even when a failed read returns an empty string, so a later
        /// GetAutoConfigInfo in Offline or Virtual mode returns that empty string.
        /// </summary>
        private void _ultraButtonInstrumentSetting_Click(object sender, EventArgs e)
        {
            //オートコンフィグ設定情報作成
            this._xmlAutoConfigInfo = this.CreateAutoConfigInfo(this.GetOptionType());
        }
    }
}
