/*
 * A clickable label that shows a category's display name and, when clicked, asks its changer to
 * set that category for its EMinStatusNo slot. Clicks do nothing until SetChanger is called.
 * SizeMode rescales the control and the label font from the Small-mode size and font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// Small status label beside the tiles naming a category; a click makes that category the
    /// fourth tile's.
    /// </summary>
    public class MinStatusUI : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel _lbCategory;
        private EMinStatusNo _minStatusNo;
        /// <summary>
        /// Null until SetChanger is called, and clicks are ignored while it is null.
        /// </summary>
        private ICategoryChanger _changer;
        private EUISizeMode _sizeMode = EUISizeMode.Small;
        private Size _originalSize;
        private float _originalFontSize;

        public MinStatusUI()
        {
            _lbCategory = new Infragistics.Win.Misc.UltraLabel();
            _lbCategory.Dock = DockStyle.Fill;
            _lbCategory.Click += new EventHandler(_lbCategory_Click);
            this.Controls.Add(_lbCategory);
            this.Cursor = Cursors.Hand;
            this.Size = new Size(124, 17);
            // Starting baseline for scaling; the SizeMode setter replaces it each time it runs
            // while the mode is still Small.
            _originalSize = this.Size;
            _originalFontSize = this.Font.SizeInPoints;
        }

        public void SetChanger(EMinStatusNo minStatusNo, ICategoryChanger changer)
        {
            _minStatusNo = minStatusNo;
            _changer = changer;
        }

        public string CategoryDisplayName
        {
            get { return _lbCategory.Text; }
            set { _lbCategory.Text = value; }
        }

        public EUISizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                // The designer size and font are the Small ones; Large scales them like the tiles.
                if (_sizeMode == EUISizeMode.Small)
                {
                    // The baseline is captured only while leaving Small mode, so repeated Large
                    // settings scale from the same baseline instead of compounding.
                    _originalSize = this.Size;
                    _originalFontSize = this.Font.SizeInPoints;
                }
                _sizeMode = value;
                SizeCalculator calculator = new SizeCalculator();
                this.Size = (value == EUISizeMode.Small) ? _originalSize : calculator.Calculate(value, _originalSize);
                _lbCategory.Appearance.FontData.SizeInPoints = (value == EUISizeMode.Small) ? _originalFontSize
                    : _originalFontSize * calculator.Calculate(value, new Size(100, 0)).Width / 100f;
            }
        }

        private void _lbCategory_Click(object sender, EventArgs e)
        {
            if (_changer != null)
            {
                _changer.SetCategoryToMinStatus(_minStatusNo);
            }
        }
    }
}
