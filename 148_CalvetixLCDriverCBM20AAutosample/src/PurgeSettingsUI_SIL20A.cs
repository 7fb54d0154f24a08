/*
 * Edits one purge time value. UpdateUI loads the value into the numeric editor and clears the
 * dirty flag, GetData reads it back, and ValidateData checks it against the MethodData purge-time
 * limits. Each edit fires the dirty event. Leaving the field re-validates it, and a change to the
 * control's Enabled state runs ValidateData again.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public partial class PurgeSettingsUI_SIL20A : ExpandableControlUIBase
    {
        public class AutoPurgeData
        {
            public double PurgeTime { get; set; }
        }

        public EnumSamplerType Model { get; set; }

        public bool UIEnabled { get; set; }

        public PurgeSettingsUI_SIL20A()
            : base(PurgeSettingsUI.FORM_ERROR_BASE_INDEX)
        {
            InitializeComponent();
        }

        public void UpdateUI(AutoPurgeData data)
        {
            this._ultraNumericPurgeTime.Value = data.PurgeTime;

            // Reset after the value is assigned, so a freshly loaded value is not reported as an
            // unsaved edit.
            this.IsDirty = false;
        }

        public void GetData(out AutoPurgeData data)
        {
            data = new AutoPurgeData();

            try
            {
                data.PurgeTime = (Double)this._ultraNumericPurgeTime.Value;
            }
            catch (InvalidCastException)
            {
                // If the editor's value cannot be cast to Double, the minimum purge time is
                // returned instead of the exception propagating.
                data.PurgeTime = MethodData.MIN_PURGE_TIME;
            }
        }

        public bool ValidateData()
        {
            // While UIEnabled is false the field is not range-checked: its error marker is cleared
            // and validation passes.
            if (!this.UIEnabled)
            {
                SetErrorProvider(this._ultraNumericPurgeTime, "");
                return (true);
            }

            bool ret = true;

            if (!ValidateNumeric(_ultraNumericPurgeTime, MethodData.MIN_PURGE_TIME, MethodData.MAX_PURGE_TIME))
            {
                ret = false;
            }

            return ret;
        }

        public void ClearError()
        {
            SetErrorProvider(this._ultraNumericPurgeTime, "");
        }

        /// <summary>
        /// uiのReadonly一括制御用関数
        /// </summary>
        /// <param name="readOnly"></param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            this._ultraNumericPurgeTime.ReadOnly = readOnly;
        }

        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            if (sender == _ultraNumericPurgeTime)
            {
                ValidateNumeric(_ultraNumericPurgeTime, MethodData.MIN_PURGE_TIME, MethodData.MAX_PURGE_TIME);
            }
        }

        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }


        /// <summary>
        /// Fires on each Enabled change and re-runs ValidateData. Whether the marker is checked or
        /// cleared depends on UIEnabled, not on Enabled itself.
        /// </summary>
        private void PurgeSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

    }
}
