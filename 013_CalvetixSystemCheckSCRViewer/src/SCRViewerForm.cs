/*
 * Turns a report file into HTML through the HtmlCreator factory and shows it in an embedded
 * browser for printing, print preview and, in development mode, language switching and HTML
 * export. When the form loads, it snapshots the current user's browser PageSetup registry values
 * and overwrites them with the report layout. When the form closes, it writes the snapshot back,
 * or deletes the key if it did not exist before. A caller can set a path and an auto-print flag
 * through SetInitPath before the form loads. Load then builds the report, and DocumentCompleted
 * prints it once. The print, preview, export and culture controls stay disabled until LoadXml has
 * written a report.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using Calvetix.SystemCheck.HtmlCreator;
using System.IO;

namespace Calvetix.SystemCheck.SCRViewer
{
    public partial class SCRViewerForm : Form
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public SCRViewerForm()
        {
            // InitializeComponent must run first, because InitControl and the visibility lines
            // below touch the controls it creates.
            this.InitializeComponent();

            // Starts with print, preview, export and the culture combo disabled and the browser
            // cleared, until a report is written.
            this.InitControl(false);

            // A missing Mode setting falls back to "User", so only the exact value "Development"
            // shows the culture combo and the export button.
            this._mode = ConfigurationManager.AppSettings["Mode"] ?? "User";
            this._comboBoxCulture.Visible = this._mode == MODE_DEVELOPMENT;
            this._buttonExport.Visible = this._mode == MODE_DEVELOPMENT;

            if (!DesignMode)
            {
                // Captions are taken from the SCRViewerRes resources, replacing the texts applied
                // from the designer resources.
                Text = SCRViewerRes.Tltle;
                ButtonClose.Text = SCRViewerRes.CloseButton;
                ButtonHelp.Text = SCRViewerRes.HelpButton;
                ButtonLoad.Text = SCRViewerRes.LoadButton;
                ButtonPrint.Text = SCRViewerRes.PrintButton;
                ButtonPreview.Text = SCRViewerRes.PreviewButton;
            }
        }

        #region -[ VoidButton_Click ]

        /// <summary>
        /// 読込処理のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            // The dialog stays alive until the end of the using block, so the catch below can
            // still read its FileName for the error message.
            using (var dialog = new OpenFileDialog())
            {
                try
                {
                    // アカウント毎に初期値を設定するよう設定ファイルから値を受け取る
                    dialog.FileName = ConfigurationManager.AppSettings["FileOpen DefaultFileName"] ?? FILEOPEN_DEFAULTFILENAME;
                    // The folder setting is combined with the common application data folder. An
                    // empty value, the default, opens that folder itself, and a rooted path in the
                    // setting replaces it entirely.
                    string initialDir = ConfigurationManager.AppSettings["FileOpen DefaultFolder"] ?? FILEOPEN_DEFAULTFOLDER;
                    dialog.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) ?? string.Empty, initialDir);
                    string extension = ConfigurationManager.AppSettings["FileOpen FileKind"] ?? FILEOPEN_FILEKIND;
                    // The filter is the resource description followed by the "|pattern" setting,
                    // so the defaults give "description|*.lscx". Development mode adds an html
                    // entry as a second filter, and FilterIndex 1 still preselects the report
                    // kind.
                    if (this._mode == MODE_DEVELOPMENT)
                    {
                        dialog.Filter = SCRViewerRes.FilterFileKind + extension + "|html Files|*.html";
                    }
                    else
                    {
                        dialog.Filter = SCRViewerRes.FilterFileKind + extension;
                    }

                    dialog.FilterIndex = 1;
                    dialog.RestoreDirectory = true;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // A name ending in "html" (compared case-sensitively) is shown by URL
                        // without touching _filePath or the button states. Any other file becomes
                        // _filePath, which the culture combo later reparses.
                        if (dialog.FileName.EndsWith("html"))
                        {
                            this.BrowserResult.Url = new Uri(dialog.FileName);
                        }
                        else
                        {
                            this._filePath = dialog.FileName;
                            this.LoadXml(this._filePath);
                        }
                    }
                }
                catch
                {
                    // エラーダイアログ表示
                    string caption = SCRViewerRes.ErrorTitle;
                    // Any exception from the dialog settings, the factory or parsing lands here.
                    // The warning names the chosen file, and the controls are disabled again.
                    string format = SCRViewerRes.ErrorMessage;
                    string subMessage = SCRViewerRes.ErrorSubMessage;
                    string message = string.Format(format, dialog.FileName) + Environment.NewLine + subMessage;
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.InitControl(false); // ボタン無効 
                }

            }
        }


        /// <summary>
        /// LSCXファイルからHTMLを作成します。
        /// </summary>
        /// <param name="fullPath"></param>
        private void LoadXml(string fullPath)
        {
            // HTMLFactoryの作成
            var factory = AbstructHtmlFactory.Create(fullPath, CultureInfo.CurrentUICulture);
            // The combo is rebuilt on every load: DEFAULT_ITEM first, then each culture the
            // factory reports. The change handler relies on DEFAULT_ITEM being recognised by its
            // text.
            this._comboBoxCulture.Items.Clear();
            this._comboBoxCulture.Items.Add(DEFAULT_ITEM);
            factory.AvailableCultures.ForEach(culture =>
            {
                this._comboBoxCulture.Items.Add(culture.ToString());
            });

            // パースしてHTMLを作成
            string html = factory.Create();
            // An empty result returns early, leaving the previous page and the current button
            // states as they were.
            if (string.IsNullOrEmpty(html)) return;

            // HTMLを表示
            if (this.BrowserResult.Document == null)
            {
                // Navigating to about:blank gives the control a Document that OpenNew and Write
                // below can use.
                this.BrowserResult.Navigate("about:blank");
            }

            // Write appends, so OpenNew must come first to replace the previous report instead of
            // adding to it. A control without a browser engine (Mono) has no Document even then.
            this.BrowserResult.Document?.OpenNew(true);
            this.BrowserResult.Document?.Write(html);


            // The buttons are enabled only after the HTML has been handed to the browser.
            this.InitControl(true); // ボタン有効
        }
        #endregion

        #region -[ ButtonPrint_Click ]

        /// <summary>
        /// 印刷処理のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // The browser control prints with the header, footer and margins that
            // SetupPrintSettings wrote into the PageSetup key at load.
            this.BrowserResult.ShowPrintDialog();
        }

        #endregion

        #region -[ ButtonClose_Click ]

        /// <summary>
        /// 閉じる処理のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region -[ ButtonHelp_Click ]

        /// <summary>
        /// ヘルプ処理のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            HelpService helpService = new HelpService();
            helpService.ShowMainFormHelp(this);
        }

        #endregion

        #region -[ ButtonPreview_Click ]

        /// <summary>
        /// 印刷プレビューのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPreview_Click(object sender, EventArgs e)
        {
            this.BrowserResult.ShowPrintPreviewDialog();
        }

        #endregion

        #region -[ SetupPrintSettings ]

        /// <summary>
        /// このアプリケーションが動いている間、印刷関係の設定値を自動で設定するための処理
        /// </summary>
        private void SetupPrintSettings()
        {
            // Whether the key was opened or created, the finally block closes it.
            RegistryKey regKey = null; //レジストリキーを操作するためのクラス

            // The snapshot must be taken before SetPageSettings overwrites the values, or
            // ResumePrintSettings would "restore" the report layout instead of the user's own
            // settings.
            try
            {
                //ページ設定を取り出す
                regKey = Registry.CurrentUser.OpenSubKey(REGKEY_PAGESETUP, true);

                //ページ設定キーが存在しない場合
                if (regKey == null)
                {
                    // The flag tells ResumePrintSettings to delete the whole key on close instead
                    // of writing values back.
                    _isNoPageSetupKey = true;
                    regKey = Registry.CurrentUser.CreateSubKey(REGKEY_PAGESETUP);
                }

                //取り出したページ設定にキーが存在する場合はレジストリの値を記憶しておく
                StoreCurrentPageSettings(regKey);

                //ページ設定にアプリで利用する明細表の設定値を設定する
                SetPageSettings(regKey);
            }
            catch (Exception ex)
            {
                // Registry errors are only traced, so the form still loads and shows the report
                // with whatever page setup is in effect.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (regKey != null)
                {
                    regKey.Close();
                }
            }
        }

        #endregion

        #region -[ SetPageSettings ]
        /// <summary>
        /// 印刷時の明細表用レイアウト設定を行う
        /// </summary>
        private void SetPageSettings(RegistryKey parent)
        {
            // Each value comes from app settings, falling back to the constants. Margins are in
            // inches: 0.59055 × 25.4 ≈ 15.0 mm. These are strings, so SetValue stores them as
            // string registry values.
            object reg_header = ConfigurationManager.AppSettings["ReportHTML Header"] ?? REPORTHTML_HEADER;           //上部見出しに設定する値
            object reg_footer = ConfigurationManager.AppSettings["ReportHTML Footer"] ?? REPORTHTML_FOOTER;                          //下部見出しに設定する値
            object reg_marginTop = ConfigurationManager.AppSettings["ReportHTML MarginTop"] ?? REPORTHTML_MARGINTOP;                //上余白余白に設定する値（ini。通常15mm）
            object reg_marginBottom = ConfigurationManager.AppSettings["ReportHTML MarginBottom"] ?? REPORTHTML_MARGINBOTTOM;             //下部の余白に設定する値（ini。通常15mm）
            object reg_marginLeft = ConfigurationManager.AppSettings["ReportHTML MarginLeft"] ?? REPORTHTML_MARGINLEFT;               //左部の余白に設定する値（ini。通常15mm）
            object reg_marginRight = ConfigurationManager.AppSettings["ReportHTML MarginRight"] ?? REPORTHTML_MARGINRIGHT;              //右部の余白に設定する値（ini。通常15mm）

            parent.SetValue(REGKEY_HEADER, reg_header);
            parent.SetValue(REGKEY_FOOTER, reg_footer);
            parent.SetValue(REGKEY_MARGIN_TOP, reg_marginTop);
            parent.SetValue(REGKEY_MARGIN_BOTTOM, reg_marginBottom);
            parent.SetValue(REGKEY_MARGIN_LEFT, reg_marginLeft);
            parent.SetValue(REGKEY_MARGIN_RIGHT, reg_marginRight);
            // Background printing and shrink-to-fit cannot be configured and are always written as
            // "no" and "yes".
            parent.SetValue(REGKEY_PRINTBACKGROUND, REPORTHTML_PRINTBACKGROUNG);
            parent.SetValue(REGKEY_SHRINK_TO_FIT, REPORTHTML_SHRINK_TO_FIT);
        }
        #endregion

        #region -[ StoreCurrentPageSettings ]

        /// <summary>
        /// 現在のページ設定のレジストリの値を記憶しておく
        /// </summary>
        private void StoreCurrentPageSettings(RegistryKey parent)
        {
            //各設定値（現在ページ設定に登録されている値）
            this._registryValueHeader = parent.GetValue(REGKEY_HEADER);
            // GetValue returns null for a name that does not exist. That null is kept on purpose,
            // because RestoreRegistry treats it as "delete this value".
            this._registryValueFooter = parent.GetValue(REGKEY_FOOTER);
            this._registryValueMarginTop = parent.GetValue(REGKEY_MARGIN_TOP);
            this._registryValueMarginBottom = parent.GetValue(REGKEY_MARGIN_BOTTOM);
            this._registryValueMarginLeft = parent.GetValue(REGKEY_MARGIN_LEFT);
            this._registryValueMarginRight = parent.GetValue(REGKEY_MARGIN_RIGHT);
            this._registryValuePrintBackground = parent.GetValue(REGKEY_PRINTBACKGROUND);
            this._registryValueShrinkToFit = parent.GetValue(REGKEY_SHRINK_TO_FIT);
        }

        #endregion

        #region -[ ResumePrintSettings ]

        /// <summary>
        /// 印刷時に一時的に変更した設定値をもとに戻すためにレジストリを以前の状態に設定しなおす
        /// </summary>
        private void ResumePrintSettings()
        {
            //印刷用の設定キーが存在しなかった場合
            if (_isNoPageSetupKey)
            {
                //作成したキーを削除するのみ。
                Registry.CurrentUser.DeleteSubKey(REGKEY_PAGESETUP);
            }
            //印刷用の設定キーが存在する場合
            else
            {
                RegistryKey regKey = null;

                try
                {
                    // The key is reopened writable here. SetupPrintSettings closed its own handle
                    // right after writing.
                    regKey = Registry.CurrentUser.OpenSubKey(REGKEY_PAGESETUP, true);

                    // Every entry written by SetPageSettings is restored from the snapshot taken
                    // by StoreCurrentPageSettings.
                    RestoreRegistry(regKey, REGKEY_HEADER, this._registryValueHeader);
                    RestoreRegistry(regKey, REGKEY_FOOTER, this._registryValueFooter);
                    RestoreRegistry(regKey, REGKEY_MARGIN_TOP, this._registryValueMarginTop);
                    RestoreRegistry(regKey, REGKEY_MARGIN_BOTTOM, this._registryValueMarginBottom);
                    RestoreRegistry(regKey, REGKEY_MARGIN_LEFT, this._registryValueMarginLeft);
                    RestoreRegistry(regKey, REGKEY_MARGIN_RIGHT, this._registryValueMarginRight);
                    RestoreRegistry(regKey, REGKEY_PRINTBACKGROUND, this._registryValuePrintBackground);
                    RestoreRegistry(regKey, REGKEY_SHRINK_TO_FIT, this._registryValueShrinkToFit);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    if (regKey != null)
                    {
                        regKey.Close();
                    }
                }
            }
        }

        #endregion

        #region -[ RestoreRegistry ]

        /// <summary>
        /// レジストリの値を一つひとつ元に戻す
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="entryName"></param>
        /// <param name="value"></param>
        private void RestoreRegistry(RegistryKey parent, string entryName, object value)
        {
            // A null snapshot means the value did not exist before, so it is removed; passing
            // false keeps DeleteValue from throwing when it is already gone. For example, if no
            // footer was set before, the report's footer is deleted on close.
            if (value == null)
            {
                parent.DeleteValue(entryName, false);
            }
            else
            {
                parent.SetValue(entryName, value);
            }
        }

        #endregion

        #region -[ イベント ]

        private void SCRViewerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form is the only place where the temporary page setup is undone.
            this.ResumePrintSettings();
        }

        #endregion

        #region -[ INITIALIZE ]

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="status"></param>
        private void InitControl(bool status)
        {
            // One flag drives every report-dependent control, including the browser's context
            // menu.
            this.ButtonPrint.Enabled = status;
            this.ButtonPreview.Enabled = status;
            this.BrowserResult.IsWebBrowserContextMenuEnabled = status;
            this._comboBoxCulture.Enabled = status;
            if (!status)
            {
                // Only when disabling is the browser navigated away, which clears a report that
                // failed to load.
                this.BrowserResult.Navigate("");
            }
            this._buttonExport.Enabled = status;
        }

        #endregion

        #region -[ BrowserResult_DocumentCompleted ]

        /// <summary>
        /// Documentを作成し終わったときのイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowserResult_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Printing happens only when SetInitPath asked for it. Clearing the flag afterwards
            // stops later document loads, such as a language switch, from printing again.
            if (!this._autoPrint) return;

            //印刷を実行する
            this.BrowserResult.Print();
            //印刷は一回だけ実行するようにする
            this._autoPrint = false;
        }

        #endregion

        #region -[ SetInitPath ]

        /// <summary>
        /// 外部からファイルパスの指定
        /// </summary>
        /// <param name="fullpath">LSCXファイルのパス</param>
        /// <param name="print">印刷を行うか True:印刷する / False:印刷しない</param>
        internal void SetInitPath(string fullpath, bool print)
        {
            // Must be called before the form is shown, because the Load handler reads both fields.
            this._filePath = fullpath;
            this._autoPrint = print;
        }

        #endregion

        #region -[ SCRViewerForm_Load ]

        /// <summary>
        /// SCRViewerForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SCRViewerForm_Load(object sender, EventArgs e)
        {
            // Page settings are applied before LoadXml, so the auto-print triggered by
            // DocumentCompleted already uses the report layout.
            this.SetupPrintSettings();

            this.LoadXml(this._filePath);

            // Runs after LoadXml has written the report into the browser document.
            this.BrowserResult.Refresh();
        }

        #endregion

        #region -[ _comboBoxCulture_SelectedIndexChanged ]

        /// <summary>
        /// コンボボックスの言語が変更された時のイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _comboBoxCulture_SelectedIndexChanged(object sender, EventArgs e)
        {
            CultureInfo culture;
            // The DEFAULT_ITEM entry maps to the invariant culture (an empty name). Every other
            // entry is parsed as a culture name, for example "ja-JP".
            if (string.Equals((string)this._comboBoxCulture.SelectedItem, DEFAULT_ITEM))
            {
                culture = new CultureInfo("");
            }
            else
            {
                culture = new CultureInfo((string)this._comboBoxCulture.SelectedItem);
            }


            // HTMLFactoryの作成
            var factory = AbstructHtmlFactory.Create(this._filePath, culture);

            // パースしてHTMLを作成
            string html = factory.Create();

            // HTMLを表示
            this.BrowserResult.Document?.OpenNew(true);
            // As in LoadXml, OpenNew comes before Write, so the new language replaces the page
            // instead of being appended.
            this.BrowserResult.Document?.Write(html);

        }

        #endregion

        private void _buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "html Files|*.html";
                // The save dialog opens in the user's profile folder and offers only an html
                // filter.
                save.InitialDirectory = Environment.GetEnvironmentVariable("UserProfile");
                save.RestoreDirectory = true;

                if (save.ShowDialog() == DialogResult.OK)
                {
                    string filepath = save.FileName;
                    // Passing false overwrites an existing file instead of appending. Any failure
                    // in the dialog or the write is silently ignored by the empty catch.
                    using (StreamWriter sw = new StreamWriter(filepath, false))
                    {
                        // DocumentText holds the HTML the browser currently shows, including a
                        // report written through Document.Write.
                        sw.Write(this.BrowserResult.DocumentText);
                        sw.Close();
                    }
                }
            }
            catch { }
        }
    }
}
