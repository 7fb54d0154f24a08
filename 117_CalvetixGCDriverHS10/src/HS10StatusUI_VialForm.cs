/*
 * Shows a borderless window with one HS20.VialStatusUIControl per row from the vial view model,
 * stacked in the top-down panel. The window can be dragged by its title label. The constructor
 * binds StatusSummary to the summary view model's "Value", so changes in overall status pass
 * through the setter and update the vial view model's connected flag.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using System.Drawing;

namespace Calvetix.GCDriver.HS10 {
    /// <summary>
    /// バイアル状態表示フォーム。
    /// </summary>
    public partial class HS10StatusUI_VialForm : Form {

        /// <summary>バイアル視覚情報。</summary>
        private HS20.IVialViewModel _vialViewModel;
        /// <summary>全体接続状態。</summary>
        private IViewModel _statusSummaryViewModel;
        /// <summary>マウス座標（タイトル部分）。</summary>
        private Point _startMouseLocation;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public HS10StatusUI_VialForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="vialViewModel">バイアル視覚情報。</param>
        /// <param name="statusSummaryViewModel">全体接続状態。</param>
        public HS10StatusUI_VialForm(HS20.IVialViewModel vialViewModel, IViewModel statusSummaryViewModel)
            : this() {
            // Both fields are assigned before the binding is added because the StatusSummary
            // setter uses _vialViewModel.
            this._vialViewModel = vialViewModel;
            this._statusSummaryViewModel = statusSummaryViewModel;

            this.DataBindings.Add("StatusSummary", this._statusSummaryViewModel, "Value");
            this.ConstructUI();
        }

        /// <summary>
        /// 全体接続状態のプロパティ。
        /// </summary>
        public string StatusSummary {
            get {
                return this._statusSummary;
            }
            set {
                // Repeated values return early, so SetConnected runs only when the summary
                // actually changes; the first value that differs from the initial empty string
                // triggers it.
                if (this._statusSummary == value) {
                    return;
                }

                this._statusSummary = value;

                // Only the exact text "NotConnected" means disconnected; any other value,
                // including empty or null, counts as connected.
                bool isConnected = (value != DISCONNECT_SUMMARY);
                this._vialViewModel.SetConnected(isConnected);
            }
        }

        /// <summary>本クラスが保持する全体接続状態</summary>
        private string _statusSummary = string.Empty;

        /// <summary>切断時のサマリステータス</summary>
        private const string DISCONNECT_SUMMARY = "NotConnected";

        /// <summary>
        /// UI構築処理。
        /// </summary>
        private void ConstructUI() {
            // Clearing first lets the panel be rebuilt from the current member list without
            // leaving earlier controls behind.
            this._pnlVialCollection.Controls.Clear();

            List<HS20.IViewModelVialRow> memberRow = this._vialViewModel.GetMembers();
            int top = 0;
            foreach (HS20.IViewModelVialRow row in memberRow) {
                HS20.VialStatusUIControl renewControl = new HS20.VialStatusUIControl(row);
                renewControl.Top = top;
                this._pnlVialCollection.Controls.Add(renewControl);

                top = renewControl.Bottom;
            }

            // The resource strings replace the designer's placeholder title, and the form caption
            // copies the title.
            this._ultraLabelTitle.Text = HS10UIResource.LaunchButton_Vial;
            this.Text = this._ultraLabelTitle.Text;
            this._btClose.Text = HS10UIResource.Close;
        }

        /// <summary>
        /// 閉じるボタンクリック処理。
        /// </summary>
        /// <param name="sender">イベント発生元コンポーネント。</param>
        /// <param name="e">イベント情報。</param>
        private void _btClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// ウインドウではない領域のマウスダウン処理。
        /// </summary>
        /// <param name="sender">イベント発生元コンポーネント。</param>
        /// <param name="e">イベント情報。</param>
        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e) {
            if (false == IsMouseLeftButton(e.Button)) {
                return;
            }

            // The press point is in label coordinates and serves as the grab offset for later
            // moves.
            this._startMouseLocation.X = e.X;
            this._startMouseLocation.Y = e.Y;
        }

        /// <summary>
        /// 左クリック有無。
        /// </summary>
        /// <param name="mouseButton">左クリック有無。</param>
        /// <returns>True：クリックあり。 False：クリックなし。</returns>
        private bool IsMouseLeftButton(MouseButtons mouseButton) {
            // Tests the flag, so left held together with another button still counts.
            return (mouseButton & MouseButtons.Left) == MouseButtons.Left;
        }

        /// <summary>
        /// ウインドウではない領域のマウスMove処理。
        /// </summary>
        /// <param name="sender">イベント発生元コンポーネント。</param>
        /// <param name="e">イベント情報。</param>
        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e) {
            if (false == IsMouseLeftButton(e.Button)) {
                return;
            }

            // Subtracting the grab offset moves the window by the drag distance; for example,
            // pressing at (10,5) and moving to (30,5) gives (20,0), so the form moves 20 pixels
            // right.
            Point movedPoint = new Point(e.X - this._startMouseLocation.X, e.Y - this._startMouseLocation.Y);
            Point newLocation = this.PointToScreen(movedPoint);

            this.Location = newLocation;
        }
    }
}
