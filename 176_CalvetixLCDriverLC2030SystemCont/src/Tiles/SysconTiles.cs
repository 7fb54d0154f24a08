/*
 * A shared tile base shows the Signal value of whatever object is assigned to its BindingSource.
 * Six subclasses differ only in the label's font size and in whether Zero and Free buttons are
 * added. The host assigns data through BindingSource and calls SetStatusUI. The buttons forward to
 * that StatusUI and do nothing until it is set. When the assigned data raises PropertyChanged, the
 * whole binding is read again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.SystemController.Tiles
{
    /// <summary>
    /// システムコントローラ(アナログ入力)のタイル基底: StatusUIData の Signal を表示する
    /// </summary>
    public class TileBase : UserControl, Calvetix.LCDriver.LCBaseUI.ITileBase
    {
        /// <summary>
        /// Null until SetStatusUI is called; both button handlers check for null before forwarding.
        /// </summary>
        protected StatusUI _statusUI;
        private readonly BindingSource _bindingSource = new BindingSource();
        protected readonly Label _labelSignal = new Label();

        public TileBase(float fontSize)
        {
            _labelSignal.Name = "_labelSignal";
            _labelSignal.AutoSize = true;
            _labelSignal.Font = new Font(FontFamily.GenericSansSerif, fontSize);
            _labelSignal.Location = new Point(4, 4);
            // formattingEnabled is true, so the Signal value is converted to text through the
            // binding's formatting.
            _labelSignal.DataBindings.Add(new Binding("Text", _bindingSource, "Signal", true));
            Controls.Add(_labelSignal);
            _bindingSource.DataSourceChanged += (s, e) =>
            {
                // 表示データの変更通知でバインドを読み直す
                var data = _bindingSource.DataSource as System.ComponentModel.INotifyPropertyChanged;
                // A source without INotifyPropertyChanged is still bound but is not refreshed on
                // change; the IsDisposed check keeps a late notification from touching a disposed
                // control.
                if (data != null)
                    data.PropertyChanged += (o, a) => { if (!IsDisposed) _bindingSource.ResetBindings(false); };
            };
        }

        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }

        public void SetStatusUI(StatusUI statusUI)
        {
            _statusUI = statusUI;
        }

        /// <summary>Zero / Free ボタンを追加する(詳細タイル)</summary>
        protected void AddZeroFreeButtons()
        {
            // Placed 8 px under the label's bottom, whose height follows the font through
            // AutoSize, so this must run after the base constructor has set up the label.
            Button zero = new Button { Name = "_buttonZero", Text = "Zero", Location = new Point(4, _labelSignal.Bottom + 8) };
            Button free = new Button { Name = "_buttonFree", Text = "Free", Location = new Point(zero.Right + 4, zero.Top) };
            zero.Click += (s, e) => { if (_statusUI != null) _statusUI.buttonZero_Click(); };
            free.Click += (s, e) => { if (_statusUI != null) _statusUI.buttonFree_Click(); };
            Controls.Add(zero);
            Controls.Add(free);
        }
    }

    /// <summary>
    /// The variants differ only in font size, plus buttons for the detail tiles; the L_ versions
    /// step each size up, 9 to 12 and 12 to 16.
    /// </summary>
    public class SysconSimpleTile : TileBase { public SysconSimpleTile() : base(9f) { } }
    public class SysconNormalTile : TileBase { public SysconNormalTile() : base(12f) { } }
    public class SysconDetailTile : TileBase { public SysconDetailTile() : base(12f) { AddZeroFreeButtons(); } }
    public class L_SysconSimpleTile : TileBase { public L_SysconSimpleTile() : base(12f) { } }
    public class L_SysconNormalTile : TileBase { public L_SysconNormalTile() : base(16f) { } }
    public class L_SysconDetailTile : TileBase { public L_SysconDetailTile() : base(16f) { AddZeroFreeButtons(); } }
}
