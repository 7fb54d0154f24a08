/*
 * A modal dialog that hosts a replaceable system check settings panel and adds shared Initialize,
 * OK, Cancel and Help buttons around it. Callers use ShowSystemCheckUI, which builds the frame,
 * puts the panel in the client area, applies read-only mode and sets the title, then shows the
 * frame modally. Each button handler forwards to the hosted panel: OK validates and then commits,
 * Initialize resets the data, and Help asks the panel to show help. Every handler uses the stored
 * panel, so the panel must be set before the frame is shown.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonUI.Properties;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// システムチェック設定フレームUIです。
    /// </summary>
    public partial class SystemCheckFrameUI : Form
    {
        /// <summary>
        /// システムチェック設定UI
        /// </summary>
        private SystemCheckBaseUI _systemCheckUI;
        /// <summary>
        /// モジュール名
        /// </summary>
        private string _moduleName = "";

        /// <summary>
        /// システムチェック設定フレームの新しいインスタンスを初期化します。
        /// </summary>
        public SystemCheckFrameUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// システムチェック設定UIを表示します
        /// </summary>
        /// <param name="systemCheckUI">データが設定されたシステムチェックUI</param>
        /// <param name="moduleName">モジュールの名称</param>
        /// <param name="isReadOnly">温調センサを読み取り専用表示するかどうか</param>
        /// <returns>ダイアログの戻り値</returns>
        public static DialogResult ShowSystemCheckUI(SystemCheckBaseUI systemCheckUI, string moduleName, bool isReadOnly)
        {
            // When no panel is given, the method returns Cancel without creating or showing a
            // frame, so callers see the same result as a user cancel.
            if (systemCheckUI == null)
            {
                return DialogResult.Cancel;
            }

            SystemCheckFrameUI systemCheckFrame = new SystemCheckFrameUI();
            // The panel is assigned before SetReadOnlyMode runs, because SetReadOnlyMode calls
            // into the hosted panel.
            systemCheckFrame.SystemCheckUI = systemCheckUI;
            systemCheckFrame.SetReadOnlyMode(isReadOnly);
            systemCheckFrame.ModuleName = moduleName;

            return systemCheckFrame.ShowDialog();
        }

        /// <summary>
        /// システムチェック設定するモジュール名を設定します。
        /// </summary>
        public string ModuleName
        {
            set
            {
                this._moduleName = value;
                // The module name is inserted into the localized title format string. The setter
                // has no getter, so _moduleName is only written here.
                string title = string.Format(Properties.Resources.SystemCheckSettingsTitle, this._moduleName);
                this.Text = title;
            }
        }
        /// <summary>
        /// フレームに表示するシステムチェック設定UIを設定します。
        /// </summary>
        public SystemCheckBaseUI SystemCheckUI
        {
            set
            {
                this._systemCheckUI = value;

                if (value != null)
                {
                    // Clearing first means any earlier panel is removed, so the client area holds
                    // only the new one. A null value updates the field but leaves the client area
                    // unchanged.
                    this._ultraPanelUI.ClientArea.Controls.Clear();
                    this._ultraPanelUI.ClientArea.Controls.Add(this._systemCheckUI);
                }
            }
        }

        #region フォームイベント
        /// <summary>
        /// 初期化ボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonInitialize_Click(object sender, EventArgs e)
        {
            this._systemCheckUI.InitializeData();
        }

        /// <summary>
        /// OKボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // バリデーションチェックを実施し、問題なかったら値を反映させる
            bool isOk = this._systemCheckUI.ValidateData();
            // When validation fails, nothing is committed and the dialog stays open so the user
            // can correct the input.
            if (isOk == true)
            {
                this._systemCheckUI.UpdateValue();

                // Setting DialogResult before Close makes ShowDialog return OK to the caller.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンが押されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer makes this button the form's CancelButton, so pressing Escape also
            // reaches this handler.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// ヘルプボタン クリック
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントデータ</param>
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            this._systemCheckUI.ShowHelp(this);
        }

        /// <summary>
        /// SystemCheckFrameUI helpRequested  ヘルプ要求が発生したときに発生します。
        /// </summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="hlpevent">イベントデータ</param>
        private void SystemCheckFrameUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled takes the panel's ShowHelp result, so a help request the panel does not
            // handle is left unhandled.
            hlpevent.Handled = this._systemCheckUI.ShowHelp(this);
        }
        #endregion
        #region パブリックメソッド
        /// <summary>
        /// 読み取り専用設定モードのオン/オフを切り替えます。
        /// </summary>
        /// <param name="isReadOnly">温調センサを読み取り専用表示するかどうか</param>
        public virtual void SetReadOnlyMode(bool isReadOnly)
        {
            // Read-only mode disables only the Initialize button here and leaves OK enabled.
            // Locking the fields is left to the panel.
            this._ultraButtonInitialize.Enabled = !isReadOnly;

            this._systemCheckUI.SetReadOnlyMode(isReadOnly);
        }
        #endregion
        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer initializes components to null, and nothing in the shown code assigns
            // it, so it is disposed only if something sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
