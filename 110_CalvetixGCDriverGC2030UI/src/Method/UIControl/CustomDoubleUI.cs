/*
 * A WinForms control that shows a captioned text editor bound to a double-valued view model, with
 * a unit label and separate error and warning icons. Initialize binds the editor's Text to the
 * model's Value, updating on each property change, and binds this control's ReadOnly and Enabled
 * to the model. Each binding completion updates the model's error state and the error icon, then
 * raises UIValueChanged. UpdateViewModel either rebinds to a new model or hides the control, and
 * the caption comes from either the override string or the model's display name.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
public partial class CustomDoubleUI : UserControl, IIDDataUI, IIDDataUIDesigner, IIDDataUIValueChanged {
    public event OnUIValueChangedEventHandler UIValueChanged;

    #region Vars

    private string _id;
    private string _warningText = string.Empty;
    private IViewModelDouble _viewModel;

    private bool _useOverrideDisplayString;
    private string _overrideDisplayString = string.Empty;

    #endregion

    #region Construct

    public CustomDoubleUI() {
        InitializeComponent();
        // Runs after InitializeComponent because ReadOnly forwards to _txValue, which must already
        // exist.
        this.ReadOnly = false;
    }

    public CustomDoubleUI(IViewModelDouble viewModel)
        : this() {

        Initialize(viewModel);
    }

    private void UpdateLabelText() {
        // Appends a colon to either source: an override of "Flow" shows "Flow:".
        this._lbKey.Text = this._useOverrideDisplayString ?
           this._overrideDisplayString + ":" :
           (this._viewModel as IViewModel).DisplayName + ":";
    }

    private void Initialize(IViewModelDouble viewModel) {
        this._viewModel = viewModel;

        this.UpdateLabelText();

        Binding valueBinding = new Binding("Text", this._viewModel,
            "Value", true, DataSourceUpdateMode.OnPropertyChanged);

        valueBinding.BindingComplete +=
            new BindingCompleteEventHandler(valueBinding_BindingComplete);

        // Clearing first lets UpdateViewModel call Initialize repeatedly, because WinForms rejects
        // a second binding to the same property.
        this._txValue.DataBindings.Clear();
        this._txValue.DataBindings.Add(valueBinding);
        this._txValue.DataFilter = new DoubleDataFilter(viewModel);
        this.DataBindings.Clear();
        this.DataBindings.Add("ReadOnly", this._viewModel, "Readonly");
        this.DataBindings.Add("Enabled", this._viewModel, "Enabled");

        IViewModelUnit viewModelValueUnit = viewModel as IViewModelUnit;
        // Models without a unit leave the unit label blank.
        this._lbUnit.Text = (viewModelValueUnit == null) ? string.Empty : viewModelValueUnit.Unit;
        this._id = viewModel.ID;
    }

    void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e) {
        // This only moves InErrorState away from false, and only while the model is enabled, so
        // nothing here ever clears an existing error.
        if (this._viewModel.InErrorState == false && (this._viewModel as IViewModel).Enabled) {
            this._viewModel.InErrorState = (e.BindingCompleteState != BindingCompleteState.Success);
        }

        // A conversion exception shows the model's range info instead of the binding's own error
        // text.
        string errorString = (e.BindingCompleteState == BindingCompleteState.Exception)
            ? this._viewModel.GetRangeDisplayInfo()
            : e.ErrorText;

        this._errorProvider.SetError(e.Binding.Control, errorString);

        // Raised after every completion, successful ones included, so listeners also see errors
        // being cleared.
        if (this.UIValueChanged != null) {
            OnUIValueChangedEventArgs args = new OnUIValueChangedEventArgs();
            args.ErrorText = errorString;
            args.ID = this._id;
            args.TabOrder = this.TabIndex;
            this.UIValueChanged(this, args);
        }
    }

    #endregion

    public string ID {
        get { return this._id; }
        set { this._id = value; }
    }

    public string DisplayString {
        get { return this._lbKey.Text; }
        // Writes the caption directly; the next UpdateLabelText call replaces it.
        set { this._lbKey.Text = value; }
    }

    public bool ReadOnly {
        get { return this._txValue.ReadOnly; }
        set { this._txValue.ReadOnly = value; }
    }

    public void UpdateViewModel(IViewModel viewModel) {
        IViewModelDouble viewModelDouble = viewModel as IViewModelDouble;
        // A model that is not double-valued hides the control and leaves the previous bindings in
        // place.
        if (viewModelDouble == null) {
            this.Visible = false;
            return;
        }

        this.Visible = true;
        this.Initialize(viewModelDouble);
    }

    public int LabelWidth {
        get { return this._lbKey.Width; }
        set { this._lbKey.Width = value; }
    }

    public int TextBoxWidth {
        get { return this._txValue.Width; }
        set { this._txValue.Width = value; }
    }

    public string WarningText {
        get { return this._warningText; }
        set {
            this._warningText = value;
            // An empty warning always clears the icon. A non-empty warning is shown only while the
            // editor has no error, so errors take precedence, although the text is stored either
            // way.
            if (string.IsNullOrEmpty(this._warningText)) {
                this._warningProvider.SetError(this._txValue, this._warningText);
            } else if (string.IsNullOrEmpty(this._errorProvider.GetError(this._txValue))) {
                this._warningProvider.SetError(this._txValue, this._warningText);
            }
        }
    }

    public delegate void AfterEnterEditMode(string targetID);
    public event AfterEnterEditMode AfterEnterEditModeEventHandler;
    private void _txValue_AfterEnterEditMode(object sender, EventArgs e) {
        // Listeners receive this control's ID rather than the editor that raised the event.
        if (this.AfterEnterEditModeEventHandler != null) {
            this.AfterEnterEditModeEventHandler(this.ID);
        }
    }

    public delegate void AfterExitEditMode(string targetID);
    public event AfterExitEditMode AfterExitEditModeEventHandler;
    private void _txValue_AfterExitEditMode(object sender, EventArgs e) {
        if (this.AfterExitEditModeEventHandler != null) {
            this.AfterExitEditModeEventHandler(this.ID);
        }
    }

    #region IIDDataUIDesigner メンバ

    /// <summary>
    /// 文言をオーバーライドするかどうかを取得・設定します。
    /// </summary>
    public bool UseOverrideDisplayString {
        get {
            return this._useOverrideDisplayString;
        }
        set {
            // Skips the caption refresh when the value is unchanged.
            if (this._useOverrideDisplayString == value) {
                return;
            }
            this._useOverrideDisplayString = value;
            this.UpdateLabelText();
        }
    }

    /// <summary>
    /// オーバーライドする文言を取得・設定します。
    /// </summary>
    public string OverrideDisplayString {
        get { return this._overrideDisplayString; }
        // Does not refresh the caption; the new text appears only on the next UpdateLabelText,
        // through UseOverrideDisplayString or Initialize.
        set { this._overrideDisplayString = value; }
    }

    #endregion
    
}
}
