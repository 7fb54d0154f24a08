/*
 * Dialog for entering a detector's IP address. It validates the masked text when the field is
 * left, on OK and whenever IPAddress is set, and shows any error beside the field. A valid OK
 * disables the controls, shows the connecting image and raises ClickingOK; the handler must later
 * call SuccessToGetConfigData or FailToGetConfigData, and both re-enable the UI. Success stores
 * the returned XML and closes with OK through Invoke, and ChangeUIState also marshals itself to
 * the UI thread, so these callbacks can come from another thread.
 */
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public partial class ConnectionSettingsUI : Form
    {
        /// <summary>
        /// 接続情報が問題ないか判断する前に発生するイベントデリゲート
        /// </summary>
        public event CancelEventHandler ClickingOK;

        /// <summary>
        /// Only set on success, and written to the error log when a fetch fails.
        /// </summary>
        private CalvetixPDAConfigUI.EnumRequestResponseState _requestResponseState;

        /// <summary>
        /// ConnectionSettingsUI クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ConnectionSettingsUI()
        {
            InitializeComponent();
            // ChangeUIState shows this image while the controls are disabled and hides it when
            // they are re-enabled.
            _ultraPictureBox.Image = Calvetix.LCDriver.CBM20A.CommonUI.IconCreator.ConnectingImage;

            // Stays empty until SuccessToGetConfigData stores the fetched configuration.
            XmlConfigurationSettings = "";
        }

        public string XmlConfigurationSettings
        {
            get;
            set;
        }

        /// <summary>
        /// IP アドレスを取得/設定します。
        /// </summary>
        public string IPAddress
        {
            get { return _ultraMaskedEditIPAddress.Text; }
            set
            {
                // Setting the address validates at once, so the error indicator matches the new
                // value.
                _ultraMaskedEditIPAddress.Text = value;
                ValidateConnectionInformation();
            }
        }

        /// <summary>
        /// ユーザーインタフェースのReadonlyモードを設定します。
        /// </summary>
        /// <param name="readOnly">読み取り専用にする場合</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _ultraMaskedEditIPAddress.ReadOnly = readOnly;
            // Read-only also disables OK, so no fetch can be started.
            _ultraButtonOK.Enabled = !readOnly;
        }

        /// <summary>
        /// 接続情報が適切かを確認する
        /// </summary>
        /// <returns>
        /// 有効である場合にはtrue
        /// </returns>
        private bool ValidateConnectionInformation()
        {
            string strError;
            // The text is read with the mask's literals and padding included, so CheckData
            // receives the whole masked string.
            bool isValied = TCPIPConnectionData.CheckData(_ultraMaskedEditIPAddress.Text, out strError);
            if (!isValied)
            {
                _errorProvider.SetError(_ultraMaskedEditIPAddress, strError);
            }
            else
            {
                _errorProvider.SetError(_ultraMaskedEditIPAddress, "");
            }
            return isValied;
        }

        /// <summary>
        /// IPアドレスを取得する。
        /// </summary>
        /// <param name="sender">発生したイベントを発行したオブジェクト</param>
        /// <param name="e">発生したイベント情報</param>
        private void MaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            ValidateConnectionInformation();
        }

        /// <summary>
        /// OKボタンが押された。
        /// </summary>
        /// <param name="sender">発生したイベントを発行したオブジェクト</param>
        /// <param name="e">発生したイベント情報</param>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            bool isVaied = ValidateConnectionInformation();
            if (!isVaied)
            {
                // Keeps the dialog open on an invalid address so the user can correct it.
                this.DialogResult = DialogResult.None;
                return;
            }

            // With no handler attached, a valid OK does nothing more; fetching and closing depend
            // on the subscriber.
            if( ClickingOK != null)
            {
                ChangeUIState(false);
                // OK ボタンは押されたが、
                // 処理ができる状態かどうか分からない、
                // 待たせるかもしれない。
                var eventData = new CancelEventArgs(false);
                // The Cancel flag in eventData is not read afterwards; the outcome arrives later
                // through SuccessToGetConfigData or FailToGetConfigData.
                ClickingOK(this, eventData);
            }
        }
        private void ChangeUIState(bool enabled)
        {
            // Calls from a non-UI thread are re-sent to the UI thread with the same argument.
            if (this.InvokeRequired)
            {
                DelegateChangeUITtate d = new DelegateChangeUITtate(ChangeUIState);
                this.Invoke(d,new object[] {enabled});
                return;
            }
            
            _ultraButtonOK.Enabled = enabled;
            _ultraButtonCancel.Enabled = enabled;
            _ultraButtonHelp.Enabled = enabled;
            _ultraMaskedEditIPAddress.Enabled = enabled;

            _ultraLabel.Enabled = enabled;
      
            
            _ultraPictureBox.Visible = !enabled;

            // Forces an immediate repaint so the disabled state shows before the ClickingOK
            // handler runs.
            this.Refresh();
        }

   
 

        /// <summary>
        /// ヘルプボタンが押された
        /// </summary>
        /// <param name="sender">発生したイベントを発行したオブジェクト</param>
        /// <param name="e">発生したイベント情報</param>
        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp(this);
        }

        /// <summary>
        /// 接続設定ＵＩヘルプ表示ボタンが押されたことなどにより表示された場合の処理
        /// </summary>
        /// <param name="sender">発生したイベントを発行したオブジェクト</param>
        /// <param name="hlpevent">発生したイベント情報</param>
        private void ConnectionSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp(this);
        }

        /// <summary>
        /// ヘルプドキュメントを表示します。
        /// </summary>
        /// <param name="parent">親となるウィンドウオブジェクト</param>
        /// <returns>正常に表示された場合trueを返却</returns>
        private bool ShowHelp(Control parent)
        {
            // The Help button and the form's help request both open this same topic.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.RC_Config_Modules_CalvetixPDADetector_Connection);
        }

        private void ConnectionSettingsUI_Load(object sender, EventArgs e)
        {
            _ultraMaskedEditIPAddress.Select(0, -1);
        }

        internal void FailToGetConfigData(string errorMessage = "")
        {
            // An empty message falls back to the resource text for a failed configuration fetch.
            if (string.IsNullOrEmpty(errorMessage))
                errorMessage = Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.ErrorMessage_FailedToGetConfiguration;
            MessageBox.Show(errorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Re-enables the form after the message box closes, so the user can retry or cancel.
            ChangeUIState(true);

            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Finish GetConfigData:::" + this._requestResponseState);
        }

        internal void SuccessToGetConfigData(string xmlConfigSettings)
        {
            this.XmlConfigurationSettings = xmlConfigSettings;
            _requestResponseState = CalvetixPDAConfigUI.EnumRequestResponseState.Sucess;
            ChangeUIState(true);

            // DialogResult and Close run on the UI thread after the XML and state have been
            // stored.
            this.Invoke((MethodInvoker)delegate
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            });
        }

        private delegate void DelegateChangeUITtate(bool enabled);
    }
}
