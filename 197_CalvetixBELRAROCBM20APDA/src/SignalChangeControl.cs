/*
 * Shows channel, signal and acquisition-setting text in child labels and turns clicks on its
 * previous and next buttons into the public PreviousButtonClick and NextButtonClick events, with
 * this control as sender. The properties read and write straight through to the child labels and
 * buttons and keep no state of their own. HeightOfType lays out the signal panel, with the type
 * label at the bottom and the signal label filling the space above it. The constructor must call
 * InitializeComponent first, because every property touches the designer-created controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// 検出信号チャンネルの切り替えコントロール
    /// </summary>
    public partial class SignalChangeControl : UserControl
    {
        /// <summary>
        /// Next ボタンクリックのイベント
        /// </summary>
        public event EventHandler NextButtonClick;

        /// <summary>
        /// Previous ボタンクリックのイベント
        /// </summary>
        public event EventHandler PreviousButtonClick;

        #region プロパティ

        /// <summary>
        /// Type の高さ
        /// </summary>
        public int HeightOfType
        {
            get { return _ultraLabelType.Height; }
            set
            {
                // The height is set first because the type label's Top and the signal label's
                // height are both derived from it. For example, with a panel height of 60 and a
                // value of 20, the type label's Top becomes 40 and the signal label's height
                // becomes 40.
                _ultraLabelType.Height = value;
                _ultraLabelType.Top = _ultraPanelSignal.Height - _ultraLabelType.Height;
                _ultraLabelSignal.Height = _ultraPanelSignal.Height - _ultraLabelType.Height;
            }
        }

        /// <summary>
        /// SIgnal のフォントサイズ
        /// </summary>
        public float SignalFontSize
        {
            get { return _ultraLabelSignal.Font.Size; }
            // A new Font is built because a Font's size cannot be changed in place. The family is
            // kept and the size is in points, but the style is not carried over, so the result is
            // regular.
            set { _ultraLabelSignal.Font = new Font(_ultraLabelSignal.Font.FontFamily, value, GraphicsUnit.Point); }
        }

        /// <summary>
        /// コンポーネントを単純表示にするかどうか
        /// </summary>
        public bool IsSimple
        {
            // Simple mode is read back from the Next button's visibility, so this getter relies on
            // the two buttons staying in step.
            get { return !_ultraButtonNext.Visible; }
            set
            {
                _ultraButtonNext.Visible = !value;
                // Previous copies Next's visibility, so both buttons are always shown or hidden
                // together.
                _ultraButtonPrevious.Visible = _ultraButtonNext.Visible;
                if (value)
                {
                    _ultraLabelChannel.Left = 0;
                }
                else
                {
                    _ultraLabelChannel.Left = 0;
                }
            }
        }

        /// <summary>
        /// Channel の表示を行うプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string Channel
        {
            get { return _ultraLabelChannel.Text; }
            set { _ultraLabelChannel.Text = value; }
        }

        /// <summary>
        /// Signal の表示を行うプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string Signal
        {
            get { return _ultraLabelSignal.Text; }
            set { _ultraLabelSignal.Text = value; }
        }

        /// <summary>
        /// Type の表示を行うプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string AcquitisionSetting
        {
            get { return _ultraLabelType.Text; }
            set { _ultraLabelType.Text = value; }
        }


        /// <summary>
        /// Button の制御を行うプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool SignalButtonEnabled
        {
            // Only Next is read here, because the setter always gives both buttons the same value.
            get { return _ultraButtonNext.Enabled; }
            set
            {
                _ultraButtonNext.Enabled = value;
                _ultraButtonPrevious.Enabled = value;
            }
        }



        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SignalChangeControl()
        {
            this.InitializeComponent();

            this.IsSimple = false;

            // Assigning the height to itself reruns the setter's layout with the sizes loaded from
            // resources.
            this.HeightOfType = this.HeightOfType;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 前の検出信号チャンネル切替ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonPrevious_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored. The sender passed on is this control, not
            // the button.
            if (PreviousButtonClick != null)
            {
                PreviousButtonClick(this, e);
            }
        }

        /// <summary>
        /// 次の検出信号チャンネル切替ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonNext_Click(object sender, EventArgs e)
        {
            if (NextButtonClick != null)
            {
                NextButtonClick(this, e);
            }
        }

        /// <summary>
        /// ペイント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SignalChangeControl_Paint(object sender, PaintEventArgs e)
        {
            // The type and signal layout is reapplied on each paint only while in the designer, so
            // sizes changed there are laid out again. At run time this handler does nothing.
            if (this.DesignMode)
            {
                HeightOfType = HeightOfType;
            }
        }

        #endregion

    }

}
