/*
 * Main window that runs a verification and shows its result. Product-information panels are added
 * first through AddProductInfoApplication, and SetVerifyApplication supplies the verifier; then
 * Execute starts the message loop. Pressing Verify checks every panel's serial number, runs the
 * verification synchronously, writes the text report into the window and moves the status box into
 * the passed, failed or error state. The Set* view methods own the _isExecuted flag and the
 * Close/Export button states, and Export is only acted on while _isExecuted is true.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VerifyTool.ApplicationLayer;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool
{
    /// <summary>
    /// メインウィンドウを表すフォーム
    /// </summary>
    public partial class GUI : Form, IUserInterface
    {
        /// <summary>
        /// タイトルバーとウィンドウ枠を合わせた縦と横の幅
        /// </summary>
        private readonly int HEIGHT_TITLEBAR_AND_FLAME = 40;
     
        /// <summary>
        /// ヘルプファイル(chm)の名称
        /// </summary>
        private readonly string HELP_FILE_NAME = "VerifyToolHelp.chm";

        /// <summary>
        /// ヘルプファイル(chm)のはじめのページのUInt32値
        /// </summary>
        private readonly uint HELPID_INTRODUCTION = (uint)0x10001;

        /// <summary>
        /// 検証アプリケーションのインスタンス
        /// </summary>
        private VerifyApplication _verifyApplication;
        
        /// <summary>
        /// 検証が実行されたかどうかのフラグ
        /// </summary>
        private bool _isExecuted = false;

        /// <summary>
        /// シリアルナンバー書き込みランチャー
        /// </summary>
        private ElevatedLauncher _serialNoWriter;

        #region フォームのビュー用メソッド

        /// <summary>
        /// 未実行状態に設定する。
        /// </summary>
        private void SetUnchecked()
        {
            // Refresh repaints the status box at once, because the click handlers run long work on
            // the UI thread and a queued repaint would only show after that work ends.
            _txStatus.Text = MessageResources.GUI_StatusUnchecked;
            _txStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            _txStatus.Refresh();
            _btClose.Enabled = true;
            _btExport.Enabled = false;
        }

        /// <summary>
        /// 実行中状態に設定する。
        /// </summary>
        private void SetVerifying()
        {
            // Close is disabled during the run. Refresh here is what makes the verifying text
            // visible before the blocking Verify call starts.
            _txStatus.Text = MessageResources.GUI_Status_Verifying;
            _txStatus.BackColor = System.Drawing.Color.Cyan;
            _txStatus.Refresh();
            _btClose.Enabled = false;
            _btExport.Enabled = false;
        }

        /// <summary>
        /// 合格状態に設定する。
        /// </summary>
        private void SetPassed()
        {
            _txStatus.Text = MessageResources.GUI_StatusPassed;
            _txStatus.BackColor = System.Drawing.Color.Lime;
            _txStatus.Refresh();
            // A finished run, passed or failed, leaves a result that can be exported, so the flag
            // is set and Export is enabled.
            _isExecuted = true;
            _btClose.Enabled = true;
            _btExport.Enabled = true;
        }

        /// <summary>
        /// 不合格状態に設定する。
        /// </summary>
        private void SetFailed()
        {
            _txStatus.Text = MessageResources.GUI_StatusFailed;
            _txStatus.BackColor = System.Drawing.Color.Yellow;
            _txStatus.Refresh();
            _isExecuted = true;
            _btClose.Enabled = true;
            _btExport.Enabled = true;
        }

        /// <summary>
        /// エラー状態に設定する。
        /// </summary>
        private void SetError()
        {
            _txStatus.Text = MessageResources.GUI_StatusError;
            _txStatus.BackColor = System.Drawing.Color.Red;
            _txStatus.Refresh();
            // Clearing the flag makes the Export handler do nothing until a later run passes or
            // fails.
            _isExecuted = false;
            _btClose.Enabled = true;
            _btExport.Enabled = false;
        }

        /// <summary>
        /// エラースロットのエラー情報を初期化する。
        /// </summary>
        private void ClearError()
        {
            // Passing null clears the error icon on each button, so markers from an earlier click
            // are removed before a new attempt.
            _errorStatus.SetError(_btVerify, null);
            _errorStatus.SetError(_btExport, null);
        }
        #endregion

        /// <summary>
        /// シリアルナンバーのユーザー入力情報をチェックし、エラーであればエラースロットに表示を依頼する。
        /// </summary>
        /// <returns>エラーがなければtrue</returns>
        private bool ValidateSerialNo()
        {
            // Goes through the product panel's children and validates only ProductInfoGUI
            // controls. It returns false at the first invalid serial number, so controls after it
            // are not checked. An empty panel returns true.
            foreach (Control c in _pnlProductInfo.Controls)
            {
                ProductInfoGUI pigui = c as ProductInfoGUI;

                if (pigui == null)
                    continue;

                // ValidateUI checks the text currently in the serial box, even an edit not yet
                // confirmed with OK, and shows its own error marker.
                bool isClear = pigui.ValidateUI();

                if (!isClear)
                    return false;
            }
            
            return true;
        }

        #region イベント処理メソッド

        /// <summary>
        /// 検証ボタンを押した時の処理。
        /// </summary>
        private void _btVerify_Click(object sender, EventArgs e)
        {
            ClearError();

            // An invalid serial number stops here. Its marker is already shown by the product
            // control, and the status is left unchanged.
            if (!ValidateSerialNo())
                return;

            try
            {
                // Without a verifier the run cannot start. The exception goes to the catch below,
                // which puts the form into the error state and attaches the message to the Verify
                // button.
                if (_verifyApplication == null)
                {
                    _txStatus.Text = MessageResources.GUI_StatusError;
                    _txStatus.BackColor = System.Drawing.Color.Red;
                    throw new
                        ErrorException(
                        MessageResources.GUI_Msg_ApplicationSettingsError);
                }

                // The status must switch before Verify, which runs synchronously and holds the UI
                // thread until it returns.
                SetVerifying();
                _verifyApplication.Verify();
                ResultReport report = _verifyApplication.GetCurrentResult();

                TextExport export = new TextExport();
                string exportText =
                    export.GetStringReport(report.GetReportEntries());
                // The report text is shown for both passed and failed results. Only the total
                // result decides which state follows.
                _textReport.Text = exportText;

                if (report.GetTotalResult())
                {
                    SetPassed();
                }
                else
                {
                    SetFailed();
                }
            }
            catch (ErrorException err)
            {
                // The error state clears _isExecuted, so a failure after an earlier successful run
                // also blocks Export.
                SetError();
                _errorStatus.SetError(_btVerify, err.GetMessage());
            }
        }

        /// <summary>
        /// エクスポート(メモ帳で開く)ボタンを押した時の処理。
        /// </summary>
        private void _btExport_Click(object sender, EventArgs e)
        {
            ClearError();

            try
            {
                // Export does nothing until a run has passed or failed. Export() returns the name
                // of the written file, which is then opened in Notepad.
                if (_isExecuted)
                {
                    string exportFileName = _verifyApplication.Export();
                    try
                    {
                        // Quoting the file name keeps a path that contains spaces as one argument
                        // to Notepad.
                        Process.Start("notepad.exe", "\"" + exportFileName + "\"");
                    }
                    catch
                    {
                        // Any failure to start Notepad is turned into an ErrorException so the
                        // outer catch shows it on the Export button.
                        throw new
                            ErrorException(
                                MessageResources.ErrorMsg_FailedToStartNotePad);
                    }
                }
            }
            catch (ErrorException err)
            {
                SetError();
                _errorStatus.SetError(_btExport, err.GetMessage());
            }
        }

        /// <summary>
        /// 閉じるボタンを押した時の処理。
        /// </summary>
        private void _btClose_Click(object sender, EventArgs e)
        {
            ClearError();
            // Close ends the form, which ends the Application.Run loop started in Execute.
            Close();
        }

        #endregion

        #region IUserIrerfaceメソッドの実装

        /// <summary>
        /// ユーザーインターフェース。
        /// </summary>
        public GUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ユーザーインターフェース。
        /// </summary>
        public GUI(string titleName, Logger logger)
            :
            this()
        {
            // The this() call runs InitializeComponent first, so every control exists before the
            // status and help settings below touch them.
            this.Text = titleName;
            this.SetUnchecked();
            helpProvider.HelpNamespace = this.HELP_FILE_NAME;
            helpProvider.SetShowHelp(this, true);
            helpProvider.SetHelpNavigator(this, HelpNavigator.TableOfContents);

            // The writer launcher points to SerialNoWriter.exe in the application's startup
            // folder. This one instance is passed to every product control created later.
            string writerPath = System.IO.Path.Combine(Application.StartupPath, "SerialNoWriter.exe");
            _serialNoWriter = new ElevatedLauncher(writerPath, this, logger);
        }

        /// <summary>
        /// 検証アプリケーションを設定する
        /// </summary>
        /// <param name="verifyApplication">検証アプリケーション</param>
        public void SetVerifyApplication(VerifyApplication verifyApplication)
        {
            _verifyApplication = verifyApplication;
        }

        /// <summary>
        /// 製品情報アプリケーションを追加する
        /// </summary>
        /// <param name="productInfoApplication"></param>
        public void AddProductInfoApplication(ProductInfoApplication productInfoApplication)
        {

            // Products that are not editable get no control, so they take no space and are not
            // included in serial number validation.
            if (!productInfoApplication.IsEditable())
                return;

            ProductInfoGUI productInfoGUI = new ProductInfoGUI(_serialNoWriter);
            productInfoGUI.SetProductInfoApplication(productInfoApplication);
            _pnlProductInfo.Controls.Add(productInfoGUI);

            // Each new control is placed directly below the one before it. For example, if the
            // previous control has Top 0 and Height 80, the new one gets Top 80 and the same Left.
            if (this._pnlProductInfo.Controls.Count > 1)
            {
                //直前の製品情報の下に並べる
                int lastIndex = this._pnlProductInfo.Controls.Count - 1;
                this._pnlProductInfo.Controls[lastIndex].Top =
                    this._pnlProductInfo.Controls[lastIndex - 1].Top +
                        this._pnlProductInfo.Controls[lastIndex - 1].Height;
                this._pnlProductInfo.Controls[lastIndex].Left =
                    this._pnlProductInfo.Controls[lastIndex - 1].Left;
            }

            // The status panel fills the rest of the window below the product panel. For example,
            // a form Height of 500 and a product panel Height of 200 give a status panel Height of
            // 260 (500 − 200 − 40) and a Top of 200.
            _pnlStatus.Height = this.Height - _pnlProductInfo.Height - HEIGHT_TITLEBAR_AND_FLAME;
            _pnlStatus.Top = _pnlProductInfo.Height;
        }

        /// <summary>
        /// アプリケーションを実行する。
        /// </summary>
        public void Execute(string[] args)
        {
            // Blocks in the message loop until this form is closed.
            Application.Run(this);
        }

        /// <summary>
        /// エラー画面を表示する
        /// </summary>
        public void ShowError(string message, ErrorLevel errorLevel)
        {
            MessageBoxIcon icon =
                    ((errorLevel == ErrorLevel.Error)
                        ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
            MessageBox.Show(
                message,
                MessageResources.ErrorMsg_ErrorTitle,
                MessageBoxButtons.OK,
                icon
            );
        }
        #endregion
    }
}
