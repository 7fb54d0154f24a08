/*
 * Edits which rack type sits in each of the three multi-plate sampler positions. The constructor
 * lays out one label and one drop-down per position and keeps the drop-downs keyed by position.
 * After RackSetting is assigned, InitializeContorl copies its rack type map into the drop-downs,
 * and UpdateRackSettings writes the selections back. Both methods do nothing while RackSetting is
 * null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// Rack settings of the multi-plate sampler: one rack type each for Rack L, Rack M and Rack R.
    /// </summary>
    public class TrayMP : UserControl, Calvetix.ChromeleonLCDriver.ConfigurationUI.IRackControlUI
    {
        private readonly Dictionary<RackPositionID, UltraComboEditor> _combos = new Dictionary<RackPositionID, UltraComboEditor>();

        public TrayMP()
        {
            this.Size = new System.Drawing.Size(300, 99);
            var positions = new[] { RackPositionID.MP_L, RackPositionID.MP_M, RackPositionID.MP_R };
            var labels = new[] { "Rack L:", "Rack M:", "Rack R:" };
            for (int i = 0; i < positions.Length; i++)
            {
                // Rows are 33 pixels apart, with each label 4 pixels below its drop-down. For
                // example, Rack R is row 2, so its label sits at y 76 and its drop-down at y 72,
                // which fits inside the 99-pixel control height.
                var label = new UltraLabel { AutoSize = true, Location = new System.Drawing.Point(6, 10 + 33 * i), Text = labels[i] };
                var combo = new UltraComboEditor { DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList, Location = new System.Drawing.Point(74, 6 + 33 * i), Size = new System.Drawing.Size(165, 21) };
                // Every drop-down gets its own list of the SIL-30ACMP rack types. The text shown
                // is DisplayText and the value stored is ID.
                combo.DataSource = RackDataMap.GetRackTypeList("SIL-30ACMP").ToList();
                combo.DisplayMember = "DisplayText";
                combo.ValueMember = "ID";
                this.Controls.Add(label);
                this.Controls.Add(combo);
                _combos.Add(positions[i], combo);
            }
        }

        public RackSetting RackSetting { get; set; }

        public bool Exist()
        {
            return true;
        }

        public void InitializeContorl()
        {
            if (RackSetting == null) {
                return;
            }
            foreach (var pair in _combos) {
                pair.Value.Value = this.RackSetting.RackTypeMap[pair.Key];
            }
        }

        public void UpdateRackSettings()
        {
            if (RackSetting == null) {
                return;
            }
            foreach (var pair in _combos) {
                // The selected item's data value is cast to string, so the ID member of the bound
                // rack types must be a string.
                this.RackSetting.RackTypeMap[pair.Key] = (string)pair.Value.SelectedItem.DataValue;
            }
        }
    }
}
