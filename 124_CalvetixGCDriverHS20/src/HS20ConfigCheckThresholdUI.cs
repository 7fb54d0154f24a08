/*
 * Shows a labelled two-choice option set whose selection is bound to a string view model's Value,
 * next to two integer inputs and a reference-pressure control. The reference-pressure ID is always
 * the absolute input's ID plus "ReferencePressure". Initialize runs from the view-model
 * constructor or from UpdateViewModel. It binds the option set, ties ReadOnly and Enabled to the
 * view model, takes the view model's ID, and registers the control for range updates when the view
 * model supports them. UpdateRange then replaces the designer's two option items with key/value
 * pairs.
 */
namespace Calvetix.GCDriver.HS20
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    using Calvetix.GCGenericUI;

    /// <summary>
    /// HS20_InstrumentSettings@CheckThreshold GroupUI
    /// </summary>
    public class HS20ConfigCheckThresholdUI : System.Windows.Forms.UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
    {
        #region field

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>convert option</summary>
        private UltraOptionSet _ultraOptionSetType;

        /// <summary>
        /// ラベル
        /// </summary>
        private UltraLabel _label;

        /// <summary>
        /// Percent用TextBox
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.IntUI _intUIPercentValue;

        /// <summary>
        /// mmHg用TextBox
        /// </summary>
        private Calvetix.GCDriver.GCUIControl.IntUI _intUIAbsoluteValue;

        /// <summary>
        /// 基準圧力用
        /// </summary>
        private ReferencePressureUI _referencePressureUI;

        /// <summary>ID</summary>
        private string _id;

        /// <summary>ViewModel</summary>
        private IViewModelString _viewModel;

        /// <summary>ReadOnlyFlag</summary>
        private bool _isReadOnly = false;
        #endregion

        #region method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose, not when called from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valuelistitem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valuelistitem2 = new Infragistics.Win.ValueListItem();
            this._ultraOptionSetType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._label = new Infragistics.Win.Misc.UltraLabel();
            this._intUIAbsoluteValue = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intUIPercentValue = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._referencePressureUI = new ReferencePressureUI();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetType)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraOptionSetType
            // 
            this._ultraOptionSetType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            valuelistitem1.DataValue = "ValueListItem0";
            valuelistitem1.DisplayText = " ";
            valuelistitem2.DataValue = "ValueListItem1";
            valuelistitem2.DisplayText = HS20AuditTrailFormat.Moved;
            this._ultraOptionSetType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valuelistitem1,
            valuelistitem2});
            this._ultraOptionSetType.ItemSpacingVertical = 10;
            this._ultraOptionSetType.Location = new System.Drawing.Point(206, 0);
            this._ultraOptionSetType.Name = "_ultraOptionSetType";
            this._ultraOptionSetType.Size = new System.Drawing.Size(16, 57);
            this._ultraOptionSetType.TabIndex = 1;
            // 
            // _label
            // 
            this._label.Location = new System.Drawing.Point(0, 5);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(200, 18);
            this._label.TabIndex = 4;
            this._label.Text = "_label";
            // 
            // _intUIAbsoluteValue
            // 
            this._intUIAbsoluteValue.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intUIAbsoluteValue.DisplayString = "lbKey";
            this._intUIAbsoluteValue.ID = HS20AuditTrailFormat.Moved;
            this._intUIAbsoluteValue.LabelVisible = false;
            this._intUIAbsoluteValue.LabelWidth = 140;
            this._intUIAbsoluteValue.Location = new System.Drawing.Point(228, 1);
            this._intUIAbsoluteValue.Name = "_intUIAbsoluteValue";
            this._intUIAbsoluteValue.ReadOnly = false;
            this._intUIAbsoluteValue.Size = new System.Drawing.Size(126, 22);
            this._intUIAbsoluteValue.TabIndex = 3;
            this._intUIAbsoluteValue.TextBoxWidth = 80;
            // 
            // _intUIPercentValue
            // 
            this._intUIPercentValue.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intUIPercentValue.DisplayString = "lbKey";
            this._intUIPercentValue.ID = HS20AuditTrailFormat.Moved;
            this._intUIPercentValue.LabelVisible = false;
            this._intUIPercentValue.LabelWidth = 140;
            this._intUIPercentValue.Location = new System.Drawing.Point(228, 27);
            this._intUIPercentValue.Name = "_intUIPercentValue";
            this._intUIPercentValue.ReadOnly = false;
            this._intUIPercentValue.Size = new System.Drawing.Size(195, 22);
            this._intUIPercentValue.TabIndex = 2;
            this._intUIPercentValue.TextBoxWidth = 80;
            // 
            // _referencePressureUI
            // 
            this._referencePressureUI.ID = HS20AuditTrailFormat.Moved;
            this._referencePressureUI.Location = new System.Drawing.Point(360, 0);
            this._referencePressureUI.Name = "_referencePressureUI";
            this._referencePressureUI.ReadOnly = true;
            this._referencePressureUI.Size = new System.Drawing.Size(62, 23);
            this._referencePressureUI.TabIndex = 5;
            // 
            // HS20ConfigCheckThresholdUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._referencePressureUI);
            this.Controls.Add(this._intUIAbsoluteValue);
            this.Controls.Add(this._intUIPercentValue);
            this.Controls.Add(this._ultraOptionSetType);
            this.Controls.Add(this._label);
            this.Name = "HS20ConfigCheckThresholdUI";
            this.Size = new System.Drawing.Size(423, 52);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public HS20ConfigCheckThresholdUI()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This runs after InitializeComponent so the option set exists; it clears the flag and
            // enables the option set.
            this.ReadOnly = false;

            // 基準圧力
            if (!string.IsNullOrEmpty(this.AbsoluteValueID))
            {
                // The designer gives the absolute input an ID, so the reference-pressure ID is
                // derived here even before any view model is bound.
                _referencePressureUI.ID = this.AbsoluteValueID + "ReferencePressure";

            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public HS20ConfigCheckThresholdUI(IViewModelString viewModel)
            : this()
        {
            // IID.ViewModelＵＩインスタンスの情報を初期化します
            this.Initialize(viewModel);
        }

        /// <summary>
        /// IID.ViewModelＵＩインスタンスの情報を初期化します
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        private void Initialize(IViewModelString viewModel)
        {
            // ViewModel reference
            this._viewModel = viewModel;

            // Bind "Name"
            this._label.Text = viewModel.DisplayName + ":";

            // Bind PossibleString
            System.Windows.Forms.Binding optionBinder = new System.Windows.Forms.Binding("Value", this._viewModel, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // UpdateViewModel can run Initialize again, and WinForms rejects a second binding to
            // the same control property, so old bindings are cleared first.
            this._ultraOptionSetType.DataBindings.Clear();
            // OnPropertyChanged pushes each new selection to the view model at once, without
            // waiting for validation.
            this._ultraOptionSetType.DataBindings.Add(optionBinder);

            // Get DataRange From ViewModel
            IViewModelPossibleString viewModelString = viewModel as IViewModelPossibleString;
            // Other view models are not registered for range updates, so the option set keeps the
            // items it already has.
            if (viewModelString != null)
            {
                // 範囲更新のインターフェースを投げてViewを変更可能にします
                viewModelString.SetRangeUpdatableUI(this);
            }

            // UI Control DataBinding.
            this.DataBindings.Clear();
            // This goes through the ReadOnly setter below, so a read-only view model disables only
            // the option set.
            this.DataBindings.Add("ReadOnly", this._viewModel, "Readonly");
            // Disabling the whole control also disables both integer inputs and the
            // reference-pressure control.
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");

            // バインド完了(データ有効化)
            this._id = this._viewModel.ID;

            // 基準圧力
            _referencePressureUI.ID = this.AbsoluteValueID + "ReferencePressure";
        }

        #region Properties

        /// <summary>
        /// ViewModel.ID アクセスプロパティ
        /// </summary>
        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                // Initialize overwrites this with the view model's ID.
                this._id = value;
            }
        }

        /// <summary>
        /// UIに表示される文字列
        /// </summary>
        public string DisplayString
        {
            get
            {
                return _label.Text;
            }
            set
            {
                // Initialize overwrites this with DisplayName plus a colon, so "X" becomes "X:".
                _label.Text = value;
            }
        }

        /// <summary>
        /// Read Only プロパティ
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                // The integer inputs are not touched here; they follow only the Enabled binding.
                _isReadOnly = value;
                //（コントロールはEnableで制御）
                _ultraOptionSetType.Enabled = !value;
            }
        }

        /// <summary>
        /// ViewModelの切替えを行います
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // A null or non-string view model fails this test; the control is hidden and its
            // existing bindings stay as they were.
            if (!(viewModel is IViewModelString))
            {
                this.Visible = false;
                return;
            }

            // ViewModelを更新します
            this.Initialize((IViewModelString)viewModel);
        }

        /// <summary>Percent入力ID</summary>
        public string PercentValueID
        {
            get
            {
                // Unlike AbsoluteValueID, setting this derives no other ID.
                return _intUIPercentValue.ID;
            }
            set
            {
                _intUIPercentValue.ID = value;
            }
        }

        /// <summary>mmHg入力ID</summary>
        public string AbsoluteValueID
        {
            get
            {
                return _intUIAbsoluteValue.ID;
            }
            set
            {
                // Keeps the reference-pressure ID in step, so "Abs" gives "AbsReferencePressure".
                _intUIAbsoluteValue.ID = value;
                // 基準圧力
                this._referencePressureUI.ID = this.AbsoluteValueID + "ReferencePressure";
            }
        }

        #endregion

        #region IPossibleStringUIRangeUpdate メンバ

        /// <summary>
        /// GUIの範囲を再書き込みする要求が入ります
        /// </summary>
        /// <param name="rangeTable">書き込む範囲</param>
        public void UpdateRange(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> rangeTable)
        {
            // The data source is detached first so the member names are set while no list is
            // attached.
            this._ultraOptionSetType.DataSource = null;
            this._ultraOptionSetType.DisplayMember = "Value";
            // For a pair ("0", "Off"), "Off" is shown and "0" is written to the view model's Value
            // through the binding.
            this._ultraOptionSetType.ValueMember = "Key";
            // List does not raise change notifications, so later edits to the same list show only
            // after UpdateRange is called again.
            this._ultraOptionSetType.DataSource = rangeTable;
        }

        #endregion

        #endregion
    }
}
