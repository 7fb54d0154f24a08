/*
 * Edits the external output settings. UpdateUI fills the power box and four EVENT check boxes from
 * AdvancedData, and GetData reads them back. Any change to a box marks the panel dirty and raises
 * DirtyEvent. Setting Model disables and clears the boxes the lite model lacks, and UpdateUI keeps
 * disabled boxes unchecked, so Model should be set before data is loaded.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using NamedStrings = Calvetix.LCDriver.CBM20A.SystemController.Resources.NamedStrings;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 外部出力 (電源と EVENT 1-4) の設定パネル。EVENT は ON のチャンネル番号を昇順に並べた数
    /// (例: 1 と 3 が ON なら 13) でやり取りする。lite 機種 (EnumSysconType.CBM20Alite) は電源と EVENT 3/4 を持たない。
    /// </summary>
    public class ExternalOutputUI : UserControl
    {
        public class AdvancedData
        {
            public bool Power { get; set; }
            public int Event { get; set; }
        }

        private readonly CheckBox _checkPowerOn = new CheckBox();
        /// <summary>
        /// Index i is EVENT i+1, so the digit '1'+i stands for this box in the Event number.
        /// </summary>
        private readonly CheckBox[] _checkEvents = new CheckBox[4];
        private EnumSysconType _model = EnumSysconType.CBM20A;
        private bool _isReadOnly;

        public ExternalOutputUI()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.Dock = DockStyle.Fill;
            _checkPowerOn.Text = NamedStrings.DESC_Power;
            _checkPowerOn.AutoSize = true;
            panel.Controls.Add(_checkPowerOn);
            for (int i = 0; i < _checkEvents.Length; i++)
            {
                _checkEvents[i] = new CheckBox();
                _checkEvents[i].AutoSize = true;
                _checkEvents[i].Text = string.Format("{0} {1}", NamedStrings.DESC_Event, i + 1);
                panel.Controls.Add(_checkEvents[i]);
            }
            foreach (Control check in panel.Controls)
            {
                CheckBox box = (CheckBox)check;
                box.CheckedChanged += (s, e) => FireDirtyEvent();
                // In read-only mode the toggle made by the click is undone at once, so the value
                // stays as it was.
                box.Click += (s, e) => { if (_isReadOnly) box.Checked = !box.Checked; };
            }
            this.Controls.Add(panel);
            this.Height = 30;
        }

        public bool IsDirty { get; set; }

        public EnumSysconType Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // Only CBM20Alite counts as reduced; every other model gets all boxes.
                bool full = (_model != EnumSysconType.CBM20Alite);
                _checkPowerOn.Enabled = full;
                _checkEvents[2].Enabled = full;
                _checkEvents[3].Enabled = full;
                if (!full)
                {
                    _checkPowerOn.Checked = false;
                    _checkEvents[2].Checked = false;
                    _checkEvents[3].Checked = false;
                }
            }
        }

        public event DirtyEventHandler DirtyEvent;
#pragma warning disable 67
        public event AddErrorInformationEventHandler AddErrorEvent;
#pragma warning restore 67

        public void UpdateUI(AdvancedData data)
        {
            string channels = data.Event.ToString();
            for (int i = 0; i < _checkEvents.Length; i++)
            {
                // Each digit found anywhere in the decimal text turns its box on: Event 13 checks
                // EVENT 1 and 3. The digits 0 and 5-9 are ignored, and a disabled box stays
                // unchecked whatever the number says.
                _checkEvents[i].Checked = _checkEvents[i].Enabled && channels.IndexOf((char)('1' + i)) != -1;
            }
            _checkPowerOn.Checked = _checkPowerOn.Enabled && data.Power;
            // The CheckedChanged events raised above have already set the flag, so loading resets
            // it afterwards.
            IsDirty = false;
        }

        public void GetData(out AdvancedData data)
        {
            data = new AdvancedData();
            // Digits are appended in box order, so the number is always ascending: EVENT 2 and 4
            // give 24.
            string channels = string.Empty;
            for (int i = 0; i < _checkEvents.Length; i++)
            {
                if (_checkEvents[i].Checked)
                {
                    channels += (char)('1' + i);
                }
            }
            int eventValue;
            // With nothing checked the string is empty, the parse fails and Event becomes 0.
            data.Event = int.TryParse(channels, out eventValue) ? eventValue : 0;
            data.Power = _checkPowerOn.Checked;
        }

        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
        }

        /// <summary>Every combination of the check boxes is a valid setting.</summary>
        public bool ValidateData()
        {
            return true;
        }

        private void FireDirtyEvent()
        {
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
    }
}
