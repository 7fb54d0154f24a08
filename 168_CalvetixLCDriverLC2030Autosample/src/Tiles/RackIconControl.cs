/*
 * Shows a rack position and rack code as one centred label that fills the control. Setting
 * RackCode or LMR_Text rebuilds the label text through OnRackCodeChanged, and DisplayText reads it
 * back. Clicks on the label are passed on as the control's own Click, its default event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    /// <summary>
    /// ラックアイコン: 左右ラック位置 (LMR_Text) と装着ラックのコード (RackCode, 例 'T'(0x54)) を表示する
    /// </summary>
    [DefaultEvent("Click")]
    public class RackIconControl : UserControl
    {
        private readonly Label _labelName = new Label();
        private int _rackCode;
        private string _lmrText = string.Empty;

        public RackIconControl()
        {
            _labelName.Dock = DockStyle.Fill;
            _labelName.TextAlign = ContentAlignment.MiddleCenter;
            // The label covers the whole control, so without this forwarding a click would never
            // raise the control's Click.
            _labelName.Click += (s, e) => OnClick(e);
            Controls.Add(_labelName);
            // The first call shows "-", because the code is 0 and the position text is empty.
            OnRackCodeChanged();
        }

        /// <summary>ラックコード (0: ラックなし)</summary>
        public int RackCode
        {
            get { return _rackCode; }
            set
            {
                // Setting the same code again skips the redraw, while LMR_Text always redraws.
                if (_rackCode != value)
                {
                    _rackCode = value;
                    OnRackCodeChanged();
                }
            }
        }

        /// <summary>ラック位置の表示文字 (L / R)</summary>
        public string LMR_Text
        {
            get { return _lmrText; }
            set
            {
                // Null is stored as empty, and then only the rack character is shown.
                _lmrText = value ?? string.Empty;
                OnRackCodeChanged();
            }
        }

        /// <summary>表示中の文字列</summary>
        public string DisplayText
        {
            get { return _labelName.Text; }
        }

        private void OnRackCodeChanged()
        {
            // コードは ASCII 文字 1 字 (例 'T'); 0 や表示できないコードは "-" (ラックなし)
            string rack = (_rackCode > 0x20 && _rackCode < 0x7F) ? ((char)_rackCode).ToString() : "-";
            // Example: LMR_Text "L" with RackCode 0x54 shows "L:T". RackCode 0 shows "L:-", and
            // with empty LMR_Text it shows just "-".
            _labelName.Text = string.IsNullOrEmpty(_lmrText) ? rack : _lmrText + ":" + rack;
        }
    }

    /// <summary>
    /// 大きいタイル用のラックアイコン
    /// </summary>
    public class L_RackIconControl : RackIconControl
    {
    }
}
