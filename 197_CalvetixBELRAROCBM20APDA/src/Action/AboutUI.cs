/*
 * A user control that displays flow cell values and D2 lamp operating time by binding its labels
 * to a view model through the binding source. The custom constructor points that binding source at
 * the given view model. When the control is opened from the internal menu, it hides the OK button
 * and shrinks to a fixed height. Dispose calls OnDispose, which disposes the view model once and
 * clears the field, so a later OK click does nothing. Pressing F1 opens a fixed help topic.
 */
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    /// バージョン画面
    /// </summary>
    internal partial class AboutUI : UserControl, Calvetix.UniversalControl.IUCIFBase
    {
        #region private const

        /// <summary>
        /// Height given to the control by RemoveOKButton, replacing the height applied from
        /// resources in InitializeComponent.
        /// </summary>
        private static readonly int Height_NoOKButton
            = 260;

        #endregion

        #region private field
        private global::Calvetix.BELRARO.CBM20A.PDA.Action.AboutUIViewModel _viewModel;
        #endregion

        #region ctor
        /// <summary>
        /// コンストラクタ
        /// ※デザイナビューで使用する専用コンストラクタ
        /// </summary>
        public AboutUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// カスタムコンストラクタ
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        /// <param name="isInternal">内部メニューから呼ばれたか</param>
        public AboutUI(AboutUIViewModel viewModel, bool isInternal)
        {
            this.InitializeComponent();
            this._viewModel = viewModel;
            // Must follow InitializeComponent, which creates the binding source with only the view
            // model type as its data source; from here on the labels read their values from this
            // instance.
            this._bindingSource.DataSource = this._viewModel;

            if (isInternal)
            {
                // 閉じるボタンを削除
                this.RemoveOKButton();
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// Dispose時の処理
        /// </summary>
        /// <param name="disposing">Dispose開始か</param>
        protected void OnDispose(bool disposing)
        {
            // Dispose calls this on every pass, so the null check turns a second dispose into a
            // no-op.
            if (this._viewModel == null)
            {
                return;
            }

            this._viewModel.Dispose();
            // Clearing the field is what lets the OK click handler detect that the view model is
            // gone.
            this._viewModel = null;
        }

        /// <summary>
        /// 内部メニューから呼ばれた時に、閉じるボタンを削除する
        /// </summary>
        private void RemoveOKButton()
        {
            // ボタンを非表示に設定
            this._ultraButtonOK.Visible = false;
            // Disabling as well as hiding keeps the button from taking a click through keyboard
            // focus.
            this._ultraButtonOK.Enabled = false;

            // ボタンを削除した後のサイズに更新
            this.Height = Height_NoOKButton;
        }

        /// <summary>
        /// OKボタン　クリックイベント
        /// 終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            // A click arriving after OnDispose has cleared the view model is ignored.
            if (this._viewModel == null)
            {
                return;
            }

            // Closing is handed to the view model rather than done by the control itself.
            this._viewModel.Close();
        }

        /// <summary>
        /// HelpRequestedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="hlpevent">ヘルプイベント引数</param>
        private void AboutUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        private void ShowHelp()
        {
            global::Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.ShowHelp(this, global::Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.RC_Instrument_Info);
        }
        #endregion
    }
}
