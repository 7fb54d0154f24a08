/*
 * Shows one string setting from a view model as a row: a key label, an editable combo box bound to
 * the value, a read-only text box that replaces the combo when the control is read-only, and a
 * unit label. Initialize wires every binding and can run again through UpdateViewModel to switch
 * to another view model. UpdateRange or RangeTable fills the combo with key/value pairs: the key
 * is written to the view model and the value is what the user sees. The ReadOnly setter decides
 * which of the two editors is visible.
 */
using Calvetix.GCGenericUI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    /// <summary>
    /// 列挙型プロパティの表示/変更を行うユーザーコントロール
    /// </summary>
    public partial class EnumDropDownSpecRangeUI : UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
    {
        /// <summary>
        /// Filled from the view model's ID in Initialize, so a later Initialize overwrites any
        /// value set through the ID property.
        /// </summary>
        string _id;

        Calvetix.GCGenericUI.IViewModelString _viewModel;
        bool _isReadOnly;

        /// <summary>
        /// インスタンスを生成する
        /// </summary>
        public EnumDropDownSpecRangeUI()
        {
            InitializeComponent();
            // Called through the setter so the visibility of both editors matches _isReadOnly from
            // the start: the combo is shown and the text box is hidden.
            ReadOnly = false; // 初期表示はComboBoxの表示を行う
        }

        /// <summary>
        /// ViewModelを指定してインスタンスを生成する
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public EnumDropDownSpecRangeUI(Calvetix.GCGenericUI.IViewModelString viewModel)
            : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// ViewModelでの初期化を行う内部メソッド
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        void Initialize(Calvetix.GCGenericUI.IViewModelString viewModel)
        {
            _viewModel = viewModel;

            // キー名をUIへ設定
            _lbKey.Text = viewModel.DisplayName + ":";

            // Binding設定
            Binding binding = new Binding("Value", this._viewModel, "Value",
                true, DataSourceUpdateMode.OnPropertyChanged);
            // Initialize can run more than once through UpdateViewModel, and WinForms throws if a
            // second binding is added for the same control property. Clearing first replaces the
            // old view model's binding.
            this._comboBox.DataBindings.Clear();
            this._comboBox.DataBindings.Add(binding);

            // Binding設定 読み取り専用時のTextBox
            _textBox.DataBindings.Clear();
            // The text box shows the same Value as plain text, so switching to read-only shows the
            // current selection without changing it.
            _textBox.DataBindings.Add("Text", this._viewModel, "Value",
                true, DataSourceUpdateMode.OnPropertyChanged);

            _comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;

            this.DataBindings.Clear();
            // Binding the control's own ReadOnly means that when the view model changes this flag,
            // the ReadOnly setter swaps the combo and the text box.
            this.DataBindings.Add("ReadOnly", this._viewModel, "Readonly");
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");
            // 単位を表示
            var unitModel = viewModel as IViewModelUnit;
            // View models that do not implement IViewModelUnit get an empty unit label.
            _lbUnit.Text = unitModel != null ? unitModel.Unit : string.Empty;

            _id = viewModel.ID;
        }

        #region IIDDataUI メンバ

        /// <summary>
        /// 設定データID。
        /// メモリ上のシステム設定からデータを取得して設定する場合に設定する。
        /// 通常は当コントロールにBindingしたビューモデルから設定する。
        /// </summary>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public string DisplayString
        {
            get
            {
                return this._lbKey.Text;
            }
            set
            {
                this._lbKey.Text = value;
            }
        }

        /// <summary>
        /// Comboを非表示にしてTextBox表示に切り替える
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                // For example, true shows the text box and hides the combo, and false does the
                // opposite.
                this._textBox.Visible = value;
                this._comboBox.Visible = !value;
            }
        }

        /// <summary>
        /// ViewModel設定 ID,DisplayStringを更新する
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelString model = viewModel as IViewModelString;
            // A view model of another type hides the row and leaves the earlier bindings and _id
            // as they were.
            if (model == null)
            {
                this.Visible = false; // 項目表示に失敗した場合、表示しない
                return;
            }
            this.Visible = true;
            Initialize(model); // 内部で_idの更新も行う
        }

        #endregion

        #region IPossibleStringUIRangeUpdate メンバ

        /// <summary>
        /// キー名表示ラベルの幅
        /// </summary>
        public int LabelWidth
        {
            get
            {
                return this._lbKey.Width;
            }
            set
            {
                this._lbKey.Width = value;
            }
        }

        /// <summary>
        /// コンボボックスの幅
        /// </summary>
        public int ComboBoxWidth
        {
            get
            {
                return this._comboBox.Width;
            }
            set
            {
                this._comboBox.Width = value;
                // The text box gets the same width so that switching ReadOnly does not move the
                // left-docked unit label.
                this._textBox.Width = value;
               
            }
        }

        /// <summary>
        /// 設定可能なオブジェクトを更新する
        /// </summary>
        /// <param name="rangeTable">設定可能な範囲</param>
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
        {
            // The old list is cleared before the new one is assigned. With ValueMember "Key", a
            // pair ("1", "Low") displays "Low" and writes "1" through the bound Value.
            this._comboBox.DataSource = null;
            this._comboBox.DataSource = rangeTable;
            this._comboBox.ValueMember = "Key";
            this._comboBox.DisplayMember = "Value";
            _comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        }

        /// <summary>
        /// 設定可能なオブジェクト
        /// </summary>
        public List<KeyValuePair<string, string>> RangeTable
        {
            get
            {
                // Returns null when no list has been assigned.
                return (List<KeyValuePair<string, string>>)this._comboBox.DataSource;
            }
            set
            {
                _comboBox.DataSource = value;
                // Assigning null clears the choices without setting the member names.
                if (value != null)
                {
                    _comboBox.ValueMember = "Key";
                    _comboBox.DisplayMember = "Value";
                }
            }
        }
        #endregion
    }
}
