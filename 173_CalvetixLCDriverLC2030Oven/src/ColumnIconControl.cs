/*
 * Shows one position of an oven valve as a small tile: a position label ("1." to "6." or blank),
 * an icon from the image list, and a nickname label. ValveType and ValvePosition feed the private
 * ListIndex, and OnValvePositionChanged uses that one index to pick both the label text and the
 * image. Selected recolors the outer label and both inner panels. ReadOnly saves or restores
 * colors and the border, toggles Enabled, and makes OnChildClick drop clicks that would otherwise
 * be raised as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// Columnレイアウトコントロール
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ColumnIconControl : UserControl
    {
        /// <summary>選択状態</summary>
        private bool _selected = false;

        /// <summary>位置</summary>
        private int _valvePosition = 0;

        /// <summary>読み取り専用</summary>
        private bool _readOnly = false;

        /// <summary>バルブ種類</summary>
        private ConfigData.EnumOvenValvePositionType _valveType = ConfigData.EnumOvenValvePositionType.SixPositionValve;
        
        /// <summary>選択された時の表示色</summary>
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        /// <summary>読み取り専用時の背景色</summary>
        private static readonly Color _readOnlyBackColor = Color.FromArgb(222, 224, 227);

        /// <summary>読み取り専用になる前の背景色</summary>
        private Color _normalBackColor;

        /// <summary>読み取り専用になる前の画像背景色</summary>
        private Color _normalPictureBackColor;

        /// <summary>読み取り専用になる前の外枠スタイル</summary>
        private Infragistics.Win.UIElementBorderStyle _normalBorderStyleOuter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnIconControl()
        {
            // InitializeComponent must run first because it fills the image list and creates the
            // labels. With the defaults (SixPositionValve, position 0), ListIndex falls through to
            // 0, so the new control shows "1." and the first image.
            InitializeComponent();
            OnValvePositionChanged();
        }

        /// <summary>
        /// バルブ種類
        /// </summary>
        public ConfigData.EnumOvenValvePositionType ValveType
        {
            get { return this._valveType; }
            set
            {
                // Only a real change refreshes the display. The stored position is not rechecked
                // against the new type, so a position of 6 kept under TwoPositionValve maps to
                // index 0 in ListIndex.
                if (this._valveType != value)
                {
                    this._valveType = value;
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool Selected
        {
            get { return this._selected; }
            set
            {
                if (this._selected != value)
                {
                    this._selected = value;
                    this.OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// Valveの現在位置
        /// </summary>
        public int ValvePosition
        {
            get
            {
                return this._valvePosition;
            }
            set
            {
                // Rejected values return without any error or refresh. TwoPositionValve accepts 0
                // or 1, SixPositionValve accepts 1 to 6, both accept -1, and any other valve type
                // rejects every value.
                switch (this._valveType)
                {
                    case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
                        if(value != -1 && (value < 0 || value > 1))
                        {
                            return;
                        }
                        break;
                    case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                        if (value != -1 && (value < 1 || value > 6))
                        {
                            return;
                        }
                        break;
                    default:
                        return;
                }
                if (this._valvePosition != value)
                {
                    this._valvePosition = value;
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// カラム名称
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return this.ultraLabelNickname.Text;
            }
            set
            {
                this.ultraLabelNickname.Text = value;
                // A null or empty text, or a label font with an empty name, removes any tooltip
                // instead of measuring.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(this.ultraLabelNickname.Font.Name))
                {
                    // ツールチップ非表示
                    this.ultraToolTipManager.SetUltraToolTip(this.ultraLabelNickname, null);
                }
                else
                {
                    // 文字の長さを取得
                    Font aFont = new Font(this.ultraLabelNickname.Font.Name, this.ultraLabelNickname.Font.SizeInPoints);
                    // The text is measured with a new Font of the same name and point size rather
                    // than the label's own font. Both that font and the Graphics are disposed
                    // right after measuring.
                    Graphics aGraph = this.ultraLabelNickname.CreateGraphics();
                    SizeF aStringSize = aGraph.MeasureString(this.ultraLabelNickname.Text, aFont);
                    aFont.Dispose();
                    aGraph.Dispose();

                    // ラベルのWidthより文字が長い場合
                    if (this.ultraLabelNickname.Width < aStringSize.Width)
                    {
                        // ツールチップ表示
                        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo aInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(value, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
                        // The full text goes into a tooltip only when it is wider than the label.
                        // For example, a label 80 wide holding text that measures 95 gets a
                        // tooltip, while text measuring 70 clears it.
                        this.ultraToolTipManager.SetUltraToolTip(this.ultraLabelNickname, aInfo);
                    }
                    else
                    {
                        // ツールチップ非表示
                        this.ultraToolTipManager.SetUltraToolTip(this.ultraLabelNickname, null);
                    }
                }
            }
        }

        private void OnSelectedChanged()
        {
            // Selection paints the outer label's background and border and both inner panels in
            // _selectedColor. Deselection sets all four back to white, not to any color they had
            // before.
            if(this._selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = this._selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = this._selectedColor;
                this.ultraPanelInner1.Appearance.BackColor = this._selectedColor;
                this.ultraPanelInner2.Appearance.BackColor = this._selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                this.ultraPanelInner1.Appearance.BackColor = Color.White;
                this.ultraPanelInner2.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Entries 0 to 5 match the six position indexes from ListIndex. Entry 6, the empty string,
        /// is used for position -1 and pairs with image key "O_Column_E.png" at image-list index 6.
        /// </summary>
        private static readonly string[] LABELTEXTLIST = new string[]{"1.","2.", "3.", "4.", "5.", "6.", string.Empty};

        private void OnValvePositionChanged()
        {
            // For position -1 in read-only mode the picture is hidden instead of showing the
            // seventh image. This branch is only checked when the position or valve type changes,
            // or in the constructor.
            if (this.ListIndex == 6 && this._readOnly)
            {
                this.ultraLabelPos.Text = LABELTEXTLIST[this.ListIndex];
                this.ultraPictureBox.Visible = false;
            }
            else
            {
                this.ultraLabelPos.Text = LABELTEXTLIST[this.ListIndex];
                this.ultraPictureBox.Image = this.imageListColumn.Images[this.ListIndex];
                this.ultraPictureBox.Visible = true;
            }
        }

        private void OnChildClick(object sender, EventArgs e)
        {
            // While read-only, clicks on the picture, the inner panels and the inner labels are
            // swallowed. Otherwise OnClick raises Click, this control's default event.
            if( this._readOnly )
            {
                return;
            }
            this.OnClick(e);
        }

        private int ListIndex
        {
            get
            {
                // Converts the position into an index shared by LABELTEXTLIST and the image list.
                // TwoPositionValve maps 0 and 1 to 0 and 1, SixPositionValve maps 1..6 to 0..5
                // (position 3 gives index 2), -1 gives 6, and anything else gives 0.
                switch (this._valveType)
                {
                    case ConfigData.EnumOvenValvePositionType.TwoPositionValve:
                        if (this._valvePosition >= 0 && this._valvePosition <= 1)
                        {
                            return this._valvePosition;
                        }
                        else if (this._valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                    case ConfigData.EnumOvenValvePositionType.SixPositionValve:
                        if(this._valvePosition >= 1 && this._valvePosition <= 6)
                        {
                            return this._valvePosition - 1;
                        }
                        else if (this._valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                }
                return 0;
            }
        }

        /// <summary>読み取りのみ可能であるか否かの値を設定します</summary>
        public bool ReadOnly
        {
            set
            {
                // The normal colors and border are saved only on the switch from false to true.
                // Setting true again therefore cannot overwrite them with the read-only gray, and
                // they are restored only on the switch from true back to false.
                if (value && !this._readOnly)
                {
                    this._normalPictureBackColor = this.ultraPictureBox.BackColor;
                    this._normalBackColor = this.BackColor;
                    this._normalBorderStyleOuter = this.ultraLabelOuter.BorderStyleOuter;
                }
                else if (!value && this._readOnly)
                {
                    this.ultraPictureBox.BackColor = this._normalPictureBackColor;
                    this.BackColor = this._normalBackColor;
                    this.ultraLabelOuter.BorderStyleOuter = this._normalBorderStyleOuter;
                }
                this._readOnly = value;
                // Disabling goes with read-only. The gray in _readOnlyBackColor is the same value
                // the designer appearances use for BackColorDisabled.
                this.Enabled = !value;
                if (value)
                {
                    this.ultraPictureBox.BackColor = _readOnlyBackColor;
                    this.BackColor = _readOnlyBackColor;
                    this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None; 
                }
            }
        }
    }
}
