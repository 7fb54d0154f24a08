/*
 * Shows a pump's mobile-phase settings in one of two panels stacked in a table layout. The
 * gradient panel holds a concentration control for %B, %C and %D, labels for solvent ports A to D,
 * and a valve parameter box; the isocratic panel holds a single parameter box. IsGradient chooses
 * which panel is visible. The properties read and write the child controls directly, and clicks on
 * the children are re-raised as this control's own events, with this control as the sender.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// QGE 有効割合、及び移動相制御パネル
    /// </summary>
    public partial class L_QgeConcAndMobilePhaseControl : UserControl
    {
        /// <summary>ソフトキーのクリックイベント 有効割合</summary>
        public event EventHandler<EventArgs> ParamConc_Clicked;

        /// <summary>ソフトキーのクリックイベント モバイルフェーズ チャックボタン</summary>
        public event EventHandler<EventArgs> ParamMobilePhaseGrad_Clicked;

        /// <summary>ソフトキーのクリックイベント モバイルフェーズ チャックボタン</summary>
        public event EventHandler<EventArgs> ParamMobilePhaseIso_Clicked;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_QgeConcAndMobilePhaseControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the valve box; it clears whatever
            // text the designer setup left there.
            _paramControlGradValve.Text = "";
        }

        /// <summary>
        /// グラジエント表示されているかを返す
        /// </summary>
        public bool IsGradient
        {
            // Control.Visible reports effective visibility, so this reads false while this control
            // itself is hidden, whatever value was last set.
            get { return _ultraPanelGrad.Visible; }
            set
            {
                // The two panels are always set to opposite states, so setting true shows the
                // gradient panel and hides the isocratic one, and false does the reverse.
                _ultraPanelGrad.Visible = value;
                _ultraPanelIso.Visible = !value;
            }
        }

        /// <summary>
        /// n％B液のコンセントレーションを返す
        /// </summary>
        public double PercentB
        {
            // Values pass straight through to _concControl with no checks here, so any limits are
            // enforced by that control.
            get { return _concControl.PercentB; }
            set { _concControl.PercentB = value; }
        }

        /// <summary>
        /// n％C液のコンセントレーションを返す
        /// </summary>
        public double PercentC
        {
            get { return _concControl.PercentC; }
            set { _concControl.PercentC = value; }
        }

        /// <summary>
        /// n％D液のコンセントレーションを返す
        /// </summary>
        public double PercentD
        {
            get { return _concControl.PercentD; }
            set { _concControl.PercentD = value; }
        }

        /// <summary>
        /// アイソクラティック濃度を返す
        /// </summary>
        public string IsocraticPosition
        {
            // The isocratic setting exists only as the box's display text and is not parsed.
            get { return _paramIso.Text; }
            set { _paramIso.Text = value; }
        }

        /// <summary>
        /// 溶媒ポジション A液
        /// </summary>
        public string PortAPositoion
        {
            // The four port properties are plain label text. Clicking any of these labels raises
            // the gradient event.
            get { return _ultraLabelA.Text; }
            set { _ultraLabelA.Text = value; }
        }

        /// <summary>
        /// 溶媒ポジション B
        /// </summary>
        public string PortBPositoion
        {
            get { return _ultraLabelB.Text; }
            set { _ultraLabelB.Text = value; }
        }

        /// <summary>
        /// 溶媒ポジション C
        /// </summary>
        public string PortCPositoion
        {
            get { return _ultraLabelC.Text; }
            set { _ultraLabelC.Text = value; }
        }

        /// <summary>
        /// 溶媒ポジション D
        /// </summary>
        public string PortDPositoion
        {
            get { return _ultraLabelD.Text; }
            set { _ultraLabelD.Text = value; }
        }

        #region [フェーズ有効割合パネル クリックイベント]

        /// <summary>
        /// フェーズ有効割合パネルパネルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _concControl_Click(object sender, EventArgs e)
        {
            if (ParamConc_Clicked != null)
            {
                // The sender is this control and a new EventArgs, so subscribers cannot tell which
                // child was clicked.
                ParamConc_Clicked(this, new EventArgs());
            }
        }

        #endregion [フェーズ有効割合パネル クリックイベント]

        #region [モバイルフェーズパネル クリックイベント]

        /// <summary>
        /// モバイルフェーズパネルパネルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _paramControlGradValve_Click(object sender, EventArgs e)
        {
            // Besides the valve box, the designer wires the A to D labels to this handler, so any
            // of those five clicks raises ParamMobilePhaseGrad_Clicked.
            if (ParamMobilePhaseGrad_Clicked != null)
            {
                ParamMobilePhaseGrad_Clicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// モバイルフェーズパネルパネルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _paramIso_Click(object sender, EventArgs e)
        {
            // The null check skips raising when nothing has subscribed.
            if (ParamMobilePhaseIso_Clicked != null)
            {
                ParamMobilePhaseIso_Clicked(this, new EventArgs());
            }
        }

        #endregion [モバイルフェーズパネル クリックイベント]
    }
}
