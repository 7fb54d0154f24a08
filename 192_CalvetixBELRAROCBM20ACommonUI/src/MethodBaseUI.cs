/*
 * Serves as the base control for method-editing screens, with a header (title, subtitle, device
 * icon), a footer error bar and a main panel that holds a collapsible time-program group box
 * beside an advanced panel. Child editors report errors through AddErrorMessage. The errors are
 * kept in a list ordered by sender ID, and the first entry's text is shown in the footer label and
 * on the error provider icon. VisibleErrorBar and IsVisibleTimeProgram recompute the panel
 * geometry. The constructor hides the error bar and Load shows it again. Size-change handlers keep
 * the expanded group box as wide as the main panel and the advanced panel as tall as it.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Calvetix.UniversalControl.ProcessInterfaces;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// メソッドUI(装置)の基底クラス
    /// </summary>
    public partial class MethodBaseUI : UserControl
    {
        #region フィールド
        /// <summary>
        /// エクスパンダー部分機能のヘッダー高さ
        /// </summary>
        protected static readonly int EXPANDABLE_HEADER_HEIGHT = 25;

        /// <summary>
        /// ヘルプボタンを押した時のヘルプ識別情報
        /// </summary>
        protected UIHelpProcedure.EnumHelpID _helpID = UIHelpProcedure.EnumHelpID.Introduction;

        /// <summary>
        /// 編集したかのフラグ */
        /// </summary>
        protected bool _isDirtyFlag = false;

        /// <summary>
        /// メソッド情報不正時のログメッセージ
        /// </summary>
        protected static readonly string InvalidMethodLogMessageLocalized = MessageString.MethodUI_XMLParseError;

        /// <summary>
        /// メソッド情報不正時のログメッセージ
        /// </summary>
        protected static readonly string InvalidMethodLogMessageEn = MessageString.ResourceManager.GetString("MethodUI_XMLParseError", System.Globalization.CultureInfo.InvariantCulture);
        #endregion

        #region プロパティ
        /// <summary>
        /// ヘッダーテキストプロパティ
        /// </summary>
        public string HeaderText
        {
            get { return _ultraLabelHeader.Text; }
            set { _ultraLabelHeader.Text = value; }
        }

        /// <summary>
        /// ヘッダーテキスト(サブテキスト)プロパティ
        /// </summary>
        public string HeaderSubText
        {
            get { return _ultraLabelSubHeader.Text; }
            set { _ultraLabelSubHeader.Text = value; }
        }

        /// <summary>
        /// エラーメッセージプロパティ
        /// </summary>
        public string ErrorMessage
        {
            // AddErrorMessage overwrites this text every time an error is added or cleared, so a
            // value set directly lasts only until the next error event.
            get { return _ultraLabelError.Text; }
            set { _ultraLabelError.Text = value; }
        }

        /// <summary>
        /// ヘッダーアイコンプロパティ
        /// </summary>
        public Bitmap HeaderIcon
        {
            // The getter casts whatever image the picture box holds, so an image that is not a
            // Bitmap would make the cast throw; no image gives null.
            get { return (Bitmap)_ultraPictureDeviceIcon.Image; }
            set { _ultraPictureDeviceIcon.Image = value; }
        }

        private bool _isVisibleErrorBar;
        /// <summary>
        /// エラーバー表示／非表示プロパティ
        /// </summary>
        public bool VisibleErrorBar
        {
            get { return _isVisibleErrorBar; }

            set
            {
                _isVisibleErrorBar = value;

                _ultraPanelFooter.Visible = _isVisibleErrorBar;

                // The footer sits between the header and the main panel. For example, with header
                // 40, footer 30 and control height 500, the main panel gets top 70 and height 430.
                // With the bar hidden it gets top 40 and height 460.
                if (_isVisibleErrorBar)
                {
                    _ultraPanelMain.Top = _ultraPanelHeader.Height + _ultraPanelFooter.Height;
                    _ultraPanelMain.Height = this.Height - _ultraPanelMain.Top;
                }
                else
                {
                    _ultraPanelMain.Top = _ultraPanelHeader.Height;
                    _ultraPanelMain.Height = this.Height - _ultraPanelMain.Top;
                }
                
                // The height is copied before anchoring on all four sides, so that later resizes
                // of the main panel carry the advanced panel along from a matching size.
                _ultraPanelAdvanced.Height = _ultraPanelMain.Height;
                _ultraPanelAdvanced.Anchor = ((AnchorStyles)((((AnchorStyles.Top |
                                                   AnchorStyles.Bottom)
                                                  | AnchorStyles.Left)
                                                 | AnchorStyles.Right)));
            }
        }

        private bool _isVisibleTimeProgram;
        /// <summary>
        /// タイムプログラムエリア表示/非表示プロパティ
        /// </summary>
        public bool IsVisibleTimeProgram
        {
            get { return _isVisibleTimeProgram; }
            set
            {
                _isVisibleTimeProgram = value;
                _ultraExpandableTimeProgramUI.Visible = value;

                // The group box is collapsed on every set, even when it is being shown, so the
                // width below is computed from its collapsed width.
                _ultraExpandableTimeProgramUI.Expanded = false;

                if (_ultraExpandableTimeProgramUI.Visible)
                {
                    // The advanced panel fills what is left beside the collapsed group box. For
                    // example, main width 700, advanced left 0 and group box width 25 give 675;
                    // hidden, it gives 700.
                    _ultraPanelAdvanced.Width = _ultraPanelMain.Width - _ultraPanelAdvanced.Left - _ultraExpandableTimeProgramUI.Width;
                }
                else
                {
                    _ultraPanelAdvanced.Width = _ultraPanelMain.Width - _ultraPanelAdvanced.Left;
                }
            }
        }
        #endregion

        /// <summary>
        /// エラー情報リスト
        /// </summary>
        private System.Collections.Generic.List<ErrorInformation> _errorList = new System.Collections.Generic.List<ErrorInformation>();

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodBaseUI()
        {
            // This must run first, because every following line uses controls created there.
            this.InitializeComponent();

            // The advanced panel takes the main panel's background so the two read as one area.
            _ultraPanelAdvanced.Appearance.BackColor = _ultraPanelMain.Appearance.BackColor;

            _errorProvider.Icon = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.warning;

            // The bar starts hidden, so the main panel fills everything below the header until
            // MethodBaseUI_Load shows the bar.
            this.VisibleErrorBar = false;
        }
        #endregion

        #region validation
        /// <summary>
        /// 数値編集コントロール内容検証(※設計バーを付けるため)
        /// </summary>
        /// <param name="editor">[in]検証対象エディタ</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>true:範囲内 false:範囲外</returns>
        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, int min, int max)
        {
            // The editor itself does the range check. With the base SetErrorProvider, editors of
            // this type are skipped, so nothing is shown unless a subclass overrides it.
            bool retVal = editor.ValidateValue(min, max);

            if (retVal)
            {
                SetErrorProvider(editor, string.Empty);
                retVal = true;
            }
            else
            {
                SetErrorProvider(editor, editor.ErrorText);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// 数値編集コントロール内容検証(※設計バーを付けるため)
        /// </summary>
        /// <param name="editor">[in]検証対象エディタ</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>true:範囲内 false:範囲外</returns>
        protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, double min, double max)
        {
            // This is the same flow as the int overload, with a floating-point range passed to the
            // editor.
            bool retVal = editor.ValidateValue(min, max);

            if (retVal)
            {
                SetErrorProvider(editor, string.Empty);
                retVal = true;
            }
            else
            {
                SetErrorProvider(editor, editor.ErrorText);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// プロバイダーメッセージ表示(※設計バーを付けるため)
        /// </summary>
        /// <param name="sender">表示元になるコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        protected virtual void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            // Numeric editors are excluded here. For any other control, an empty message clears
            // the provider's icon.
            if (!(sender is CalvetixNumericEditor))
            {
                _errorProvider.SetError(sender, message);
            }
        }

        /// <summary>
        /// 入力エラー情報設定
        /// </summary>
        /// <param name="sender">イベント送出者</param>
        /// <param name="e">イベント引数</param>
        protected void AddErrorMessage(object sender, AddErrorInformationEventArgs e)
        {
            // A non-empty message adds an entry for SenderID; an empty one removes it.
            int index = 0;
            ErrorInformation errInfo;

            // 入力エラーの描画順設定
            if (!string.IsNullOrEmpty(e.Message))
            {
                // Entries are kept in ascending ID order by inserting before the first larger ID.
                // For example, with IDs [2,5], a new 3 finds index 1, giving [2,3,5]; a new 7
                // finds -1 and is appended.
                index = _errorList.FindIndex(baseInfo => (e.SenderID < baseInfo.ID));

                // If an entry with this ID already exists, nothing changes, and its stored message
                // is not replaced by the new one.
                if (_errorList.Find(baseInfo => (e.SenderID == baseInfo.ID)) == null)
                {
                    // The sender is stored as null, so ErrorInformation.Sender stays empty for
                    // entries made here.
                    errInfo = new ErrorInformation(null, e.SenderID, e.Message);
                    if (index < 0)
                    {
                        _errorList.Add(errInfo);
                    }
                    else
                    {
                        _errorList.Insert(index, errInfo);
                    }
                }
            }
            else
            {
                index = _errorList.FindIndex(baseInfo => e.SenderID == baseInfo.ID);

                // An ID that is not in the list gives -1, and the range check turns that into no
                // change.
                if ((0 <= index) && (index < _errorList.Count))
                {
                    _errorList.RemoveAt(index);
                }
            }

            // 入力エラーの描画
            if (_errorList.Count == 0)
            {
                ErrorMessage = string.Empty;
            }
            else
            {
                // Because of the ordering, the footer shows the message with the smallest sender
                // ID.
                ErrorMessage = _errorList[0].Message;
            }

            // The label's provider icon mirrors the footer text, and the empty string clears it
            // when no errors remain.
            _errorProvider.SetError(_ultraLabelError, ErrorMessage);
        }
        #endregion

        #region ヘルプ表示関係
        /// <summary>
        /// ヘルプ表示
        /// </summary>
        /// <param name="sender">[in]ボタン</param>
        /// <param name="hlpevent">[in]ヘルプイベントハンドラ</param>
        private void MethodBaseUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = sender as Control;
            // A sender that is not a Control reaches ShowHelp as null. The event counts as handled
            // only when ShowHelp returns true.
            hlpevent.Handled = UIHelpProcedure.ShowHelp(ctrl, _helpID);
        }

        /// <summary>
        /// ヘルプボタン時のヘルプ表示
        /// </summary>
        protected void ShowHelpDialog()
        {
            // Here the result of ShowHelp is ignored, unlike in the HelpRequested handler.
            UIHelpProcedure.ShowHelp(this, _helpID);
        }
        #endregion

        #region ペイン制御関係
        /// <summary>
        /// 追加情報プロパティ エクスパンダ状態リサイズ
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraPanelMain_SizeChanged(object sender, EventArgs e)
        {
            // While the group box is collapsed it keeps its own width; only the expanded box is
            // stretched across the main panel.
            if (!_ultraExpandableTimeProgramUI.Expanded)
            {
                return;
            }
            _ultraExpandableTimeProgramUI.Width = _ultraPanelMain.Width;
        }

        /// <summary>
        /// 後加情報プロパティ エクスパンダー展開/非展開イベント
        /// </summary>
        /// <param name="sender">発生者</param>
        /// <param name="e">イベント引数</param>
        private void _ultraExpandableTimeProgramUI_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (sender != _ultraExpandableTimeProgramUI)
            {
                return;
            }
            // Reusing the size handler widens the box at the moment it expands. On collapse, that
            // handler returns early and sets no width.
            _ultraPanelMain_SizeChanged(sender, e);
        }
        #endregion

        #region _timeProgramUIイベント
        /// <summary>
        /// エラー情報追加イベント
        /// </summary>
        /// <param name="sender">送出者</param>
        /// <param name="e">イベント引数</param>
        private void _timeProgramUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // The group box caption is attached to the event before it is forwarded, so errors
            // from the time program carry that section name.
            e.AddSectionName(_ultraExpandableTimeProgramUI.Text);
            AddErrorMessage(sender, e);
        }
        #endregion

        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        private void MethodBaseUI_Load(object sender, EventArgs e)
        {
            // Showing the bar at load reruns the panel layout with the footer included, using the
            // sizes the control has at that point.
            VisibleErrorBar = true;
        }

        /// <summary>
        /// パネルサイズ変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPanelAdvanced_SizeChanged(object sender, EventArgs e)
        {
            // This keeps the advanced panel as tall as the main panel whenever it is resized.
            _ultraPanelAdvanced.Height = _ultraPanelMain.Height;
        }

        #region メソッド
        /// <summary>
        /// メソッド編集画面の初期値を設定
        /// </summary>
        /// <param name="processIF">プロセスインターフェース</param>
        /// <param name="xmlConfigSetting">XML(メソッド)</param>
        /// <param name="xmlMethodSetting">編集したXML(メソッド)</param>
        public static void SetDefaultMethodSetting(IUCProcessIFBase processIF, string xmlConfigSetting, out string xmlMethodSetting)
        {
            // This is static so the default method XML can be produced without creating the
            // control. The work is delegated to MethodUIProcedureBase.
            MethodUIProcedureBase.SetDefaultMethodSetting(processIF, xmlConfigSetting, out xmlMethodSetting);
        }
        #endregion

        #region エクスパンダー部品クラス

        /// <summary>
        ///  エクスパンダーテキスト部のJIS2バイト文字高さ補正クラス
        /// </summary>
        public class CreatingTextUIElement : IUIElementCreationFilter
        {
            /// <summary>
            /// エクスパンダーテキスト部のJIS2バイト文字高さ補正制御
            /// </summary>
            /// <param name="parent">親UI要素</param>
            public void AfterCreateChildElements(UIElement parent)
            {
                if (parent is GroupBoxHeaderUIElement)
                {
                    // After the children are built, each group box header element keeps its X, Y
                    // and width, but its height is forced to EXPANDABLE_HEADER_HEIGHT (25).
                    parent.Rect = new Rectangle(parent.Rect.X, parent.Rect.Y, parent.Rect.Width, EXPANDABLE_HEADER_HEIGHT);
                }
            }

            /// <summary>
            /// ビルドの前提制御
            /// </summary>
            /// <param name="parent">親UI要素</param>
            public bool BeforeCreateChildElements(UIElement parent)
            {
                // Returning false leaves the default creation of child elements in place, so only
                // AfterCreateChildElements changes the header.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// エラー情報格納クラス
        /// </summary>
        public class ErrorInformation
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="sender">送出者</param>
            /// <param name="id">識別情報</param>
            /// <param name="message">エラーメッセージ</param>
            public ErrorInformation(object sender, int id, string message)
            {
                // This holds an error entry keyed by ID; AddErrorMessage sorts entries by ID and
                // shows Message.
                Sender = sender;
                ID = id;
                Message = message;

            }

            /// <summary>
            /// 送出者を設定・取得する
            /// </summary>
            public object Sender { get; set; }
            /// <summary>
            /// 識別情報を設定・取得する
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// エラーメッセージを設定・取得する
            /// </summary>
            public string Message { get; set; }
        }
    }
}
