/*
 * Edits a SystemCheckData in two numeric editors laid out by AddRow, marks each out-of-range value
 * with an error icon and writes the edited values back into the same object. SetData loads the
 * values and clears the dirty flag, editing sets the flag, and leaving an editor revalidates both
 * editors. UpdateValue copies the editors into the held object, so callers see the change through
 * the reference they passed or through GetData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// システムチェック設定画面: W lamp change interval and minimum W lamp energy, each checked
    /// against the SystemCheckData limits (error icon beside a value out of range).
    /// </summary>
    public class SystemCheckUI : SystemCheckBaseUI
    {
        /// <summary>
        /// The object being edited; it is null until SetData, and both InitializeData and
        /// UpdateValue dereference it.
        /// </summary>
        private SystemCheckData _data;
        private bool _isDirty;
        private readonly CalvetixNumericEditor _ultraNumericWLampInterval = new CalvetixNumericEditor();
        private readonly CalvetixNumericEditor _ultraNumericWLampEnergy = new CalvetixNumericEditor();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        public SystemCheckUI()
        {
            this._helpID = UIHelpProcedure.EnumHelpID.UC_Config_Modules_Detector_RIDetector_SystemCheck;
            AddRow(0, Properties.Resources.SystemCheck_WLampChangeInterval, _ultraNumericWLampInterval, Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Hour);
            AddRow(1, Properties.Resources.SystemCheck_MinimumWLampEnergy, _ultraNumericWLampEnergy, Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Percent);
        }

        /// <summary>
        /// Rows are 30 pixels apart: row 1 puts its label at y 40 and its editor at y 38, two
        /// pixels above the label.
        /// </summary>
        private void AddRow(int row, string label, CalvetixNumericEditor editor, string unit)
        {
            Control area = _ultraPanel.ClientArea;
            area.Controls.Add(new Label { Text = label, Location = new Point(8, 10 + 30 * row), Size = new Size(220, 22) });
            editor.MaskInput = "nnnn";
            editor.Location = new Point(230, 8 + 30 * row);
            editor.Size = new Size(70, 22);
            // Every ValueChanged from the editor marks the screen dirty.
            editor.ValueChanged += (sender, e) => _isDirty = true;
            // Leaving either editor validates both, so both error icons stay current.
            editor.Leave += (sender, e) => ValidateData();
            area.Controls.Add(editor);
            area.Controls.Add(new Label { Text = unit, Location = new Point(320, 10 + 30 * row), AutoSize = true });
        }

        public void SetSystemType(string systemType)
        {
            this._systemType = systemType;
        }

        /// <summary>Shows the data (kept by reference) and marks values out of range.</summary>
        public void SetData(SystemCheckData data)
        {
            _data = data;
            _ultraNumericWLampInterval.Value = _data.WLampChangeInterval;
            _ultraNumericWLampEnergy.Value = _data.MinimumWLampEnergy;
            // The flag is cleared last, after validation, so filling the editors does not count as
            // a user change.
            ValidateData();
            _isDirty = false;
        }

        public SystemCheckData GetData()
        {
            return _data;
        }

        /// <summary>画面内データの変更を検出します。</summary>
        internal bool IsDirty()
        {
            return _isDirty;
        }

        public override void InitializeData()
        {
            base.InitializeData();
            // Replaces _data with a new default object. Later UpdateValue calls write into that
            // object rather than the one passed to SetData, and GetData returns the new one.
            SetData(_data.GetInitializeData());
            // Set after SetData, which clears it, so a reset to defaults counts as an unsaved
            // change.
            _isDirty = true;
        }

        /// <summary>画面からデータを反映を行います</summary>
        public override void UpdateValue()
        {
            base.UpdateValue();
            // Convert.ToInt32 turns a null editor value into 0.
            _data.WLampChangeInterval = Convert.ToInt32(_ultraNumericWLampInterval.Value);
            _data.MinimumWLampEnergy = Convert.ToInt32(_ultraNumericWLampEnergy.Value);
        }

        /// <summary>Both values are checked, so each error icon is refreshed.</summary>
        public override bool ValidateData()
        {
            bool interval = Validate(_ultraNumericWLampInterval, SystemCheckData.MIN_W_INTERVAL, SystemCheckData.MAX_W_INTERVAL);
            bool energy = Validate(_ultraNumericWLampEnergy, SystemCheckData.MIN_W_ENERGY, SystemCheckData.MAX_W_ENERGY);
            // Both Validate calls have already run; putting && between the calls themselves would
            // skip the second icon update whenever the first value fails.
            return interval && energy;
        }

        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            _ultraNumericWLampInterval.ReadOnly = isReadOnly;
            _ultraNumericWLampEnergy.ReadOnly = isReadOnly;
        }

        private bool Validate(CalvetixNumericEditor editor, int min, int max)
        {
            bool valid = editor.ValidateValue(min, max);
            // An empty message clears the icon beside the editor; otherwise the range message is
            // given this value's min and max.
            _errorProvider.SetError(editor, valid ? string.Empty : string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, 1));
            return valid;
        }
    }
}
