/*
 * Shows the state of three ports side by side, each as a letter label over a small picture, and
 * highlights the whole control when it is selected. Setting ValvePosition stores an accepted code
 * and calls OnValvePositionChanged. That method asks ListIndex1, ListIndex2 and ListIndex3 for one
 * index per port, and uses each index both into LABELTEXTLIST and into the designer's image list.
 * Setting Selected recolours the outer label and the inner panel. Clicks on the inner panel area,
 * the pictures and the three port labels are raised as this control's own Click event.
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
    /// L-SV系UI(11ALの場合)
    /// </summary>
    [DefaultEvent("Click")]
    public partial class L_SVIconControl_11AL : UserControl
    {

        /// <summary>
        /// Highlight colour for the background and border while Selected is true; White is used
        /// otherwise, which matches the designer's starting appearance.
        /// </summary>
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
                // Recolouring runs only on an actual change, so assigning the current value does
                // nothing.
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
        /// -1: 全ポート表示なし
        ///  0: 全ポートA
        ///  1, 2, 3: 該当ポートのみB
        ///  12, 13, 23, 123: 該当ポートがB
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {

                // Only the codes listed below are stored; any other value, such as 4 or 21, is
                // ignored silently and the previous position stays shown.
                switch (value)
                {
                    case -1:
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 12:
                    case 13:
                    case 23:
                    case 123:
                        // The refresh runs only when the code changes. Because the field starts at
                        // 0, assigning 0 before any other value does not redraw, which is why the
                        // constructor refreshes explicitly.
                        if (_valvePosition != value)
                        {
                            _valvePosition = value;
                            OnValvePositionChanged();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #region Class Members

        /// <summary>
        /// Indexed by the same number as the image list, so the entry order must stay in step with
        /// the images: 0 gives "A", 1 gives "B", 2 gives an empty label.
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
        public L_SVIconControl_11AL()
        {
            InitializeComponent();
            // The designer sets label text but no pictures, and the setter skips the initial value
            // 0, so this call fills all three pictures for position 0.
            OnValvePositionChanged();
        }

        /// <summary>
        /// バルブポジションが変更された場合のハンドラ
        /// </summary>
        private void OnValvePositionChanged()
        {
            // Each port's index picks both its letter and its picture; for example, code 13 gives
            // indexes 1, 0 and 1, so the ports read B, A, B.
            this.ultraLabelPosition1.Text = LABELTEXTLIST[ListIndex1];
            this.ultraLabelPosition2.Text = LABELTEXTLIST[ListIndex2];
            this.ultraLabelPosition3.Text = LABELTEXTLIST[ListIndex3];

            this.ultraPictureBox1.Image = this.imageListPictureBoxImage.Images[ListIndex1];
            this.ultraPictureBox2.Image = this.imageListPictureBoxImage.Images[ListIndex2];
            this.ultraPictureBox3.Image = this.imageListPictureBoxImage.Images[ListIndex3];
        }

        /// <summary>
        /// 選択状態が変更された場合のハンドラ
        /// </summary>
        private void OnSelectedChanged()
        {
            // These edit the Appearance objects the designer assigned, so the existing label and
            // panel pick up the new colours directly.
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
        private int ListIndex1
        {
            get
            {
                // Port 1 is B whenever the code contains the digit 1 (1, 12, 13, 123), blank for
                // -1, and A for 0, 2, 3 and 23.
                int listIndex = 0;

                switch (_valvePosition)
                {
                    case -1:
                        listIndex = 2;
                        break;
                    case 1:
                    case 12:
                    case 13:
                    case 123:
                        listIndex = 1;
                        break;
                    default:
                        break;
                }
                return listIndex;
            }
        }

        /// <summary>
        /// ImageListで表示する要素のインデックスを返す
        /// </summary>
        private int ListIndex2
        {
            get
            {
                int listIndex = 0;

                // Port 2 is B for codes containing 2 (2, 12, 23, 123), blank for -1, and A for 0,
                // 1, 3 and 13.
                switch (_valvePosition)
                {
                    case -1:
                        listIndex = 2;
                        break;
                    case 2:
                    case 12:
                    case 23:
                    case 123:
                        listIndex = 1;
                        break;
                    default:
                        break;
                }
                return listIndex;
            }
        }

        /// <summary>
        /// ImageListで表示する要素のインデックスを返す
        /// </summary>
        private int ListIndex3
        {
            get
            {
                int listIndex = 0;

                // Port 3 is B for codes containing 3 (3, 13, 23, 123), blank for -1, and A for 0,
                // 1, 2 and 12.
                switch (_valvePosition)
                {
                    case -1:
                        listIndex = 2;
                        break;
                    case 3:
                    case 13:
                    case 23:
                    case 123:
                        listIndex = 1;
                        break;
                    default:
                        break;
                }
                return listIndex;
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
            // Re-raises the child's click, with the same arguments, as this control's Click, which
            // is its DefaultEvent. Handlers attached to the control therefore see clicks on the
            // inner content; the two "-" separator labels are not wired to this handler.
            this.OnClick(e);
        }

    }
}
