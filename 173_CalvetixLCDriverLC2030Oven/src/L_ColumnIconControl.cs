/*
 * Draws one column tile: a position number and column picture in one inner panel and a nickname in
 * a second, inside a rounded outer label. ValveType and ValvePosition both redraw through
 * OnValvePositionChanged, which turns type and position into one index via ListIndex and uses it
 * for both the number text and the picture. Selected recolors the frame and both panels. ReadOnly
 * greys the tile and blocks clicks; otherwise clicks on the inner parts are raised as the
 * control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Calvetix.LCDriver.LC2030.Oven.ConfigData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    [DefaultEvent("Click")]
    public partial class L_ColumnIconControl : UserControl
    {
        //--------------------------------------------------
        // メンバ変数
        //--------------------------------------------------
        // ラベルのテキストリスト
        private static readonly string[] LABELTEXTLIST = { "1.", "2.", "3.", "4.", "5.", "6.", string.Empty };

        // 背景色（ReadOnly用）
        private static readonly Color _readOnlyBackColor = Color.FromArgb(222, 224, 227);

        // カラムの種類（初期値は６ポジション）
        private EnumOvenValvePositionType _valveType = EnumOvenValvePositionType.SixPositionValve;

        // 選択中の色（初期値は#75BFF9）
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        // 選択中フラグ
        private bool _selected;

        // バルブのポジション
        private int _valvePosition;

        // 設定操作可否
        private bool _readOnly;

        // ReadOnly解除時に戻す初期値
        private Color _defaultPictureBackColor;
        private Color _defaultBackColor;
        private Infragistics.Win.UIElementBorderStyle _defaultBorderStyleOuter;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public L_ColumnIconControl()
        {
            InitializeComponent();
            // Snapshot the designer-built colors and border before anything changes them, so
            // ReadOnly = false can restore exactly these.
            _defaultPictureBackColor = ultraPictureBox.BackColor;
            _defaultBackColor = this.BackColor;
            _defaultBorderStyleOuter = this.ultraLabelOuter.BorderStyleOuter;
            // First draw: _valvePosition starts at 0, outside 1 to 6 for the default six-position
            // type, so ListIndex falls back to 0 and the tile shows "1." with the first image.
            OnValvePositionChanged();
        }

        //--------------------------------------------------
        // プロパティ
        //--------------------------------------------------
        /// <summary>
        /// カラムのタイプ
        /// </summary>
        public EnumOvenValvePositionType ValveType
        {
            get { return _valveType; }
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    // Only the type changes; _valvePosition is not rechecked, so a position
                    // outside the new range is drawn through ListIndex's fallback. For example,
                    // position 6 followed by a switch to two-position shows index 0, "1.".
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// 選択中フラグ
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

        /// <summary>
        /// バルブのポジション
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // チェック
                switch (_valveType)
                {
                    // -1 is accepted for both types and means no position. Other values outside 0
                    // to 1 here, or 1 to 6 below, are dropped without an error, and the old
                    // position stays.
                    case EnumOvenValvePositionType.TwoPositionValve: // ２ポジション
                        if (value != -1)
                        {
                            if (value < 0 || value > 1)
                            {
                                return;
                            }
                        }

                        break;

                    case EnumOvenValvePositionType.SixPositionValve: // ６ポジション
                        if (value != -1)
                        {
                            if (value < 1 || value > 6)
                            {
                                return;
                            }
                        }
                        break;

                    // Any other type accepts no position, not even -1.
                    default:
                        return;
                }

                if (_valvePosition != value)
                {
                    // 新しい値で更新する
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// 表示文字
        /// </summary>
        [Bindable(true), Browsable(true)]
        public override string Text
        {
            get { return ultraLabelNickname.Text; }
            set
            {
                // 値更新する
                ultraLabelNickname.Text = value;

                // With no text or no font name there is nothing to measure, so any tooltip from
                // earlier text is removed.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(ultraLabelNickname.Font.Name))
                {
                    ultraToolTipManager.SetUltraToolTip(ultraLabelNickname, null);
                    return;
                }

                // Measures the text already in the label with a font built only from its name and
                // point size; the font and the Graphics are disposed right after.
                Font font = new Font(ultraLabelNickname.Font.Name, ultraLabelNickname.Font.SizeInPoints);
                Graphics g = ultraLabelNickname.CreateGraphics();
                SizeF size = g.MeasureString(ultraLabelNickname.Text, font);
                font.Dispose();
                g.Dispose();
                // The full text becomes a tooltip only when it is wider than the label. Otherwise
                // the tooltip is cleared, so a shorter new text does not keep the old one.
                if (ultraLabelNickname.Width < size.Width)
                {
                    Infragistics.Win.UltraWinToolTip.UltraToolTipInfo info = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(value, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
                    ultraToolTipManager.SetUltraToolTip(ultraLabelNickname, info);
                }
                else
                {
                    ultraToolTipManager.SetUltraToolTip(ultraLabelNickname, null);
                }
            }
        }

        //--------------------------------------------------
        // イベントハンドラ
        //--------------------------------------------------
        /// <summary>
        /// 選択中プロパティが変更したときの処理
        /// </summary>
        private void OnSelectedChanged()
        {
            // The outer label's back and border colors and both inner panels change together;
            // unselected returns them to the white the designer sets.
            if (_selected)
            {
                ultraLabelOuter.Appearance.BackColor = _selectedColor;
                ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner1.Appearance.BackColor = _selectedColor;
                ultraPanelInner2.Appearance.BackColor = _selectedColor;
            }
            else
            {
                ultraLabelOuter.Appearance.BackColor = Color.White;
                ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner1.Appearance.BackColor = Color.White;
                ultraPanelInner2.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// バルブ位置プロパティが変更したときの処理
        /// </summary>
        private void OnValvePositionChanged()
        {
            // 表示抑制の場合は表示しない
            if (ListIndex == 6 && _readOnly)
            {
                // Index 6 is the empty state and LABELTEXTLIST[6] is empty, so in read-only mode
                // the tile shows neither a number nor a picture.
                ultraLabelPos.Text = LABELTEXTLIST[ListIndex];
                ultraPictureBox.Visible = false;
            }
            else
            {
                ultraLabelPos.Text = LABELTEXTLIST[ListIndex];
                // Indexes 0 to 5 are the numbered images and 6 is L_O_Column_E.png, so an empty
                // position still shows a picture when not read-only.
                ultraPictureBox.Image = imageListColumn.Images[ListIndex];
                ultraPictureBox.Visible = true;
            }
        }

        /// <summary>
        /// 子コンポーネントをクリックした時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChildClick(object sender, EventArgs e)
        {
            // 読み取り専用は除く
            if (_readOnly)
            {
                return;
            }

            // Clicks land on the panels, picture and labels that cover the control; this raises
            // the UserControl's Click, its default event, whichever of them was hit.
            OnClick(e);
        }

        /// <summary>
        /// One index serves both LABELTEXTLIST and imageListColumn. Two-position 0 and 1 map to 0
        /// and 1, six-position 1 to 6 map to 0 to 5, and -1 maps to 6 for both. For example,
        /// six-position 4 gives 3, label "4." and L_O_Column_4.png, while two-position 1 gives
        /// label "2.".
        /// </summary>
        private int ListIndex
        {
            get
            {
                switch (_valveType)
                {
                    case EnumOvenValvePositionType.TwoPositionValve: // ２ポジション
                        if (_valvePosition >= 0 && _valvePosition <= 1)
                        {
                            return _valvePosition;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 6;
                        }

                        break;

                    case EnumOvenValvePositionType.SixPositionValve: // ６ポジション
                        if (_valvePosition >= 1 && _valvePosition <= 6)
                        {
                            return _valvePosition - 1;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 6;
                        }

                        break;
                }

                // Any other combination, such as position 0 on a six-position valve, falls back to
                // index 0 instead of throwing.
                return 0;
            }
        }

        /// <summary>
        /// Write-only. True greys the tile with the same color the designer gives as
        /// BackColorDisabled, removes the rounded border and disables the control; false restores
        /// the colors and border the control was built with and enables it. It does not redraw, so
        /// set it before the position for the read-only empty state to take effect.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                this._readOnly = value;
                this.Enabled = !value;
                ultraPictureBox.BackColor = value ? _readOnlyBackColor : _defaultPictureBackColor;
                this.BackColor = value ? _readOnlyBackColor : _defaultBackColor;
                this.ultraLabelOuter.BorderStyleOuter = value ? Infragistics.Win.UIElementBorderStyle.None : _defaultBorderStyleOuter;

            }
        }

    }
}
