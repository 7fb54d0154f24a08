/*
 * Shows the state of a single port as one letter label over one picture, and highlights the
 * control when it is selected. ValvePosition accepts only -1, 0 or 1. A change calls
 * OnValvePositionChanged, which takes one index from ListIndex and uses it both into LABELTEXTLIST
 * and into the designer's image list. Selected recolours the outer label and the inner panel.
 * Clicks on the inner panel area, the picture and the label are raised as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CBM20A.CommonData;


namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// L-SV系UI(11ALSの場合)
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_SVIconControl_11ALS : UserControl
    {

        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        private bool _selected;
        /// <summary>
        /// 選択状態
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged();
                }
            }
        }

        private int _valvePosition;
        /// <summary>
        /// バルブポジション
        /// -1: 表示なし
        ///  0: A
        ///  1: B
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // Any other value, such as 2, is ignored and the current display stays.
                if (value == -1 ||
                    value == 0 ||
                    value == 1)
                {
                    // Refreshes only on change; since the field starts at 0, the constructor
                    // refreshes once itself.
                    if (_valvePosition != value)
                    {
                        _valvePosition = value;
                        OnValvePositionChanged();
                    }
                }
            }
        }

        #region Class Members

        /// <summary>
        /// Shares its index with the image list: 0 gives "A", 1 gives "B" and 2 an empty label, so
        /// both lists must keep the same order.
        /// </summary>
        private static readonly string[] LABELTEXTLIST = {
	        "A",
	        "B",
	        ""
        };

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_SVIconControl_11ALS()
        {
            InitializeComponent();
            // Fills the picture, which the designer leaves empty, for the starting position 0.
            OnValvePositionChanged();
        }

        /// <summary>
        /// バルブポジションが変更された場合のハンドラ
        /// </summary>
        private void OnValvePositionChanged()
        {
            this.ultraLabelPosition.Text = LABELTEXTLIST[ListIndex];
            this.ultraPictureBox.Image = this.imageListPictureBoxImage.Images[ListIndex];
        }

        /// <summary>
        /// 選択状態が変更された場合のハンドラ
        /// </summary>
        private void OnSelectedChanged()
        {
            // The White branch restores the colours the designer set, so toggling back and forth
            // returns the control to its initial look.
            if (_selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = this._selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = this._selectedColor;
                this.ultraPanelInner.Appearance.BackColor = this._selectedColor;

            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                this.ultraPanelInner.Appearance.BackColor = Color.White;
            }
        }

        #region プロパティ

        /// <summary>
        /// ImageListで表示する要素のインデックスを返す
        /// </summary>
        private int ListIndex
        {
            get
            {
                // Maps 1 to index 1 (B) and -1 to index 2 (blank); 0, the only other value the
                // setter stores, falls to index 0 (A).
                switch (_valvePosition)
                {
                    case 1:
                        return 1;
                    case -1:
                        return 2;
                    default:
                        return 0;
                }
            }
        }

        #endregion

        /// <summary>
        /// クリック時のハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">EventArgs</param>
        private void OnChildClick(object sender, EventArgs e)
        {
            // Forwards child clicks as this control's Click, its DefaultEvent, so a click on the
            // picture or the letter acts like a click on the control.
            this.OnClick(e);
        }
    }

}
