/*
 * Shows up to two oven valve icons, or one column icon in their place, and keeps them in step with
 * the installed, type, selected and position values held in its fields. Each public setter stores
 * its value only when it differs and then calls one of three refresh methods. Config changes
 * rebuild the child control list, while selection and position changes push their values to
 * whichever icons are currently added. Because the refresh methods only write to added icons,
 * values set while a valve is not installed stay in the fields and reach the icon on the next
 * rebuild. Clicks on the icons are passed on through the control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven {
    /// <summary>
    /// オーブンバルブ操作コントロールクラス。
    /// </summary>
    public partial class L_ValveControl : UserControl {
        /// <summary>
        /// Installed flags decide which child icons OnConfigChanged adds; both start false, so a
        /// new control shows no icons.
        /// </summary>
        private bool _valveL_Installed;
        private bool _valveR_Installed;
        /// <summary>
        /// When both this and _valveL_Installed are true, the right valve's fields are kept but not
        /// displayed.
        /// </summary>
        private bool _useColumnSettings = false; // true の場合は _valveL_Installed がカラムコンボのインストール状態を表わす
        /// <summary>
        /// Selections and positions are kept here even while no icon shows them, so a rebuild can
        /// reapply them.
        /// </summary>
        private bool _valveL_Selected;
        private bool _valveR_Selected;
        private int _valveL_Position;
        private int _valveR_Position;

        /// <summary>
        /// Types reach the icons only through OnConfigChanged, which each type setter calls on a
        /// change.
        /// </summary>
        private EnumOvenValveType _valveL_Type = EnumOvenValveType.FCV12AH;
        private EnumOvenValveType _valveR_Type = EnumOvenValveType.FCV12AH;

        #region プロパティ
        /// <summary>
        /// オーブンバルブ Left を装備しているか否か
        /// </summary>
        public bool ValveL_Installed {
            get { return _valveL_Installed; }
            set {
                // Equal values return without a rebuild, so repeated assignments do not clear and
                // re-add the child controls.
                if (_valveL_Installed != value) {
                    _valveL_Installed = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Right を装備しているか否か
        /// </summary>
        public bool ValveR_Installed {
            get { return _valveR_Installed; }
            set {
                if (_valveR_Installed != value) {
                    _valveR_Installed = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Left のタイプ
        /// </summary>
        public EnumOvenValveType ValveL_Type {
            get { return _valveL_Type; }
            set {
                if (_valveL_Type != value) {
                    _valveL_Type = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Right のタイプ
        /// </summary>
        public EnumOvenValveType ValveR_Type {
            get { return _valveR_Type; }
            set {
                if (_valveR_Type != value) {
                    _valveR_Type = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// カラム設定を使用するか否か。true の場合は _valveL_Installed がカラムコンボのインストール状態を表わす。
        /// </summary>
        public bool UseColumnSettings {
            get { return _useColumnSettings; }
            set {
                // Switching column mode rebuilds the layout, but it only changes what is shown
                // while ValveL_Installed is true.
                if (_useColumnSettings != value) {
                    _useColumnSettings = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Left が選択されているか否か
        /// </summary>
        public bool ValveL_Selected {
            get { return _valveL_Selected; }
            set {
                // Selection changes refresh only the Selected state of the added icons and leave
                // the layout as it is.
                if (_valveL_Selected != value) {
                    _valveL_Selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Right が選択されているか否か
        /// </summary>
        public bool ValveR_Selected {
            get { return _valveR_Selected; }
            set {
                if (_valveR_Selected != value) {
                    _valveR_Selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Left の開閉状態
        /// </summary>
        public int ValveL_Position {
            get { return _valveL_Position; }
            set {
                // Position changes refresh only the ValvePosition of the added icons and leave the
                // layout as it is.
                if (_valveL_Position != value) {
                    _valveL_Position = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// オーブンバルブ Right の開閉状態
        /// </summary>
        public int ValveR_Position {
            get { return _valveR_Position; }
            set {
                if (_valveR_Position != value) {
                    _valveR_Position = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// カラム名 (Icon 表示部)
        /// </summary>
        public string ColumnNickname {
            // The nickname goes straight to the column icon's text and is kept even while that
            // icon is not added.
            get { return this.columnIcon.Text; }
            set { this.columnIcon.Text = value; }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// オーブンバルブ Left がクリックされたことを通知。
        /// </summary>
        public event EventHandler ValveL_Click;

        /// <summary>
        /// オーブンバルブ Right がクリックされたことを通知
        /// </summary>
        public event EventHandler ValveR_Click;

        /// <summary>
        /// カラム設定使用時に、カラム欄がクリックされたことを通知
        /// </summary>
        public event EventHandler Column_Click;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_ValveControl() {
            // InitializeComponent adds all three icons; the call below clears them again and, with
            // every installed flag false, adds none.
            this.InitializeComponent();

            // 初期化
            OnConfigChanged();
        }

        #region プライベートメソッド

        /// <summary>
        /// コントロール構成の更新を反映。
        /// </summary>
        private void OnConfigChanged() {
            this.SuspendLayout();

            // 構成をリセットして
            this.Controls.Clear();

            // Example: with L and R installed and column mode on, only columnIcon shows, using the
            // left type; with L not installed and column mode on, the else branch runs and shows
            // rvIconR alone if R is installed.
            if (_valveL_Installed && _useColumnSettings) {
                // カラムコンボ使用状態
                this.columnIcon.ValveType = _valveL_Type;
                this.Controls.Add(this.columnIcon);
            }
            else {
                if (_valveL_Installed) {
                    this.rvIconL.ValveType = _valveL_Type;
                    this.Controls.Add(this.rvIconL);
                }
                if (_valveR_Installed) {
                    this.rvIconR.ValveType = _valveR_Type;
                    this.Controls.Add(this.rvIconR);
                }
            }

            // Selection and position are reapplied after a rebuild because icons that were absent
            // missed earlier updates.
            OnSelectedChanged();
            OnValvePositionChanged();
            this.ResumeLayout(false);
            // ResumeLayout(false) skips the pending layout, so PerformLayout lays out the new
            // child set once here.
            this.PerformLayout();
        }

        /// <summary>
        /// オーブンバルブ開閉状態の更新を反映
        /// </summary>
        private void OnValvePositionChanged() {
            // These branch conditions match OnConfigChanged, so values go only to icons that are
            // currently added.
            if (_valveL_Installed && _useColumnSettings) {
                // カラムコンボ使用状態
                this.columnIcon.ValvePosition = _valveL_Position;
            } else {
                if (_valveL_Installed) {
                    this.rvIconL.ValvePosition = _valveL_Position;
                }
                if (_valveR_Installed) {
                    this.rvIconR.ValvePosition = _valveR_Position;
                }
            }
        }

        /// <summary>
        /// オーブンバルブ選択状態の更新を反映
        /// </summary>
        private void OnSelectedChanged() {
            if (_valveL_Installed && _useColumnSettings) {
                // カラムコンボ使用状態
                this.columnIcon.Selected = _valveL_Selected;
            } else {
                if (_valveL_Installed) {
                    this.rvIconL.Selected = _valveL_Selected;
                }
                if (_valveR_Installed) {
                    this.rvIconR.Selected = _valveR_Selected;
                }
            }
        }
        #endregion

        #region Under Control Controls
        /// <summary>
        /// オーブンバルブ Left がクリックされたことを通知 (イベントハンドラ)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rvIconL_Click(object sender, EventArgs e) {
            // The icon, not this control, is passed as sender; with no subscriber the click is
            // dropped.
            if (this.ValveL_Click != null) {
                this.ValveL_Click(sender, e);
            }
        }

        /// <summary>
        /// オーブンバルブ Right がクリックされたことを通知 (イベントハンドラ)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rvIconR_Click(object sender, EventArgs e) {
            if (this.ValveR_Click != null) {
                this.ValveR_Click(sender, e);
            }
        }

        /// <summary>
        /// カラム設定使用時に、カラム欄がクリックされたことを通知 (イベントハンドラ)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void columnIcon_Click(object sender, EventArgs e) {
            // Raised only from columnIcon, which is shown only in column mode with the left valve
            // installed.
            if (this.Column_Click != null) {
                this.Column_Click(sender, e);
            }
        }
        #endregion
    }
}
