/*
 * Builds a small valve panel whose visible icons depend on which valves are installed and on the
 * column-settings flag. Every configuration setter calls OnConfigChanged, which rebuilds the child
 * list from the three icons created by InitializeComponent. It then reapplies the stored selection
 * and position, because these fields keep their values while an icon is hidden. The selection and
 * position setters only push their own state through OnSelectedChanged or OnValvePositionChanged.
 * Clicks on the inner icons are forwarded through the public ValveL_Click, ValveR_Click and
 * Column_Click events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// アイコンコントロールを配置可能なバルブアイコンコントロールです。
    /// バルブ アイコンコントロールは、１または２枚のバルブアイコンをコントロールへ配置可能なコントロールです。
    /// バルブユニット搭載機能とアイコンに設定された名称を使用して表示切替を行います。
    /// アイコン画像をクリックすると Click イベントが発生します。
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ValveControl : System.Windows.Forms.UserControl
    {
        #region "フィールド"

        // VariableLeft の Installed プロパティ
        private bool _valveL_Installed = false;
        // VariableRight の Installed プロパティ
        private bool _valveR_Installed = false;
        // "Column の Nickname プロパティ値を使用するかの指定
        private bool _useColumnSettings = false;

        // VariableLeft の Selected プロパティ
        private bool _valveL_Selected = false;
        // VariableRight の Selected プロパティ
        private bool _valveR_Selected = false;

        // VariableLeft の ValvePosition プロパティ
        private int _valveL_Position = 0;
        // VariableRight の ValvePosition プロパティ
        private int _valveR_Position = 0;


        /// <summary>
        /// Both types start as FCV12AH, which matches what InitializeComponent gives each icon, so
        /// the first rebuild changes no icon type.
        /// </summary>
        private EnumOvenValveType _valveL_Type = EnumOvenValveType.FCV12AH;
        private EnumOvenValveType _valveR_Type = EnumOvenValveType.FCV12AH;
        
        #endregion

        #region "プロパティ"

        /// <summary>
        /// バルブLが配置されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveL_Installed
        {
            get { return _valveL_Installed; }
            set
            {
                // The equality check means assigning the current value does not clear and re-add
                // the child controls.
                if (_valveL_Installed != value)
                {
                    _valveL_Installed = value;
                    // Installing or removing a valve changes which icons exist, so the whole panel
                    // is rebuilt, not just one icon updated.
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// バルブRが配置されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveR_Installed
        {
            get { return _valveR_Installed; }
            set
            {
                if (_valveR_Installed != value)
                {
                    _valveR_Installed = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// バルブLタイプを示す値を取得または設定します。
        /// </summary>
        public EnumOvenValveType ValveL_Type
        {
            get { return _valveL_Type; }
            set
            {
                // The type is stored even while the valve is not installed, and is copied to an
                // icon only when OnConfigChanged adds that icon.
                if (_valveL_Type != value)
                {
                    _valveL_Type = value;

                    // A type change takes the full rebuild path, which reassigns ValveType on
                    // every icon that is added again.
                    OnConfigChanged();
                }
            }

        }

        /// <summary>
        /// バルブRタイプを示す値を取得または設定します。
        /// </summary>
        public EnumOvenValveType ValveR_Type
        {
            get { return _valveR_Type; }
            set
            {
                if (_valveR_Type != value)
                {
                    _valveR_Type = value;

                    OnConfigChanged();
                }
            }

        }


        /// <summary>
        /// "Column の Nickname プロパティ値を使用するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool UseColumnSettings
        {
            get { return _useColumnSettings; }
            set
            {
                // When this is true and valve L is installed, the column icon replaces both round
                // icons, and every valve R setting is kept but not shown.
                if (_useColumnSettings != value)
                {
                    _useColumnSettings = value;
                    OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// バルブLが選択されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveL_Selected
        {
            get { return _valveL_Selected; }
            set
            {
                if (_valveL_Selected != value)
                {
                    _valveL_Selected = value;
                    // Only the Selected flags are pushed here; the set of visible icons does not
                    // change.
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// バルブRが選択されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveR_Selected
        {
            get { return _valveR_Selected; }
            set
            {
                if (_valveR_Selected != value)
                {
                    _valveR_Selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// バルブLのポジションを1｜0の値で取得または設定します。
        /// </summary>
        public int ValveL_Position
        {
            get { return _valveL_Position; }
            set
            {
                if (_valveL_Position != value)
                {
                    _valveL_Position = value;
                    // Any int is stored and passed on unchanged; nothing here limits it to 0 or 1.
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// バルブRのポジションを1｜0の値で取得または設定します。
        /// </summary>
        public int ValveR_Position
        {
            get { return _valveR_Position; }
            set
            {
                if (_valveR_Position != value)
                {
                    _valveR_Position = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// コントロールに配置された表示名称を取得または設定します。、
        /// </summary>
        public string ColumnNickname
        {
            // The nickname lives on the column icon itself, so it is kept while that icon is
            // removed from Controls and shows again when the icon is re-added.
            get { return columnIcon.Text; }
            set { columnIcon.Text = value; }
        }

        #endregion


        #region "コンストラクタ"

        /// <summary>
        /// 新しいインスタンスを初期設定します。
        /// </summary>
        public ValveControl()
        {
            // InitializeComponent adds all three icons to Controls, with the column icon
            // overlapping the left icon at 0,0.
            InitializeComponent();
            // Both valves default to not installed, so this first rebuild clears every child and
            // the control starts empty until a caller installs a valve.
            OnConfigChanged();
        }

        #endregion

        #region "イベント"

        /// <summary>
        /// バルブLアイコンがクリックされたときに発生します。
        /// </summary>
        public event System.EventHandler ValveL_Click;

        /// <summary>
        /// バルブハンドルRアイコンがクリックされたときに発生します。
        /// </summary>
        public event System.EventHandler ValveR_Click;

        /// <summary>
        /// 内部のカラムアイコンがクリックされたときに発生します。
        /// </summary>
        public event System.EventHandler Column_Click;
        #endregion

        #region "メソッド"


        /// <summary>
        /// "表示設定更新します。
        /// </summary>
        private void OnConfigChanged()
        {
            this.SuspendLayout();
            // Clear removes the children without disposing them; the fields still hold the
            // instances, so the same icons can be added again on a later rebuild.
            this.Controls.Clear();
            // Example: with L installed, R installed and UseColumnSettings true, only the column
            // icon is added, showing L's type.
            if (_valveL_Installed && _useColumnSettings)
            {
                columnIcon.ValveType = _valveL_Type;
                this.Controls.Add(columnIcon);
            }
            else
            {
                if (_valveL_Installed)
                {
                    rvIconL.ValveType = _valveL_Type;
                    this.Controls.Add(rvIconL);
                }
                // With only R installed, rvIconR keeps its designer location at x = 53, so the
                // left slot stays blank.
                if (_valveR_Installed)
                {
                    rvIconR.ValveType = _valveR_Type;
                    this.Controls.Add(rvIconR);
                }
            }

            // Selection and position are reapplied after the icons are added, because values set
            // while an icon was hidden never reached it.
            OnSelectedChanged();
            OnValvePositionChanged();

            // Layout is resumed without an immediate pass, then PerformLayout runs one explicit
            // pass over the final child list.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// "バルブポジション表示を更新します。
        /// </summary>
        private void OnValvePositionChanged()
        {
            // This test must match the branch in OnConfigChanged, so the value goes to whichever
            // icons that method actually added.
            if (_valveL_Installed && _useColumnSettings)
            {
                columnIcon.ValvePosition = _valveL_Position;
            }
            else
            {
                if (_valveL_Installed)
                {
                    rvIconL.ValvePosition = _valveL_Position;
                }
                if (_valveR_Installed)
                {
                    rvIconR.ValvePosition = _valveR_Position;
                }
            }
        }

        /// <summary>
        /// "選択状態表示を更新します。
        /// </summary>
        private void OnSelectedChanged()
        {
            // Uses the same branch as OnConfigChanged. In column mode, the column icon shows L's
            // selection and R's selection is ignored.
            if (_valveL_Installed && _useColumnSettings)
            {
                columnIcon.Selected = _valveL_Selected;
            }
            else
            {
                if (_valveL_Installed)
                {
                    rvIconL.Selected = _valveL_Selected;
                }
                if (_valveR_Installed)
                {
                    rvIconR.Selected = _valveR_Selected;
                }
            }

        }
        #endregion

        #region "Click イベント"

        /// <summary>
        /// バルブL回転ボタンがクリックされた時に発生します。
        /// </summary>
        private void rvIconL_Click(object sender, EventArgs e)
        {
            // The inner icon is passed on as the sender, not this ValveControl, so handlers that
            // need the panel must find it some other way.
            if (ValveL_Click != null)
                ValveL_Click.Invoke(sender, e);
        }

        /// <summary>
        /// バルブR回転ボタンがクリックされた時に発生します。
        /// </summary>
        private void rvIconR_Click(object sender, EventArgs e)
        {
            if (ValveR_Click != null)
                ValveR_Click.Invoke(sender, e);
        }

        /// <summary>
        /// バルブ切り替え表示がクリックされた時に発生します。
        /// </summary>
        private void columnIcon_Click(object sender, EventArgs e)
        {
            // Column_Click is the only event raised in column mode, because the round icons are
            // not in Controls then and cannot be clicked.
            if (Column_Click != null)
                Column_Click.Invoke(sender, e);
        }
        #endregion
    }
}
