/*
 * Edits the auto-purge settings: up to four ordered purge rows, each with a mobile phase and a
 * purge time, plus an optional initial-concentration replacement time. Setting OperationMode
 * passes the mode to every row, shows as many rows as the mode uses (ISO 1, BGE/BGEx2 2, TGE 3,
 * LPGE 4) and revalidates. UpdateUI and GetData move an AutoPurgeData in and out, with array index
 * i always belonging to the i-th row. When one row changes its mobile phase, the other rows are
 * told, and row errors are renumbered and forwarded upward. While EnableSettings is false,
 * validation passes and error markers and messages are cleared.
 */
using System;

using Calvetix.BELRARO.CBM20A.Pump;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public partial class AutoPurgeSettingsUI : CommonUI.ExpandableControlUIBase
    {
        /// <summary>
        /// Passed to the base constructor; rows' error IDs are later offset by _formErrorBaseIndex
        /// in _pumpOrderUI_AddErrorEvent.
        /// </summary>
        private static readonly Int32 FORM_ERROR_BASE_INDEX = 4000;

        private PumpMode _operationMode;

        public PumpMode OperationMode
        {
            get
            {
                return _operationMode;
            }
            set
            {
                _operationMode = value;

                _pumpOrderUI_1st.OperationMode = _operationMode;
                _pumpOrderUI_2nd.OperationMode = _operationMode;
                _pumpOrderUI_3rd.OperationMode = _operationMode;
                _pumpOrderUI_4th.OperationMode = _operationMode;

                // Modes not listed here leave the rows' and panel's visibility as it was.
                switch (_operationMode)
                {
                    case PumpMode.ISO:
                        _pumpOrderUI_1st.Visible = true;
                        _pumpOrderUI_2nd.Visible = false;
                        _pumpOrderUI_3rd.Visible = false;
                        _pumpOrderUI_4th.Visible = false;
                        _ultraPanelInitConcReplacement.Visible = false;
                        break;
                    case PumpMode.BGE:
                    case PumpMode.BGEx2:
                        _pumpOrderUI_1st.Visible = true;
                        _pumpOrderUI_2nd.Visible = true;
                        _pumpOrderUI_3rd.Visible = false;
                        _pumpOrderUI_4th.Visible = false;
                        _ultraPanelInitConcReplacement.Visible = true;
                        break;
                    case PumpMode.TGE:
                        _pumpOrderUI_1st.Visible = true;
                        _pumpOrderUI_2nd.Visible = true;
                        _pumpOrderUI_3rd.Visible = true;
                        _pumpOrderUI_4th.Visible = false;
                        _ultraPanelInitConcReplacement.Visible = true;
                        break;
                    case PumpMode.LPGE:
                        _pumpOrderUI_1st.Visible = true;
                        _pumpOrderUI_2nd.Visible = true;
                        _pumpOrderUI_3rd.Visible = true;
                        _pumpOrderUI_4th.Visible = true;
                        _ultraPanelInitConcReplacement.Visible = true;
                        break;
                }

                // Revalidates because the set of rows that are checked depends on the mode; rows
                // hidden by the new mode get their error markers cleared.
                ValidateData();
            }
        }

        /// <summary>
        /// Defaults to false, so until a caller sets it, ValidateData returns true and clears all
        /// row errors. Setting it does not revalidate by itself.
        /// </summary>
        public Boolean EnableSettings { get; set; }
        public AutoPurgeSettingsUI() :
            base(AutoPurgeSettingsUI.FORM_ERROR_BASE_INDEX)
        {
            // Must run first, because the rows used below are created inside InitializeComponent.
            InitializeComponent();

            // Replaces the designer's fixed names with resource strings, in the order None, A, B,
            // C, D.
            SetMobilePhaseName(_pumpOrderUI_1st);
            SetMobilePhaseName(_pumpOrderUI_2nd);
            SetMobilePhaseName(_pumpOrderUI_3rd);
            SetMobilePhaseName(_pumpOrderUI_4th);

            _pumpOrderUI_1st.MobilePhase = PumpOrderUI.EnumMobilePhase.None;
            _pumpOrderUI_2nd.MobilePhase = PumpOrderUI.EnumMobilePhase.None;
            _pumpOrderUI_3rd.MobilePhase = PumpOrderUI.EnumMobilePhase.None;
            _pumpOrderUI_4th.MobilePhase = PumpOrderUI.EnumMobilePhase.None;
        }

        /// <summary>
        /// Loads stored settings; data.PurgeLine and data.PurgeTime need at least four entries, one
        /// per row.
        /// </summary>
        internal void UpdateUI(AutoPurgeData data)
        {
            PumpOrderUI[] orderUIArray = { 
                _pumpOrderUI_1st, _pumpOrderUI_2nd, _pumpOrderUI_3rd, _pumpOrderUI_4th };

            // Resets every row to None and clears what each row records as selected for all four
            // orders, so no selection from earlier data is left over before the new values are
            // set.
            foreach (PumpOrderUI orderUI in orderUIArray)
            {
                orderUI.MobilePhase = PumpOrderUI.EnumMobilePhase.None;
                orderUI.UpdateSelectedMobilePhase(PumpOrderUI.EnumOrder.First, PumpOrderUI.EnumMobilePhase.None);
                orderUI.UpdateSelectedMobilePhase(PumpOrderUI.EnumOrder.Second, PumpOrderUI.EnumMobilePhase.None);
                orderUI.UpdateSelectedMobilePhase(PumpOrderUI.EnumOrder.Third, PumpOrderUI.EnumMobilePhase.None);
                orderUI.UpdateSelectedMobilePhase(PumpOrderUI.EnumOrder.Fourth, PumpOrderUI.EnumMobilePhase.None);
            }

            // Row i takes PurgeLine[i] and PurgeTime[i]; e.g. PurgeLine[1] goes to the second row.
            for (Int32 i = 0; i < orderUIArray.Length; i++)
            {
                orderUIArray[i].MobilePhase = GetMobilePhaseType(data.PurgeLine[i]);
                orderUIArray[i].PurgeTime = data.PurgeTime[i];
            }

            _ultraCheckInitConc.Checked = data.InitConc;
            _ultraNumericReplaceTime.Value = data.InitConcReplacementTime;
        }

        /// <summary>
        /// Converts a stored line number to the enum by numeric value, so the member whose value is
        /// 2 is returned for 2.
        /// </summary>
        private PumpOrderUI.EnumMobilePhase GetMobilePhaseType(Int32 lineNumber)
        {
            PumpOrderUI.EnumMobilePhase mobilePhaseType = PumpOrderUI.EnumMobilePhase.None;
            try
            {
                mobilePhaseType = (PumpOrderUI.EnumMobilePhase)lineNumber;
            }
            catch (InvalidCastException)
            {
                mobilePhaseType = PumpOrderUI.EnumMobilePhase.None;
            }

            return mobilePhaseType;
        }

        private void SetMobilePhaseName(PumpOrderUI pumpOrderUI)
        {
            pumpOrderUI.MobilePhaseName = new string[] 
            { 
                Properties.Resources.AutoPurge_MobilePhaseNone, 
                Properties.Resources.AutoPurge_MobilePhaseA, 
                Properties.Resources.AutoPurge_MobilePhaseB, 
                Properties.Resources.AutoPurge_MobilePhaseC, 
                Properties.Resources.AutoPurge_MobilePhaseD
            };
        }

        /// <summary>
        /// Four slots per array, one per row; PurgeLine holds the enum's numeric value and
        /// PurgeTime the row's purge time.
        /// </summary>
        public class AutoPurgeData
        {
            public AutoPurgeData()
            {
                PurgeLine = new Int32[4];
                PurgeTime = new Int32[4];
            }

            public Int32[] PurgeLine { get; set; }
            public Int32[] PurgeTime { get; set; }
            public Boolean InitConc { get; set; }
            public Int32 InitConcReplacementTime { get; set; }
        }

        /// <summary>
        /// Reverse of UpdateUI; every row is read, including rows hidden by the current mode.
        /// </summary>
        internal void GetData(out AutoPurgeData data)
        {
            PumpOrderUI[] orderUIArray = { 
                _pumpOrderUI_1st, _pumpOrderUI_2nd, _pumpOrderUI_3rd, _pumpOrderUI_4th };

            data = new AutoPurgeData();

            for (Int32 i = 0; i < orderUIArray.Length; i++)
            {
                data.PurgeLine[i] = (Int32)orderUIArray[i].MobilePhase;
                data.PurgeTime[i] = orderUIArray[i].PurgeTime;
            }

            data.InitConc = _ultraCheckInitConc.Checked;

            // If the editor's value is not a boxed Int32, the unboxing cast throws and the
            // replacement time falls back to 1.
            try
            {
                data.InitConcReplacementTime = (Int32)_ultraNumericReplaceTime.Value;
            }
            catch (InvalidCastException)
            {
                data.InitConcReplacementTime = 1;
            }
        }

        public override void SetReadOnlyMode(Boolean readOnly)
        {
            base.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Returns false if any checked part fails. Each check still runs after an earlier failure,
        /// so every invalid row shows its own error marker.
        /// </summary>
        internal Boolean ValidateData()
        {
            if (!EnableSettings)
            {
                SetErrorProvider(_pumpOrderUI_1st, "");
                SetErrorProvider(_pumpOrderUI_2nd, "");
                SetErrorProvider(_pumpOrderUI_3rd, "");
                SetErrorProvider(_pumpOrderUI_4th, "");

                return true;
            }

            Boolean isValid = true;

            if (!_pumpOrderUI_1st.ValidateData()) isValid = false;

            // Rows are checked by mode; e.g. in TGE rows 1 to 3 are validated and row 4's marker
            // is cleared.
            if (_operationMode != PumpMode.ISO)
            {
                if (!_pumpOrderUI_2nd.ValidateData()) isValid = false;
            }
            else
            {
                SetErrorProvider(_pumpOrderUI_2nd, "");
            }

            if ((_operationMode == PumpMode.TGE) ||
                (_operationMode == PumpMode.LPGE))
            {
                if (!_pumpOrderUI_3rd.ValidateData()) isValid = false;
            }
            else
            {
                SetErrorProvider(_pumpOrderUI_3rd, "");
            }

            if (_operationMode == PumpMode.LPGE)
            {
                if (!_pumpOrderUI_4th.ValidateData()) isValid = false;
            }
            else
            {
                SetErrorProvider(_pumpOrderUI_4th, "");
            }


            if (!ValidateReplaceTime()) isValid = false;

            return isValid;
        }

        /// <summary>
        /// In ISO the replacement panel is hidden, so the editor's error is cleared and the check
        /// passes. Otherwise the range check runs only while the checkbox is checked and settings
        /// are enabled.
        /// </summary>
        private Boolean ValidateReplaceTime()
        {
            if (OperationMode == PumpMode.ISO)
            {
                SetErrorProvider(_ultraNumericReplaceTime, "");
                return true;
            }

            Boolean isValid = true;

            if (_ultraCheckInitConc.Checked && EnableSettings)
            {
                isValid = ValidateNumeric(_ultraNumericReplaceTime, MethodData.MIN_REPLACE_TIME, MethodData.MAX_REPLACE_TIME);
            }
            else
            {
                SetErrorProvider(_ultraNumericReplaceTime, "");
                isValid = true;
            }

            return isValid;
        }

        #region Event Handlers
        /// <summary>
        /// Gives each row's errors an ID of base index plus that row's TabIndex, so errors from
        /// different rows get different IDs. Errors whose parent is not one of the rows keep their
        /// own ID, offset by the base index.
        /// </summary>
        private void _pumpOrderUI_AddErrorEvent(object sender, Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventArgs e)
        {
            if (e.Parent == _pumpOrderUI_1st)
            {
                e.SenderID = _formErrorBaseIndex + _pumpOrderUI_1st.TabIndex;
            }
            else if (e.Parent == _pumpOrderUI_2nd)
            {
                e.SenderID = _formErrorBaseIndex + _pumpOrderUI_2nd.TabIndex;
            }
            else if (e.Parent == _pumpOrderUI_3rd)
            {
                e.SenderID = _formErrorBaseIndex + _pumpOrderUI_3rd.TabIndex;
            }
            else if (e.Parent == _pumpOrderUI_4th)
            {
                e.SenderID = _formErrorBaseIndex + _pumpOrderUI_4th.TabIndex;
            }
            else
            {
                e.SenderID = _formErrorBaseIndex + e.SenderID;
            }

            // Rewrites the parent so that listeners above see this control as the source.
            e.Parent = this;

            // While settings are disabled, errors are still forwarded but with an empty message.
            if (!EnableSettings) e.Message = "";

            FireAddErrorEvent((System.Windows.Forms.Control)sender, e);
        }

        private void _pumpOrderUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Marks the form dirty, enables the time editor only while checked, and revalidates so its
        /// error clears when unchecked.
        /// </summary>
        private void _ultraCheckInitConc_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            _ultraNumericReplaceTime.Enabled = _ultraCheckInitConc.Checked;

            ValidateReplaceTime();
        }

        private void _ultraCheckInitConc_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            Check_ValidateCheckState(sender, e);
        }

        /// <summary>
        /// The range check runs on leaving the editor, not on each keystroke; ValueChanged only
        /// marks the form dirty.
        /// </summary>
        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            ValidateReplaceTime();
        }

        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Passes the sender's order and new mobile phase to every other row, so each row knows
        /// which phase that order now uses. Senders that are not PumpOrderUI are ignored.
        /// </summary>
        private void _pumpOrderUI_UpdateMobilePhase(System.Windows.Forms.Control sender, EventArgs e)
        {
            PumpOrderUI ui = sender as PumpOrderUI;
            if (ui == null) return;

            PumpOrderUI[] orderUIArray = { 
                _pumpOrderUI_1st, _pumpOrderUI_2nd, _pumpOrderUI_3rd, _pumpOrderUI_4th };
            foreach (PumpOrderUI orderUI in orderUIArray)
            {
                if (orderUI != ui)
                {
                    orderUI.UpdateSelectedMobilePhase(ui.PumpOrder, ui.MobilePhase);
                }
            }
        }
        #endregion
    }
}
