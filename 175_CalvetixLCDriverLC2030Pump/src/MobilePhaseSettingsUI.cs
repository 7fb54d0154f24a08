/*
 * Shows eight mobile phase panels (A, A2, B, B2, C, C2, D, D2) and a compressibility check box,
 * all bound through one BindingSource to a MethodUIData object. Setting BindingData passes that
 * object to the binding source and to every child panel, which makes the designer's bindings for
 * each panel's CompressibilityType and for the check box read and write it. SetConfiguration reads
 * valve-port flags from the bound data, so BindingData must be set before it is called.
 * SetReadonlyMode passes its flag to every panel and also keeps it for the check box, whose
 * validation handler then refuses any change. Toggling the check box shows or hides the
 * compressibility fields on all panels, and the label above them.
 */
namespace Calvetix.LCDriver.LC2030.Pump
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// MobilePhaseSettingsUI
    /// </summary>
    public partial class MobilePhaseSettingsUI : UserControl
    {
        private MethodUIData _data = null;
        private bool _isReadonly = false;

        /// <summary>
        /// Gets or sets the binding data.
        /// </summary>
        /// <value>The data.</value>
        public MethodUIData BindingData
        {
            get
            {
                return this._data;
            }
            set
            {
                // A null value is ignored, so the previous data stays bound; in the designer no
                // data is attached at all.
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;
                // The designer set the data source to the MethodUIData type; replacing it with
                // this instance makes the check box and panel bindings work on real values.
                this._bindingSource.DataSource = this._data;
                this._mobilePhaseA.BindingData = this._data;
                this._mobilePhaseA2.BindingData = this._data;
                this._mobilePhaseB.BindingData = this._data;
                this._mobilePhaseB2.BindingData = this._data;
                this._mobilePhaseC.BindingData = this._data;
                this._mobilePhaseC2.BindingData = this._data;
                this._mobilePhaseD.BindingData = this._data;
                this._mobilePhaseD2.BindingData = this._data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MobilePhaseSettingsUI"/> class.
        /// </summary>
        public MobilePhaseSettingsUI()
        {
            // The designer leaves every panel's MobilePhase at None, so each slot is assigned here
            // afterwards, from A1 through D2.
            this.InitializeComponent();

            // Set Pump Mobilephase settings UI
            this._mobilePhaseA.MobilePhase = MethodUIData.EnumMobilePhase.A1;
            this._mobilePhaseA2.MobilePhase = MethodUIData.EnumMobilePhase.A2;
            this._mobilePhaseB.MobilePhase = MethodUIData.EnumMobilePhase.B1;
            this._mobilePhaseB2.MobilePhase = MethodUIData.EnumMobilePhase.B2;
            this._mobilePhaseC.MobilePhase = MethodUIData.EnumMobilePhase.C1;
            this._mobilePhaseC2.MobilePhase = MethodUIData.EnumMobilePhase.C2;
            this._mobilePhaseD.MobilePhase = MethodUIData.EnumMobilePhase.D1;
            this._mobilePhaseD2.MobilePhase = MethodUIData.EnumMobilePhase.D2;
        }

        /// <summary>
        /// Reads _data with no null check, so BindingData must already be set.
        /// </summary>
        internal void SetConfiguration()
        {
            // The second panel of a letter is visible only when that letter's valve port exists.
            this._mobilePhaseA2.Visible = this._data.HasValvePortA;
            this._mobilePhaseB2.Visible = this._data.HasValvePortB;
            this._mobilePhaseC2.Visible = this._data.HasValvePortC;
            this._mobilePhaseD2.Visible = this._data.HasValvePortD;

            // The first panel's solenoid flag follows the port flag, while every second panel is
            // always given true.
            this._mobilePhaseA.HasSolenoidValve = this._data.HasValvePortA;
            this._mobilePhaseB.HasSolenoidValve = this._data.HasValvePortB;
            this._mobilePhaseC.HasSolenoidValve = this._data.HasValvePortC;
            this._mobilePhaseD.HasSolenoidValve = this._data.HasValvePortD;

            this._mobilePhaseA2.HasSolenoidValve = true;
            this._mobilePhaseB2.HasSolenoidValve = true;
            this._mobilePhaseC2.HasSolenoidValve = true;
            this._mobilePhaseD2.HasSolenoidValve = true;
        }

        internal void SetReadonlyMode(bool isReadonly)
        {
            // Kept so the check box validation handler can block toggling.
            this._isReadonly = isReadonly;
            this._mobilePhaseA.SetReadonlyMode(isReadonly);
            this._mobilePhaseA2.SetReadonlyMode(isReadonly);
            this._mobilePhaseB.SetReadonlyMode(isReadonly);
            this._mobilePhaseB2.SetReadonlyMode(isReadonly);
            this._mobilePhaseC.SetReadonlyMode(isReadonly);
            this._mobilePhaseC2.SetReadonlyMode(isReadonly);
            this._mobilePhaseD.SetReadonlyMode(isReadonly);
            this._mobilePhaseD2.SetReadonlyMode(isReadonly);
        }

        private void _ultraCheckCompressibilitySetting_CheckedChanged(object sender, EventArgs e)
        {
            // Until BindingData is set, toggling the check box leaves panel and label visibility
            // unchanged.
            if (this._data == null)
            {
                return;
            }

            bool isenable = this._ultraCheckCompressibilitySetting.Checked;
            this._ultraLabelComp.Visible = isenable;
            this._mobilePhaseA.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseA2.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseB.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseB2.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseC.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseC2.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseD.VisibleCompresibilitySetting = isenable;
            this._mobilePhaseD2.VisibleCompresibilitySetting = isenable;
        }

        private void _ultraCheckCompressibilitySetting_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor check = sender as UltraCheckEditor;
            // In read-only mode the new state is reset to the current one, so Checked and the
            // bound UseCompressibilitySetting stay as they were.
            if (check != null && this._isReadonly)
            {
                e.NewCheckState = check.CheckState;
            }
        }
    }
}
