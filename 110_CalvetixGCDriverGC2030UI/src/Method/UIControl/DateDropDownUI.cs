/*
 * A WinForms user control that shows a label beside an Infragistics calendar drop-down and ties
 * both to a string view model. Initialize runs from the view-model constructor or from
 * UpdateViewModel. It binds the calendar's Value, and this control's ReadOnly and Enabled, to the
 * view model, and copies its ID. Each completed Value binding updates the view model's error
 * state, puts a message on the error provider and raises UIValueChanged with that message, the ID
 * and the tab index. UpdateViewModel hides the control when it is given anything other than an
 * IViewModelString.
 */
using System;

using Calvetix.GCGenericUI;

using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public class DateDropDownUI : UserControl, IIDDataUIDesigner, IIDDataUIValueChanged, IIDDataUI
    {
        #region Member Variables.
        private string _id;
        private IViewModelString _stringVM;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo _clndrValue;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        #endregion

        #region Constructor.
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DateDropDownUI()
        {
            InitializeComponent();
            // ReadOnly forwards to _clndrValue, so it works only after InitializeComponent has
            // created the calendar.
            this.ReadOnly = false;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DateDropDownUI(IViewModelString viewModel)
            : this()
        {
            // ViewModelとバインド。
            this.Initialize(viewModel);
        }

        #endregion

        #region Initialize.
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelString viewModel)
        {
            _stringVM = viewModel;
            _lbKey.Text = this._stringVM.DisplayName + ":";

            // ViewModelプロパティとバインド。
            Binding brd = new Binding("Value", _stringVM, "Value", true, DataSourceUpdateMode.OnPropertyChanged);

            // バインドエラーチェックイベントハンドラ設定
            brd.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);

            // Clearing first lets Initialize run again from UpdateViewModel without two bindings
            // on the same Value property.
            _clndrValue.DataBindings.Clear();
            _clndrValue.DataBindings.Add(brd);

            // Read only/Enable bind
            this.DataBindings.Clear();
            // This binds this control's own ReadOnly property, whose setter passes the value on to
            // the calendar.
            this.DataBindings.Add("ReadOnly", _stringVM, "ReadOnly");
            this.DataBindings.Add("Enabled", _stringVM, "Enabled");

            // The ID comes from the view model on each Initialize, replacing any value set earlier
            // through the ID setter.
            _id = _stringVM.ID;

        }
        /// <summary>
        /// Value値バインディング後処理
        /// エラー処理。
        /// </summary>
        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // エラーステータスが解決されていない時のみ判定する。
            if (!_stringVM.InErrorState && _stringVM.Enabled)
            {
                // This only sets the flag while it is false and the view model is enabled, so it
                // is never cleared here. Example: an exception sets it to true, and a later
                // Success leaves it true.
                _stringVM.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
            }

            // コンバートエラー時は、ViewModel情報による範囲情報を、それ以外の場合は、バインディングした結果の情報を取得。
            string errMessage = (e.BindingCompleteState == BindingCompleteState.Exception) ?
                _stringVM.GetRangeDisplayInfo() : e.ErrorText;

            // エラープロバイダ設定
            _errorProvider.SetError(e.Binding.Control, errMessage);

            // The event fires on every binding completion, successful or not, with the same
            // message given to the error provider.
            if (this.UIValueChanged != null)
            {
                OnUIValueChangedEventArgs eea = new OnUIValueChangedEventArgs();
                eea.ErrorText = errMessage;
                eea.ID = _id;
                eea.TabOrder = TabIndex;
                UIValueChanged(this, eea);
            }
        }

        #endregion

        #region IIDDataUIDesignerメンバ
        /// <summary>
        /// IIDDataUIDesignerのDateGroupID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// IIDDataUIDesignerのDisplayString
        /// </summary>
        public string DisplayString
        {
            get { return _lbKey.Text; }
            set { _lbKey.Text = value; }
        }
        /// <summary>
        /// ReadOnly
        /// </summary>
        public bool ReadOnly
        {
            get { return _clndrValue.ReadOnly; }
            set { _clndrValue.ReadOnly = value; }
        }

        #endregion

        #region IIDDataUIメンバ
        /// <summary>
        /// IIDDataUIのDataBindingUpdate
        /// </summary>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // The as-cast yields null for a null argument or any other view-model type, and the
            // control is then hidden without rebinding.
            IViewModelString stringVM = viewModel as IViewModelString;
            if (stringVM == null)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;

            // ViewModelとバインド。
            Initialize(stringVM);
        }
        #endregion

        #region IIDDataUIValueChanged メンバ

        /// <summary>
        /// 値が変更されるとき・Spec/Enable/Visibleが変わる際に発生するイベント
        /// </summary>
        public event OnUIValueChangedEventHandler UIValueChanged;

        #endregion

        #region IIDDataUIDesigner メンバ

        /// <summary>
        /// UIのラベル表示の幅を取得・設定する。
        /// </summary>
        public int LabelWidth
        {
            // The label is docked left ahead of the calendar, so changing its width moves the
            // calendar's left edge.
            get { return _lbKey.Width; }
            set { _lbKey.Width = value; }
        }

        #endregion

        #region Component Designer generated code.
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In this layout the label is 140 px wide at x 0 and the calendar is 100 px wide at x 140,
        /// which leaves 35 px of the 275 px control empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._clndrValue = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._clndrValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance1;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 3;
            this._lbKey.Text = "lbKey";
            // 
            // _clndrValue
            // 
            this._clndrValue.DateButtons.Add(dateButton1);
            this._clndrValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._clndrValue.Location = new System.Drawing.Point(140, 0);
            this._clndrValue.Name = "_clndrValue";
            this._clndrValue.NonAutoSizeHeight = 22;
            this._clndrValue.Size = new System.Drawing.Size(100, 22);
            this._clndrValue.TabIndex = 4;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // DateDropDownUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._clndrValue);
            this.Controls.Add(this._lbKey);
            this.Name = "DateDropDownUI";
            this.Size = new System.Drawing.Size(275, 22);
            ((System.ComponentModel.ISupportInitialize)(this._clndrValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
