/*
 * Windows Forms user control for editing a recorder output range and an option to sync that range
 * with an auxiliary range. Settings come in through UpdateUI(RecorderSettingsData) and go out
 * through GetData, and both clear IsDirty; user edits go through FireDirtyEvent, which sets
 * IsDirty and raises DirtyEvent. Leaving the numeric editor or calling ValidateData checks its
 * value against the MethodData limits and reports the result through AddErrorEvent. While the sync
 * box is checked the editor is disabled and shows the value from RefAdvancedUI; unchecking puts
 * back the value saved at check time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.RID {
    public partial class RecorderSettingsUI : UserControl {
        #region private variable
        private bool _isReadOnly;
        /// <summary>
        /// Added to a control's TabIndex to make the SenderID of error reports, so TabIndex 2 gives
        /// 302.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 300;
        internal AdvancedUI RefAdvancedUI = null;
        /// <summary>
        /// Editor value saved when sync is switched on; it stays 0 until the box is first checked
        /// with a convertible value.
        /// </summary>
        private double _currentRecorderRange = 0d;
        #endregion

        #region public class
        public class RecorderSettingsData {
            public bool RecorderSyncWithIntegratorRange { get; set; }
            public double RecorderOutputRange { get; set; }
        }
        #endregion

        #region public variable
        public bool IsDirty { get; set; }

        private EnumRidType _model;
        /// <summary>
        /// Assigning the current value returns at once, so UpdateUI runs only on a real change;
        /// there is no getter.
        /// </summary>
        internal EnumRidType Model {
            set {
                if (_model == value) {
                    return;
                }

                _model = value;
                OnSetModel();
            }
        }

        #endregion

        #region public event
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecorderSettingsUI() {
            InitializeComponent();
            // Runs with the default _model, so only the settings flag can hide the sync box at
            // this point.
            UpdateUI();
        }
        #endregion

        #region private method
        /// <summary>
        /// AUXレンジ同期チェック変更時に呼び出されます。
        /// </summary>
        private void _ultraCheckSynchronizeWithAuxiliaryRange_CheckedValueChanged(object sender, EventArgs e) {
            FireDirtyEvent();

            // The editor is disabled while synced, so the user cannot type over the auxiliary
            // value.
            this._ultraNumericRecorderRange.Enabled = !this._ultraCheckSynchronizeWithAuxiliaryRange.Checked;
            if (this._ultraCheckSynchronizeWithAuxiliaryRange.Checked) {
                double oldRecorderRange = 0d;

                // If Value cannot be converted, the exception is swallowed and
                // _currentRecorderRange keeps its earlier value.
                try {
                    oldRecorderRange = Convert.ToDouble(this._ultraNumericRecorderRange.Value);
                    _currentRecorderRange = oldRecorderRange;
                }catch(Exception){}
                // Without RefAdvancedUI the disabled editor keeps its own value.
                if (this.RefAdvancedUI != null) {
                    this._ultraNumericRecorderRange.Value = this.RefAdvancedUI.GetAuxRangeValue();
                }
            }
            else {
                // Puts back the value saved when sync was switched on.
                this._ultraNumericRecorderRange.Value = _currentRecorderRange;
            }
        }

        void _ultraCheckSynchronizeWithAuxiliaryRange_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e) {
            if (_isReadOnly) {
                // In read-only mode the requested state is replaced with the current one, so
                // clicks cannot toggle the box.
                e.NewCheckState = this._ultraCheckSynchronizeWithAuxiliaryRange.CheckState;
            }
        }

        private void FireDirtyEvent() {
            // Set before the event is raised, so handlers see IsDirty as true.
            IsDirty = true;
            if (this.DirtyEvent != null) {
                this.DirtyEvent();
            }
        }

        private void OnSetModel() {
            UpdateUI();
        }
        #endregion

        #region UI control
        private bool _showSyncAuxRange = OptionalSettings.Settings.AuxRangeSettingsEnabled;
        /// <summary>
        /// UIの表示を更新します。
        /// </summary>
        private void UpdateUI() {
            // RID-20A(410)の時は非表示にする
            if ((_model == EnumRidType.RID20A_410) || !_showSyncAuxRange) {
                // Hiding the box leaves empty space on the left, which the next lines remove.
                _ultraCheckSynchronizeWithAuxiliaryRange.Visible = false;

                // 位置補正
                int offsetX = this._ultraLabelRecorderRange.Left;
                // The label moves to the left edge and the editor moves left by the same amount,
                // keeping the gap: label 20 and editor 120 become 0 and 100.
                this._ultraLabelRecorderRange.Left = 0;
                this._ultraNumericRecorderRange.Left -= offsetX;
            }
        }

        public void UpdateUI(RecorderSettingsData data) {
            _ultraCheckSynchronizeWithAuxiliaryRange.Checked = data.RecorderSyncWithIntegratorRange;
            _ultraNumericRecorderRange.Value = data.RecorderOutputRange;

            // RID-20A(410) && AuxRangeの設定不可能の場合は同期OFFで上書き
            if (!_showSyncAuxRange || _model == EnumRidType.RID20A_410) {
                // Overrides the loaded setting, so sync is always off where the box is hidden.
                _ultraCheckSynchronizeWithAuxiliaryRange.Checked = false;
            }

            // Cleared last because the assignments above can run the change handlers, which set
            // IsDirty.
            this.IsDirty = false;
        }

        public void GetData(out RecorderSettingsData data) {
            data = new RecorderSettingsData();

            data.RecorderSyncWithIntegratorRange = _ultraCheckSynchronizeWithAuxiliaryRange.Checked;
            data.RecorderOutputRange = (double)_ultraNumericRecorderRange.Value;

            this.IsDirty = false;
        }

        public bool ValidateData() {
            // Same check as the one run when focus leaves the editor.
            return ValidateNumeric(_ultraNumericRecorderRange, MethodData.MIN_RECODER_OUTPUT_RANGE, MethodData.MAX_RECODER_OUTPUT_RANGE);
        }

        internal void SetReadOnlyMode(bool readOnly) {
            this._isReadOnly = readOnly;
            this._ultraNumericRecorderRange.ReadOnly = readOnly;
        }

        /// <summary>
        /// コンボボックスの選択変更イベントを呼び出します。
        /// </summary>
        private void Combo_ValueChanged(object sender, EventArgs e) {
            FireDirtyEvent();
        }
        #endregion

        #region event method
        /// <summary>
        /// レコーダレンジの変更イベントを呼び出します。
        /// </summary>
        private void Numeric_valueChanged(object sender, EventArgs e) {
            FireDirtyEvent();
        }
        #endregion

        #region validation method
        /// <summary>
        /// The two overloads differ only in the type of the bounds; both push the editor's
        /// ErrorText to SetErrorProvider.
        /// </summary>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max) {
            // 入力値検証
            bool isValid = ultraNumericEditor.ValidateValue(min, max);

            // エラーメッセージを表示する
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return isValid;
        }

        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max) {
            // 入力値検証
            bool isValid = ultraNumericEditor.ValidateValue(min, max);

            // エラーメッセージを表示する
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return isValid;
        }

        private void SetErrorProvider(Control sender, string message) {
            // The numeric editor shows its own error text; other controls go through
            // _errorProvider.
            if (sender is CalvetixNumericEditor) {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else {
                _errorProvider.SetError(sender, message);
            }

            // Raised after valid input too, with an empty Message, so listeners get every result
            // for this SenderID.
            if (this.AddErrorEvent != null) {
                AddErrorInformationEventArgs existsErrorInfo = new AddErrorInformationEventArgs(this);
                existsErrorInfo.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                existsErrorInfo.Message = String.Empty;
                if (message != string.Empty) {
                    existsErrorInfo.Message = message;
                }
                this.AddErrorEvent(sender, existsErrorInfo);
            }
        }

        #region Numericフォーカスの更新
        private void Numeric_Leave(object sender, EventArgs e) {
            // Only the recorder range editor is wired to this handler, so this test always passes
            // for it.
            if (sender == _ultraNumericRecorderRange) {
                ValidateNumeric(_ultraNumericRecorderRange, MethodData.MIN_RECODER_OUTPUT_RANGE, MethodData.MAX_RECODER_OUTPUT_RANGE);
            }
        }
        #endregion
        #endregion

    }
}
