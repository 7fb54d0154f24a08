/*
 * Hosts one configuration user control in a fixed-size dialog and hands back the XML it produces.
 * The caller calls AddControl first, then shows the form, then reads ConfigXml after it closes. OK
 * and Help work only through the hosted control, and only if it implements IUCUIConfigBase. OK
 * asks that control to validate, keeps the dialog open if validation fails, and otherwise copies
 * its XML. Cancel closes the dialog and leaves ConfigXml empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public partial class ConfigUIFrame : Form
    {
        /// <summary>
        /// Margins for the frame, the button row and the panel border, added to the hosted
        /// control's size; a 400x300 control gives a 430x382 form.
        /// </summary>
        private static readonly int blankWidth = 30;
        private static readonly int blankHeight = 82;
        private Control _control;
        private string _configXml;

        public ConfigUIFrame()
        {
            InitializeComponent();
        }
        
        //コンフィグUIパネルにUCを追加する
        public void AddControl(Control control, string caption)
        {
            // コントロールをクリアする
            ultraPanel.ClientArea.Controls.Clear();

            // フォームのキャプションを設定する
            this.Text = caption;

            // コントロールを保持
            _control = control;

            // コントロールをパネルにドッキングする
            _control.Dock = DockStyle.Fill;

            // コントロールのサイズからフォームのサイズを調整する
            Size sSize = _control.Size;
            this.Size = sSize + new Size(ConfigUIFrame.blankWidth, ConfigUIFrame.blankHeight);
            // Pinning both limits to the computed size stops the user from resizing the form.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;

            // コントロールを追加する
            ultraPanel.ClientArea.Controls.Add(_control);

            // 返却用ConfigXmlを初期化する
            _configXml = "";
        }

        //返却用ConfigXmlを取得する。
        public string ConfigXml
        {
            get
            {
                // Empty until OK succeeds with a control that implements IUCUIConfigBase.
                return _configXml;
            }
        }
    
        #region --- ユーザーイベントハンドラ

        //OKボタンが押されたときのイベントハンドラです。
        private void ultraOKButton_Click(object sender, EventArgs e)
        {
            // キャストできなければフォームを閉じる
            IUCUIConfigBase configUI = ultraPanel.ClientArea.Controls[0] as IUCUIConfigBase;
            if (configUI != null)
            {
                if (!configUI.ValidateConfigSettings())
                {
                    // The OK button's own DialogResult would close the form after this handler
                    // runs; resetting it to None keeps the dialog open so the user can correct the
                    // input.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // 返却用ConfigXmlの取得
                this.DialogResult = DialogResult.OK;
                // The XML is captured only after validation passes, so a failed OK leaves
                // ConfigXml as the empty string set in AddControl.
                configUI.GetConfigSettings(out _configXml);
            }
            // Formを閉じる
            this.Close();
        }

        //Cancelボタンが押されたときのイベントハンドラです。
        private void ultraCancelButton_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            this.Close();
        }

        //Helpボタンが押されたときのイベントハンドラです。
        private void ultraHelpButton_Click(object sender, EventArgs e)
        {
            // キャストできなければ何もしない
            IUCUIConfigBase configUI = ultraPanel.ClientArea.Controls[0] as IUCUIConfigBase;
            // A control that does not implement the interface gets no help action.
            if (configUI != null)
            {
                // ヘルプを呼び出す
                configUI.ShowHelp();
            }
        }

        #endregion
    }
}
