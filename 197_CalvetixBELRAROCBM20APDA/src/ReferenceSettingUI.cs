/*
 * Edits a procedure's reference wavelength, reference bandwidth and whether the reference channel
 * is output. UpdateUI copies the three values from a MethodUIProcedure into the editors and keeps
 * that procedure; GetData writes them back only when ValidateData passes. ValidateData hands both
 * numbers to the stored procedure's ValidateReferenceSetting and shows each returned message on
 * its editor and through the base error event, so UpdateUI must run before any validation,
 * including the one made on leaving an editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonUI.Resources;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public partial class ReferenceSettingUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// Set by UpdateUI and used by ValidateData; null until UpdateUI runs.
        /// </summary>
        MethodUIProcedure _procedureRef;

        public ReferenceSettingUI()
        {
            InitializeComponent();
        }

        internal void UpdateUI(MethodUIProcedure procedure)
        {
            _procedureRef = procedure;

            // Values are loaded without being validated.
            this._ultraNumericReferenceWavelength.Value = procedure.ReferenceWavelength;
            this._ultraNumericReferenceBandWidth.Value = procedure.ReferencebandWidth;

            this._ultraCheckOutputReferenceChannel.Checked = procedure.OutputReferenceChannel;
        }

        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);

            // The check box is not made read-only here; its edits are undone in the
            // ValidateCheckState handler instead.
            this._ultraNumericReferenceWavelength.ReadOnly = isReadOnly;
            this._ultraNumericReferenceBandWidth.ReadOnly = isReadOnly;
        }

        internal void GetData(ref MethodUIProcedure procedure)
        {
            // On failure the procedure is left unchanged and the errors stay shown; the caller
            // gets no result, so it must call ValidateData itself to learn the outcome.
            if (!ValidateData())
            {
                return;
            }

            procedure.ReferenceWavelength = (int)this._ultraNumericReferenceWavelength.Value;
            procedure.ReferencebandWidth = (int)this._ultraNumericReferenceBandWidth.Value;
            procedure.OutputReferenceChannel = this._ultraCheckOutputReferenceChannel.Checked;
        }

        internal bool ValidateData()
        {
            var wavelength = MethodUIProcedure.GetIntValue( _ultraNumericReferenceWavelength.Value);
            var bandWidth = MethodUIProcedure.GetIntValue(_ultraNumericReferenceBandWidth.Value, -1);
            string errorMessageWavelength = "";
            string errorMessageBandwidth = "";

            bool result = true;
            // The procedure's check decides the result, and both messages are applied even when
            // empty, so an empty message clears an earlier error on that editor.
            result = _procedureRef.ValidateReferenceSetting(wavelength, bandWidth,
                out errorMessageWavelength, out errorMessageBandwidth);

            this.SetErrorProvider(_ultraNumericReferenceWavelength, errorMessageWavelength);
            this.SetErrorProvider(_ultraNumericReferenceBandWidth, errorMessageBandwidth);
            return result;
        }

        private void SetErrorProvider(CalvetixNumericEditor numericEditor, string errorMessage)
        {
            this._errorProvider.SetError(numericEditor, errorMessage);

            var args = new AddErrorInformationEventArgs(this);
            // Combines the editor's and this control's TabIndex: an editor at 2 in a control at 10
            // gives 12.
            args.SenderID = numericEditor.TabIndex + this.TabIndex;
            args.Message = errorMessage;

            this.FireAddErrorEvent(numericEditor, args);
        }

        private void ultraNumeric_Leave(object sender, EventArgs e)
        {
            // Validating on leave shows errors as soon as the user moves on, before GetData is
            // called.
            ValidateData();
        }
        private void ultraNumericValueChanged(object sender, EventArgs e)
        {
            // Forwards edits from both editors to the base change handling.
            this.control_ValueChanged(sender, e);
        }

        private void ultraCheckOutputReferenceChannel_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // In read-only mode the new state is replaced with the current one, so clicks leave
            // the check box unchanged.
            if (_isReadOnly)
            {
                e.NewCheckState =this._ultraCheckOutputReferenceChannel.CheckState;
            }
        }
    }
}
