/*
 * Hosts a set of relay indicator controls and sizes itself to fit the ones that are in use. The
 * data constructor walks every nested control under _relayCtrlPanel, passes each
 * IRootDataUIDirectControl the status and command view models, and then calls SetLayout. SetLayout
 * hides the panel of each disabled relay and shrinks the control's height to the enabled rows plus
 * the button panel. The close button hides the parent UI, and two mouse handlers on a title label
 * let the user drag the control within its parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCDriver;
using Calvetix.GCGenericUI;
using Calvetix.UniversalControl;

namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay
{
    public partial class RelayUI : UserControl, IDirectControlUI, IUCIFBase
    {
        /// <summary>
        /// Extra height that SetLayout adds after the relay rows and the button panel.
        /// </summary>
        private readonly int MARGIN_HEIGHT;

        private string _id = "Relay";

        /// <summary>
        /// RelayUI クラスの新しいインスタンスを初期化します。
        /// </summary>
        public RelayUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// このクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="viewModel">ステータスUI制御データ</param>
        /// <param name="commandViewModel">リレーUI制御データ</param>
        public RelayUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
            : this()
        {
            // Collects matching controls at any depth, not just direct children, because each
            // relay control sits in its own panel's ClientArea.
            var statusCommandCtrls = FindControls<IRootDataUIDirectControl>(_relayCtrlPanel);
            // SetLayout reads each relay's Enabled state, so every control must get its data here
            // before layout runs.
            statusCommandCtrls.ForEach(one => one.UpdateUI(viewModel, commandViewModel));

            // データ設定後にレイアウトを行います
            SetLayout(statusCommandCtrls);
        }

        /// <summary>
        /// ユーザーコントロールの識別子取得
        /// </summary>
        /// <returns>識別子</returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// 親UIをオブジェクトとして保持
        /// </summary>
        /// <param name="parentUI">親UII</param>
        public void SetParent(IDirectControlUIParent parentUI)
        {
            _parentUI = parentUI;
        }

        /// <summary>
        /// クローズ可能かどうかの情報を返します
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// 部品サイズ制御
        /// </summary>
        /// <param name="statusCommandCtrls">ステータス部品、リレー部品リスト</param>
        private void SetLayout(List<IRootDataUIDirectControl> statusCommandCtrls)
        {
            int wholeHeight = 0;

            foreach (var one in statusCommandCtrls)
            {
                // Other IRootDataUIDirectControl types are skipped and add no height.
                var indicateRelay = one as IndicateControlRelayUI;
                if (indicateRelay == null) continue;

                if (indicateRelay.Enabled)
                {
                    // 子パネル内の部品の高さ取得
                    wholeHeight += indicateRelay.Parent.Parent.Height; // UltraLabel _labelName サイズ＋部品サイズ
                }
                else
                {
                    // 子パネル内の部品無効時は非表示とする
                    indicateRelay.Parent.Parent.Visible = false;
                }

            }
            // ボタンの高さ＋余白＋タイトルバーサイズ
            wholeHeight += (_btnPanel.Height + MARGIN_HEIGHT);

            // Only the height changes and the width is kept. For example, three enabled rows of 30
            // each and a 40-high button panel give 90 + 40 + MARGIN_HEIGHT.
            this.Size = new Size(this.Size.Width, wholeHeight);          // 部品の高さを加算してリレーパネルサイズを調整

        }


        #region Events
        private void _btClose_Click(object sender, EventArgs e)
        {
            // With no parent set, the click does nothing.
            if(_parentUI != null)
            {
                // A parent that is a Control is hidden directly; any other parent is asked to hide
                // itself through SetInvisible.
                if(_parentUI is Control)
                {
                    var ctrl = _parentUI as Control;
                    ctrl.Visible = false;
                }
                else
                {
                    _parentUI.SetInvisible();
                }
            }
        }

        /// <summary>
        ///  マウスの位置を記録する
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;

            // Stores the press point relative to the label, so the drag keeps this offset between
            // cursor and control.
            this._startMouseLocation.X = e.X;
            this._startMouseLocation.Y = e.Y;
        }

        /// <summary>
        /// ドラッグしたらリレーUI移動
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;

            // Subtracts the stored offset. A press at (10,5) followed by a move to (30,20) gives
            // (20,15), which is then turned into screen coordinates from this control's origin.
            Point currentMouseLocation = new Point((e.X - this._startMouseLocation.X), e.Y - this._startMouseLocation.Y);
            Point screenMouseLocation = this.PointToScreen(currentMouseLocation);
            // Location is in the parent's client coordinates, so the screen point is converted
            // back; without a parent the screen point is used as it is.
            this.Location = (this.Parent != null) ? this.Parent.PointToClient(screenMouseLocation) : screenMouseLocation;
        }

        /// <summary>
        /// マウスカーソル左ボタン有無をチョック
        /// </summary>
        /// <param name="mouseButton"></param>
        /// <returns></returns>
        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            // This is a bit test, so it is also true when other buttons are held together with the
            // left one.
            return (mouseButton & MouseButtons.Left) == MouseButtons.Left;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// 指定したタイプのコントロールをすべて探す
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="baseControl"></param>
        /// <returns></returns>
        private List<T> FindControls<T>(Control baseControl) where T : class
        {
            var ret = new List<T>();

            List<Control> controls = GetAllControl(baseControl);

            foreach (var ctrl in controls)
            {
                var one = ctrl as T;
                if (one != null)
                {
                    ret.Add(one);
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したコントロールを始点にすべてのコントロールをゲット
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        private List<Control> GetAllControl(Control top)
        {
            var ret = new List<Control>();
            // Depth-first and pre-order: each control comes before its descendants, and siblings
            // keep the order of the Controls collection.
            foreach (Control cont in top.Controls)
            {
                ret.Add(cont);
                ret.AddRange(GetAllControl(cont));
            }
            return ret;
        }
        #endregion

        IDirectControlUIParent _parentUI = null;
        Point _startMouseLocation;
    }
}
