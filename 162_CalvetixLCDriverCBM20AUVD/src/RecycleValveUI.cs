/*
 * Edits the recycle valve part of a method with a mode combo and two numeric editors, for
 * threshold level and valve delay time, which are enabled only in RecycleDrain mode. The host
 * loads values with UpdateUI, reads them back with GetData, and listens to DirtyEvent and
 * AddErrorEvent. Every editor change sets IsDirty and raises DirtyEvent, while UpdateUI and
 * GetData clear the flag. A mode change also re-enables or disables the numeric editors and runs
 * ValidateData again, so the error reports follow each mode switch.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// リサイクルバルブ設定パネル (モード、しきい値、バルブ切換え遅延時間)
    /// </summary>
    public class RecycleValveUI : UserControl
    {
        /// <summary>
        /// Offset added to a control's tab index to form the SenderID in error reports.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 200;

        /// <summary>
        /// Holds EnumRecycleMode values, which GetData and the mode handler cast straight back to
        /// the enum.
        /// </summary>
        private UltraComboEditor _ultraComboRecycleMode;
        /// <summary>
        /// Enabled only while the mode is RecycleDrain, so any other mode takes it out of
        /// validation.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericThresholdLevel;
        private CalvetixNumericEditor _ultraNumericValveDelayTime;

        /// <summary>未保存の変更があるか</summary>
        public bool IsDirty { get; set; }

        /// <summary>DirtyEvent</summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>AddErrorEvent</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        public RecycleValveUI()
        {
            // The tab indexes 0, 1 and 2 also feed the SenderID of error reports, which gives 200,
            // 201 and 202.
            _ultraComboRecycleMode = new UltraComboEditor { Name = "_ultraComboRecycleMode", TabIndex = 0, Width = 160 };
            _ultraNumericThresholdLevel = new CalvetixNumericEditor { Name = "_ultraNumericThresholdLevel", TabIndex = 1, Top = 30, NumericType = NumericType.Double };
            _ultraNumericValveDelayTime = new CalvetixNumericEditor { Name = "_ultraNumericValveDelayTime", TabIndex = 2, Top = 60, NumericType = NumericType.Double };
            Controls.Add(_ultraComboRecycleMode);
            Controls.Add(_ultraNumericThresholdLevel);
            Controls.Add(_ultraNumericValveDelayTime);
            Height = 90;

            // Each item stores the enum as its data value and the enum name as its text, so the
            // combo's Value is an EnumRecycleMode.
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Recycle, MethodData.EnumRecycleMode.Recycle.ToString());
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Drain, MethodData.EnumRecycleMode.Drain.ToString());
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.RecycleDrain, MethodData.EnumRecycleMode.RecycleDrain.ToString());
            // The handlers are attached before the default mode is assigned below, so that
            // assignment goes through RecycleMode_ValueChanged and sets the numeric editors'
            // Enabled state for Recycle.
            _ultraComboRecycleMode.ValueChanged += RecycleMode_ValueChanged;
            _ultraNumericThresholdLevel.ValueChanged += Numeric_ValueChanged;
            _ultraNumericValveDelayTime.ValueChanged += Numeric_ValueChanged;
            _ultraComboRecycleMode.Value = MethodData.EnumRecycleMode.Recycle;
        }

        /// <summary>
        /// Shows the data; set last, the flag is cleared because the assignments mark the panel dirty.
        /// </summary>
        public void UpdateUI(RecycleValveData data)
        {
            // The mode is assigned first, so if it changes, the editors are enabled or disabled
            // before the two numbers arrive.
            _ultraComboRecycleMode.Value = data.RecycleMode;
            _ultraNumericThresholdLevel.Value = data.RecycleThresholdLevel;
            _ultraNumericValveDelayTime.Value = data.RecycleValveDelayTime;
            IsDirty = false;
        }

        /// <summary>
        /// In any mode but RecycleDrain the threshold and delay keep the INIT_ values.
        /// </summary>
        public void GetData(out RecycleValveData data)
        {
            data = new RecycleValveData();
            // The constructor always puts a mode in the combo, so this cast reads an
            // EnumRecycleMode.
            data.RecycleMode = (MethodData.EnumRecycleMode)_ultraComboRecycleMode.Value;
            if (data.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain)
            {
                data.RecycleThresholdLevel = Convert.ToDouble(_ultraNumericThresholdLevel.Value);
                data.RecycleValveDelayTime = Convert.ToDouble(_ultraNumericValveDelayTime.Value);
            }
            // Reading the data counts as taking over the edits, so the dirty flag is cleared just
            // as UpdateUI clears it.
            IsDirty = false;
        }

        /// <summary>
        /// Both editors are checked so each one's error text is refreshed; disabled ones pass.
        /// </summary>
        public bool ValidateData()
        {
            bool valid = ValidateNumeric(_ultraNumericThresholdLevel, MethodData.MIN_THRESHOLD_LEVEL, MethodData.MAX_THRESHOLD_LEVEL);
            // ValidateNumeric is written before "&& valid" so that it always runs; if the
            // threshold already failed, the delay editor is still checked and its error text
            // updated.
            valid = ValidateNumeric(_ultraNumericValveDelayTime, MethodData.MIN_VALVE_DELAY_TIME, MethodData.MAX_VALVE_DELAY_TIME) && valid;
            return valid;
        }

        /// <summary>
        /// Changes only ReadOnly and leaves Enabled alone, so the mode-dependent disabling stays as
        /// it is.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _ultraComboRecycleMode.ReadOnly = readOnly;
            _ultraNumericThresholdLevel.ReadOnly = readOnly;
            _ultraNumericValveDelayTime.ReadOnly = readOnly;
        }

        private bool ValidateNumeric(CalvetixNumericEditor editor, double min, double max)
        {
            // A disabled editor counts as valid and ValidateValue is not called for it.
            bool valid = !editor.Enabled || editor.ValidateValue(min, max);
            // An enabled editor keeps the text ValidateValue left, and a disabled one gets an
            // empty text, so leaving RecycleDrain wipes an earlier range error.
            string message = editor.Enabled ? editor.ErrorText : string.Empty;
            editor.ErrorText = message;
            // The report is raised for valid editors too, with an empty message.
            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // For example, the delay editor has TabIndex 2 and reports as 202.
                e.SenderID = editor.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                // The sender is the editor, while the args carry this panel.
                AddErrorEvent(editor, e);
            }
            return valid;
        }

        private void FireDirtyEvent()
        {
            // The flag is set before the event, so handlers already see IsDirty as true.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        private void RecycleMode_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            // The threshold and delay apply only to the combined RecycleDrain mode.
            bool drain = (MethodData.EnumRecycleMode)_ultraComboRecycleMode.Value == MethodData.EnumRecycleMode.RecycleDrain;
            _ultraNumericThresholdLevel.Enabled = drain;
            _ultraNumericValveDelayTime.Enabled = drain;
            // Validates again so that errors of editors that were just disabled are cleared and
            // editors that were just enabled are checked.
            ValidateData();
        }

        /// <summary>
        /// Shared by both numeric editors; it only marks the panel dirty and does not validate.
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// リサイクルバルブ設定値
        /// </summary>
        public class RecycleValveData
        {
            public MethodData.EnumRecycleMode RecycleMode { get; set; }

            public double RecycleThresholdLevel { get; set; }

            public double RecycleValveDelayTime { get; set; }

            public RecycleValveData()
            {
                // A new instance starts as Drain, while the panel's combo starts as Recycle;
                // GetData relies on these INIT_ values for every mode except RecycleDrain.
                RecycleMode = MethodData.EnumRecycleMode.Drain;
                RecycleThresholdLevel = MethodData.INIT_THRESHOLD_LEVEL;
                RecycleValveDelayTime = MethodData.INIT_VALVE_DELAY_TIME;
            }
        }
    }
}
