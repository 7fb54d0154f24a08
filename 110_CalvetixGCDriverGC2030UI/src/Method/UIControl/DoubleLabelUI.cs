/*
 * A read-only row of labels showing a key, a double value rounded to the view model's decimal
 * places, and an optional unit. Initialize runs from the view-model constructor or from
 * UpdateViewModel. It rebinds the value label to the view model's Value and the control's Enabled
 * to the view model's Enabled. Each completed value binding raises UIValueChanged with this
 * control's ID and tab index. A display-name override set through SetOverrideDisplayName takes
 * precedence over the view model's DisplayName on every later Initialize. WarningText places an
 * error-provider icon next to the value label.
 */
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// ラベルA
    /// キー、値、単位(オプション)をラベルで表示する
    /// </summary>
    public partial class DoubleLabelUI : UserControl, IIDDataUIDesigner, IIDDataUIValueChanged, IIDDataUI
    {
        private string _id = string.Empty;                                          // この項目のID
        private string _warningText = string.Empty;                                 // 警告文
        /// <summary>
        /// Empty means no override; Initialize then falls back to the view model's DisplayName.
        /// </summary>
        private string _overrideDisplayName = string.Empty;                         // キーテキスト上書き用
        private IViewModelDouble _viewModel = null;                     // viewmodel

        /// <summary>
        /// 値変更イベント
        /// </summary>
        public event OnUIValueChangedEventHandler UIValueChanged;
        
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DoubleLabelUI()
        {
            InitializeComponent();

            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModel"></param>
        public DoubleLabelUI(IViewModelDouble viewModel) : this()
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// Viewmodelにより初期化
        /// </summary>
        /// <param name="viewModel">view model</param>
        private void Initialize(IViewModelDouble viewModel)
        {
            _viewModel = viewModel;

            // For example, DisplayName "Flow" gives "Flow:", and an override of "Rate" gives
            // "Rate:" instead.
            _lbKey.Text = string.IsNullOrEmpty(_overrideDisplayName) ? viewModel.DisplayName + ":" : _overrideDisplayName + ":";
            // DecimalPlaces 2 yields "F2", so a Value of 3.14159 is shown as "3.14".
            string format = string.Format("F{0}", _viewModel.DecimalPlaces);
            // Formatting is enabled so the format string applies. 0.0 is passed as the binding's
            // null value.
            Binding valueBinding = new Binding("Text", _viewModel, "Value", true,
                DataSourceUpdateMode.OnPropertyChanged, 0.0, format);
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            // Clearing first lets Initialize run again without adding a second binding to Text.
            _lblValue.DataBindings.Clear();
            _lblValue.DataBindings.Add(valueBinding);

            this.DataBindings.Clear();
            // Unlike Enabled, ReadOnly is not bound, because the labels offer no editing.
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            // A view model without a unit gets an empty unit label, which still keeps its place in
            // the layout.
            _lbUnit.Text = (viewModel as IViewModelUnit) != null ? ((IViewModelUnit)viewModel).Unit : string.Empty;

            _id = viewModel.ID;
        }
        
        /// <summary>
        /// 値が変更された時のイベントを捕捉
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // This fires on every completed binding, including when the view model pushes a new
            // value into the label. ErrorText is always empty, and WarningText is not passed on.
            if (UIValueChanged != null)
            {
                OnUIValueChangedEventArgs parG = new OnUIValueChangedEventArgs();
                parG.ErrorText = string.Empty;
                parG.ID = this._id;
                parG.TabOrder = this.TabIndex;

                UIValueChanged(this, parG);
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// キー文字列
        /// </summary>
        public string DisplayString
        {
            get { return _lbKey.Text; }
            set { _lbKey.Text = value; }
        }

        /// <summary>
        /// 読み取り専用であるか？
        /// </summary>
        public bool ReadOnly
        {
            // The control always reports read-only and ignores assignments, so the default
            // constructor's ReadOnly = false has no effect.
            get { return true; }
            set { }
        }

        /// <summary>
        /// ViewModelの更新
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A null or non-double view model only hides the control, and the earlier bindings
            // stay in place.
            if ((viewModel as IViewModelDouble) == null)
            {
                Visible = false;
                return;
            }

            Visible = true;
            Initialize((IViewModelDouble)viewModel);
        }

        #region サイズ関連

        /// <summary>
        /// キー文字列領域の横幅設定
        /// </summary>
        public int LabelWidth
        {
            get{ return _lbKey.Width;}
            set{ _lbKey.Width = value;}
        }

        /// <summary>
        /// 値領域の横幅設定
        /// </summary>
        public int ValueLabelWidth
        {
            get { return _lblValue.Width; }
            set { _lblValue.Width = value; }
        }

        #endregion

        #region 警告関連

        /// <summary>
        /// 警告文
        /// </summary>
        public string WarningText
        {
            get { return this._warningText; }
            set 
            {
                this._warningText = value;
                // Setting an empty string clears the error-provider icon; any other text shows the
                // icon with that tooltip.
                this._warningProvider.SetError(_lblValue, _warningText);
            }
        }

        #endregion

        #region キーテキストの上書き

        /// <summary>
        /// キーテキストの上書きを設定・解除
        /// </summary>
        /// <param name="overrideName">上書きするデータ</param>
        public void SetOverrideDisplayName(string overrideName)
        {
            // Passing null or empty clears the override for later Initialize calls. Until then the
            // key label reads just ":".
            _overrideDisplayName = overrideName;
            _lbKey.Text = _overrideDisplayName + ":";
        }

        #endregion
    }
}
