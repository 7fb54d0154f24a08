/*
 * Binds one heater row to a GCZHeaterPropertyControlData: a use check box labelled with the port
 * name, a type drop-down from the data's choice list, and name and position text boxes. Each
 * editor's Enabled and ReadOnly state follows the data. After every write to name or position, the
 * error icon beside that box is refreshed from the data's message. SetControlData must run before
 * anything is bound, and HasError passes the data's error state on to the owner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl
{
    /// <summary>
    /// ヒータ個別設定コントロール
    /// </summary>
    public partial class GCZHeaterPropertyControl : System.Windows.Forms.UserControl
    {
        GCZHeaterPropertyControlData _controlData;

        public GCZHeaterPropertyControl()
        {
            InitializeComponent();
        }

        private void GCZHeaterPropertyControl_Load(object sender, EventArgs e)
        {

        }

        /// <param name="controlData"></param>
        internal void SetControlData(GCZHeaterPropertyControlData controlData)
        {
            _controlData = controlData;

            this.InitializeControls();
        }

        private void InitializeControls()
        {
            // With no data, no bindings are made and HasError returns false.
            if (_controlData == null)
                return;

            this._ultraComboEditorType.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraComboEditorType.DataBindings.Add("Value",
                this._controlData, "HeaterType");
            this._ultraComboEditorType.DataBindings.Add("Enabled", _controlData, "Enabled");

            this._ultraComboEditorType.DisplayMember = "DisplayName";
            this._ultraComboEditorType.ValueMember = "Value";
            this._ultraComboEditorType.DataSource = this._controlData.GetChoiceList();

            this._ultraComboEditorType.DataBindings.Add("ReadOnly", this._controlData, "ReadOnly");

            this._ultraCheckEditorUse.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this._ultraCheckEditorUse.DataBindings.Add("Checked",
                this._controlData, "Use");
            // The port name is copied once rather than bound, so a later PortName change is not
            // shown.
            this._ultraCheckEditorUse.Text = this._controlData.PortName;
            // When the data is read-only, the check box is disabled rather than made read-only;
            // the designer keeps its disabled text in the normal text colour so the name stays
            // readable.
            this._ultraCheckEditorUse.DataBindings.Add("Enabled", this._controlData, "NotReadOnly");


            // Still needed: the explicit binding below sets its own mode, but the Enabled and
            // ReadOnly bindings added after it use this default.
            this._ultraTextEditorName.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            // Built explicitly so that a BindingComplete handler can be attached; formatting is
            // enabled and each keystroke is written to Name at once.
            Binding bindingName = new Binding("Text",
                this._controlData, "Name", 
                true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // BindingComplete fires after each transfer, so the icon follows the data's verdict on
            // the value just written.
            bindingName.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(name_BindingComplete);
            this._ultraTextEditorName.DataBindings.Add(bindingName);
            this._ultraTextEditorName.DataBindings.Add("Enabled",
                this._controlData, "Enabled");

            this._ultraTextEditorName.DataBindings.Add(
                "ReadOnly", 
                this._controlData, "ReadOnly");

            this._ultraTextEditorPos.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            Binding bindingPosition = new Binding("Text",
                this._controlData, "Position", 
                true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            bindingPosition.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(position_BindingComplete);
            this._ultraTextEditorPos.DataBindings.Add(bindingPosition);
            this._ultraTextEditorPos.DataBindings.Add("Enabled",
                this._controlData, "Enabled");

            this._ultraTextEditorPos.DataBindings.Add(
                "ReadOnly", 
                this._controlData, "ReadOnly");
        }

        void name_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            string strErrMes = _controlData.GetErrorMessage("Name");
            // An empty message clears the icon.
            this.errorProvider1.SetError(this._ultraTextEditorName, strErrMes);
        }

        void position_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            string strErrMes = _controlData.GetErrorMessage("Position");
            this.errorProvider1.SetError(this._ultraTextEditorPos, strErrMes);
        }


        public bool HasError
        {
            get
            {
                // Before SetControlData there is nothing to validate, so the row counts as free of
                // errors.
                if (_controlData == null)
                    return false;

                return this._controlData.HasError;
            }
        }

    }
}
