/*
 * Shows one check box for the detector purge option and moves its value to and from
 * AutopurgeSettingsData. UpdateUI loads a value and GetData reads one, and both leave IsDirty
 * false. A user change sets IsDirty and raises DirtyEvent, and SetReadOnlyMode makes the box keep
 * its state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// オートパージ設定画面: whether the auto purge also purges this detector's reference cell.
    /// </summary>
    public class AutopurgeSettingsUI : UserControl
    {
        private readonly UltraCheckEditor _ultraCheckExecuteDetectorPurge = new UltraCheckEditor();
        private bool _isReadOnly;

        public bool IsDirty { get; set; }

        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>Never raised: the panel has no value that can be out of range.</summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        public AutopurgeSettingsUI()
        {
            // Keeps the layout in fixed pixels, with no scaling by font or DPI.
            this.AutoScaleMode = AutoScaleMode.None;
            this.Size = new Size(349, 48);
            _ultraCheckExecuteDetectorPurge.Text = Properties.Resources.AutopurgeSettings_ExecuteDetectorPurge;
            _ultraCheckExecuteDetectorPurge.Location = new Point(8, 12);
            _ultraCheckExecuteDetectorPurge.Size = new Size(330, 22);
            _ultraCheckExecuteDetectorPurge.CheckedChanged += delegate
            {
                // If the assignment in UpdateUI raises this event, IsDirty is set and DirtyEvent
                // fires during loading. UpdateUI then clears the flag.
                this.IsDirty = true;
                if (this.DirtyEvent != null)
                {
                    this.DirtyEvent();
                }
            };
            // In read-only mode a click is undone by keeping the current state.
            _ultraCheckExecuteDetectorPurge.ValidateCheckState += delegate(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
            {
                if (_isReadOnly)
                {
                    e.NewCheckState = _ultraCheckExecuteDetectorPurge.CheckState;
                }
            };
            this.Controls.Add(_ultraCheckExecuteDetectorPurge);
        }

        public void UpdateUI(AutopurgeSettingsData data)
        {
            _ultraCheckExecuteDetectorPurge.Checked = data.ExecuteDetectorPurge;
            // Cleared after the assignment, because the CheckedChanged handler may have just set
            // it.
            this.IsDirty = false;
        }

        public void GetData(out AutopurgeSettingsData data)
        {
            // Reading the data counts as taking it over, so the dirty flag is reset.
            data = new AutopurgeSettingsData { ExecuteDetectorPurge = _ultraCheckExecuteDetectorPurge.Checked };
            this.IsDirty = false;
        }

        public bool ValidateData()
        {
            // Always valid, because a check box has no invalid state.
            return true;
        }

        internal void SetReadOnlyMode(bool readOnly)
        {
            // Only stored here. The ValidateCheckState handler reads it on the next click.
            _isReadOnly = readOnly;
        }

        public class AutopurgeSettingsData
        {
            /// <summary>オートパージ時に検出セルのパージを実行する</summary>
            public bool ExecuteDetectorPurge { get; set; }
        }
    }
}
