/*
 * A WinForms user control that shows one integer view-model value through two drop-down lists, one
 * for frequency and one for cycle, with an option set choosing between the two modes. Initialize
 * binds the control's ReadOnly and Enabled and both lists' Value to the view model. When the model
 * is also an IViewModelGCZSamplingTime, it fills the lists and the option set from that model's
 * tables and binds IsEmabledFreq to IsFreqEnabled. UpdateViewModel swaps in a new model and hides
 * the control for any model that is not an IViewModelInt.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Calvetix.GCGenericUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// サンプリングレートを表示して設定できるユーザコントロールです。
    /// </summary>
    public partial class SamplingRateUI : System.Windows.Forms.UserControl, IIDDataUIDesigner, IIDDataUI
    {
        /// <summary>
        /// 識別子を表します。
        /// </summary>
        private string _id;

        /// <summary>
        /// ビューモデルです。
        /// </summary>
        private IViewModelInt _viewModel;

        /// <summary>
        /// 読み取り専用かどうかを示します。
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel _lblFreqUnit;
        /// <summary>
        /// Both lists bind to the same Value, and IsEmabledFreq keeps exactly one of them enabled.
        /// </summary>
        private UltraComboEditor _dropCycle;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private UltraOptionSet _optSpecType;
        private UltraComboEditor _dropFreq;
        private Infragistics.Win.Misc.UltraPanel _pnlInput;
        private Infragistics.Win.Misc.UltraPanel _pnlUnit;
        private Infragistics.Win.Misc.UltraLabel _lblCycleUnit;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public SamplingRateUI()
        {
            this.InitializeComponent();
            // Runs the ReadOnly setter, so the option set starts enabled and both lists start
            // editable before any binding exists.
            this.ReadOnly = false;
        }

        /// <summary>
        /// 指定されたビューモデルを使って、新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="viewModel">ビューモデル。</param>
        public SamplingRateUI(IViewModelInt viewModel) : this()
        {
            // The view model must be non-null, because Initialize reads DisplayName from it
            // without a check.
            this.Initialize(viewModel);
        }

        /// <summary>
        /// 指定されたビューモデルでUIを初期化します。
        /// </summary>
        /// <param name="viewModel">ビューモデル。</param>
        private void Initialize(IViewModelInt viewModel)
        {
            _viewModel = viewModel;
            // A display name of "Rate" gives the label "Rate:".
            _lbKey.Text = viewModel.DisplayName + ":";
            //バインドされているものをクリア
            this.DataBindings.Clear();
            //ビューモデルから読み取り専用プロパティを設定
            this.DataBindings.Add("ReadOnly", _viewModel, "ReadOnly");
            // These bindings follow a Clear because Initialize can run again through
            // UpdateViewModel, and WinForms rejects a second binding on the same property.
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

            //バインドされているものをクリア
            _dropFreq.DataBindings.Clear();
            //表示名を設定
            _dropFreq.DataBindings.Add("Value", _viewModel, "Value", true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            _dropCycle.DataBindings.Clear();
            // Editing either list writes the same view-model Value at once, because updates are
            // pushed on property change.
            _dropCycle.DataBindings.Add("Value", _viewModel, "Value", true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);


            //idプロパティを設定
            _id = viewModel.ID;

            // Only this model supplies the lookup tables. For any other IViewModelInt, both lists
            // and the option set get no data source and IsEmabledFreq is never bound.
            IViewModelGCZSamplingTime vm = viewModel as IViewModelGCZSamplingTime;
            if (vm == null)
                return;

            // Each pair's int Key is the stored value and its string Value is the text shown.
            List<KeyValuePair<int, string>> list = vm.CreateFrequencyRangeTable();
            _dropFreq.DataSource = list;
            _dropFreq.ValueMember = "Key";
            _dropFreq.DisplayMember = "Value";

            _dropCycle.DataSource = vm.RangeTable;
            _dropCycle.ValueMember = "Key";
            _dropCycle.DisplayMember = "Value";

            _optSpecType.DataSource = vm.GetUnitRangetable();
            _optSpecType.ValueMember = "Key";
            _optSpecType.DisplayMember = "Value";

            _optSpecType.DataBindings.Clear();
            // The option set writes its choice to UnitValue, not Value, so switching modes leaves
            // the numeric selection to the lists.
            _optSpecType.DataBindings.Add("Value", vm, "UnitValue", true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Init Enable     
            DataBindings.Add("IsEmabledFreq", vm, "IsFreqEnabled");
        }

        /// <summary>
        /// Setting true enables the frequency list and disables the cycle list, and false does the
        /// reverse. The getter reports only the frequency list's state.
        /// </summary>
        public bool IsEmabledFreq
        {
            get
            {
                return _dropFreq.Enabled;
            }

            set
            {
                _dropFreq.Enabled = value;
                _dropCycle.Enabled = !value;
            }
        }

        /// <summary>
        /// ビューモデルを指定してビューに設定します。
        /// </summary>
        /// <param name="viewModel">オブジェクト。</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelInt vm = viewModel as IViewModelInt;
            if (vm == null)
            {
                // The previous bindings stay attached while the control is hidden.
                Visible = false;
                return;
            }

            Visible = true;
            // Reinitializing clears and rebuilds every binding against the new model.
            this.Initialize(vm);
        }

        #region IDataUI メンバ

        /// <summary>
        /// IDを取得または設定します。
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
        /// 表示文字列を取得または設定します。
        /// </summary>
        public string DisplayString
        {
            get
            {
                // Always returns this fixed text, and the setter discards its value.
                return "(no use)";
            }
            set
            {
            }
        }

        /// <summary>
        /// 読み取り専用かどうかを取得または設定します。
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
                // Read-only mode disables the option set but only makes the lists read-only, so
                // their enabled state from IsEmabledFreq is left as it was.
                _optSpecType.Enabled = !value;
                _dropFreq.ReadOnly = value;
                _dropCycle.ReadOnly = value;
            }
        }
        #endregion

        /// <summary>
        /// ラベル名文字列の幅を取得または設定します。
        /// </summary>
        public int LabelWidth
        {
            get
            {
                return _lbKey.Width;
            }
            set
            {
                _lbKey.Width = value;
                // The width is the sum of the label, option set and both panels. For example, 100
                // + 80 + 120 + 40 gives 340.
                this.Width = _lbKey.Width + _optSpecType.Width + _pnlInput.Width + _pnlUnit.Width;
            }
        }

        /// <summary>
        /// コンボボックス幅を取得または設定します。
        /// </summary>
        public int ComboBoxWidth
        {
            get
            {
                return _dropFreq.Width;
            }
            set
            {
                _dropFreq.Width = value;
                // Both lists get the same width, but the total is summed from the panel widths,
                // not from the list widths.
                _dropCycle.Width = value;
                this.Width = _lbKey.Width + _optSpecType.Width + _pnlInput.Width + _pnlUnit.Width;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container when called from Dispose, then lets the base
            // class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplingRateUI));
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            this._pnlInput = new Infragistics.Win.Misc.UltraPanel();
            this._dropFreq = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._dropCycle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._pnlUnit = new Infragistics.Win.Misc.UltraPanel();
            this._lblCycleUnit = new Infragistics.Win.Misc.UltraLabel();
            this._lblFreqUnit = new Infragistics.Win.Misc.UltraLabel();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._optSpecType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._pnlInput.ClientArea.SuspendLayout();
            this._pnlInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dropFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dropCycle)).BeginInit();
            this._pnlUnit.ClientArea.SuspendLayout();
            this._pnlUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._optSpecType)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlInput.ClientArea
            // 
            this._pnlInput.ClientArea.Controls.Add(this._dropFreq);
            this._pnlInput.ClientArea.Controls.Add(this._dropCycle);
            resources.ApplyResources(this._pnlInput, "_pnlInput");
            this._pnlInput.Name = "_pnlInput";
            // 
            // _dropFreq
            // 
            this._dropFreq.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._dropFreq, "_dropFreq");
            this._dropFreq.Name = "_dropFreq";
            // 
            // _dropCycle
            // 
            this._dropCycle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._dropCycle, "_dropCycle");
            this._dropCycle.Name = "_dropCycle";
            // 
            // _pnlUnit.ClientArea
            // 
            this._pnlUnit.ClientArea.Controls.Add(this._lblCycleUnit);
            this._pnlUnit.ClientArea.Controls.Add(this._lblFreqUnit);
            resources.ApplyResources(this._pnlUnit, "_pnlUnit");
            this._pnlUnit.Name = "_pnlUnit";
            // 
            // _lblCycleUnit
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._lblCycleUnit.Appearance = appearance1;
            resources.ApplyResources(this._lblCycleUnit, "_lblCycleUnit");
            this._lblCycleUnit.Name = "_lblCycleUnit";
            // 
            // _lblFreqUnit
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._lblFreqUnit.Appearance = appearance2;
            resources.ApplyResources(this._lblFreqUnit, "_lblFreqUnit");
            this._lblFreqUnit.Name = "_lblFreqUnit";
            // 
            // _lbKey
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._lbKey.Appearance = appearance3;
            resources.ApplyResources(this._lbKey, "_lbKey");
            this._lbKey.Name = "_lbKey";
            // 
            // _optSpecType
            // 
            this._optSpecType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this._optSpecType, "_optSpecType");
            this._optSpecType.ItemOrigin = new System.Drawing.Point(0, 3);
            valueListItem2.DataValue = "Frequency";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Cycle";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this._optSpecType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this._optSpecType.ItemSpacingVertical = 9;
            this._optSpecType.Name = "_optSpecType";
            // 
            // SamplingRateUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlUnit);
            this.Controls.Add(this._pnlInput);
            this.Controls.Add(this._optSpecType);
            this.Controls.Add(this._lbKey);
            this.Name = "SamplingRateUI";
            resources.ApplyResources(this, "$this");
            this._pnlInput.ClientArea.ResumeLayout(false);
            this._pnlInput.ClientArea.PerformLayout();
            this._pnlInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dropFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dropCycle)).EndInit();
            this._pnlUnit.ClientArea.ResumeLayout(false);
            this._pnlUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._optSpecType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
