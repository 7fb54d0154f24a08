/*
 * A child panel for editing a MethodUIProcedure's reference wavelength, reference bandwidth and
 * output-reference-channel flag. UpdateUI must run first, because it stores the procedure.
 * ValidateData checks input against that procedure and its Model, and the check box handler uses
 * it to restore the flag while read-only. Edits report through control_ValueChanged, and leaving
 * an editor re-runs validation. GetData writes the values back only after ValidateData succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// リファレンス設定 (波長・バンド幅・リファレンスチャンネル出力) の子画面。
    /// </summary>
    public class ReferenceSettingUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// Set only by UpdateUI. While it is null, ValidateData accepts any input and the check box
        /// handler cannot revert a click.
        /// </summary>
        private MethodUIProcedure _procedureRef;
        private CalvetixNumericEditor _ultraNumericReferenceWavelength = new CalvetixNumericEditor();
        private CalvetixNumericEditor _ultraNumericReferenceBandWidth = new CalvetixNumericEditor();
        private UltraCheckEditor _ultraCheckOutputReferenceChannel = new UltraCheckEditor();

        public ReferenceSettingUI()
        {
            AddRow("Wavelength (nm)", _ultraNumericReferenceWavelength, 0);
            AddRow("Bandwidth (nm)", _ultraNumericReferenceBandWidth, 1);
            _ultraCheckOutputReferenceChannel.Text = "Output reference channel";
            _ultraCheckOutputReferenceChannel.Location = new Point(8, 60);
            _ultraCheckOutputReferenceChannel.Size = new Size(240, 22);
            _ultraCheckOutputReferenceChannel.TabIndex = 2;
            // 読み取り専用ではチェック状態を変えさせない
            _ultraCheckOutputReferenceChannel.CheckedValueChanged += (sender, e) =>
            {
                // SetReadOnlyMode locks only the two numeric editors. A click on the check box in
                // read-only mode is undone here by restoring the procedure's value. That
                // assignment raises this handler again, and on that pass the values match, so the
                // code falls through to control_ValueChanged.
                if (_isReadOnly && _procedureRef != null && _ultraCheckOutputReferenceChannel.Checked != _procedureRef.OutputReferenceChannel)
                {
                    _ultraCheckOutputReferenceChannel.Checked = _procedureRef.OutputReferenceChannel;
                    return;
                }
                control_ValueChanged(sender, e);
            };
            this.Controls.Add(_ultraCheckOutputReferenceChannel);
            this.Size = new Size(260, 90);
        }

        /// <summary>
        /// Places one label and editor pair per row, 26 px apart. For row 1 the label goes at y=34
        /// and the editor at y=32. The editor's TabIndex equals the row, so the check box, at
        /// TabIndex 2, comes after both editors.
        /// </summary>
        private void AddRow(string caption, CalvetixNumericEditor editor, int row)
        {
            this.Controls.Add(new Label { Text = caption, Location = new Point(8, 8 + 26 * row), Size = new Size(120, 22) });
            editor.Location = new Point(130, 6 + 26 * row);
            editor.Size = new Size(80, 22);
            editor.TabIndex = row;
            editor.ValueChanged += control_ValueChanged;
            // Leaving either editor re-checks both fields, so errors appear before GetData is
            // called.
            editor.Leave += (sender, e) => ValidateData();
            this.Controls.Add(editor);
        }

        internal void UpdateUI(MethodUIProcedure procedure)
        {
            // Kept for later validation and for reverting the check box while read-only.
            _procedureRef = procedure;
            _ultraNumericReferenceWavelength.Value = procedure.ReferenceWavelength;
            _ultraNumericReferenceBandWidth.Value = procedure.ReferencebandWidth;
            _ultraCheckOutputReferenceChannel.Checked = procedure.OutputReferenceChannel;
        }

        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            _ultraNumericReferenceWavelength.ReadOnly = isReadOnly;
            _ultraNumericReferenceBandWidth.ReadOnly = isReadOnly;
        }

        /// <summary>入力が正しいときだけ値を写す</summary>
        internal void GetData(ref MethodUIProcedure procedure)
        {
            // On invalid input the procedure is left completely unchanged, not partly updated.
            if (!ValidateData())
            {
                return;
            }
            procedure.ReferenceWavelength = MethodUIProcedure.GetIntValue(_ultraNumericReferenceWavelength.Value);
            procedure.ReferencebandWidth = MethodUIProcedure.GetIntValue(_ultraNumericReferenceBandWidth.Value);
            procedure.OutputReferenceChannel = _ultraCheckOutputReferenceChannel.Checked;
        }

        /// <summary>
        /// 波長とバンド幅をモデルの波長範囲で検査し、両方の欄にエラー (空ならエラー解除) を出す。
        /// </summary>
        internal bool ValidateData()
        {
            // With no procedure there is nothing to check against, so the input counts as valid.
            if (_procedureRef == null)
            {
                return true;
            }
            string errorMessageWavelength;
            string errorMessageBandwidth;
            bool result = _procedureRef.ValidateReferenceSetting(
                MethodUIProcedure.GetIntValue(_ultraNumericReferenceWavelength.Value),
                MethodUIProcedure.GetIntValue(_ultraNumericReferenceBandWidth.Value, -1),
                out errorMessageWavelength, out errorMessageBandwidth, _procedureRef.Model);
            // Both editors get their message on every call, so a field that has become valid has
            // its old error cleared. Both errors use this panel's TabIndex.
            SetErrorProvider(_ultraNumericReferenceWavelength, errorMessageWavelength, this.TabIndex);
            SetErrorProvider(_ultraNumericReferenceBandWidth, errorMessageBandwidth, this.TabIndex);
            return result;
        }
    }
}
