/*
 * Lets a user pick a rack type for the normal tray position and, when the rack changer is enabled,
 * one for each of the four changer stacks. The owner assigns RackSetting, calls InitializeContorl
 * to load its RackTypeMap into the combos, and calls UpdateRackSettings to write the selections
 * back into that same map. The main combo lists the rack types for "SIL-30AC", and the stack
 * combos list those for "RackChanger". The changer panel is shown only when the setting enables
 * the changer, and enabled only while the main combo holds "ChangerRack".
 */
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public partial class TrayNormal : UserControl,Calvetix.ChromeleonLCDriver.ConfigurationUI.IRackControlUI
    {
        public TrayNormal()
        {
            InitializeComponent();

            // Built with the changer entry included; InitializeContorl rebuilds it once a setting
            // is known.
            this.InititializeCombo(true);
            this.InititializeComboChanger(this._comboStackA);
            this.InititializeComboChanger(this._comboStackB);
            this.InititializeComboChanger(this._comboStackC);
            this.InititializeComboChanger(this._comboStackD);

            // Taken after InitializeComponent, so it is the full height with the changer panel,
            // used as the base when that panel is collapsed.
            _originalHeight = this.Height;
        }
        private readonly int _originalHeight;

        /// <summary>
        /// First throws if the list has no "ChangerRack" entry when one must be removed. Items are
        /// shown by DisplayText and bound by ID, so Value takes and yields the rack ID stored in
        /// RackTypeMap.
        /// </summary>
        private void InititializeCombo(bool enableChanger)
        {
            var list = RackDataMap.GetRackTypeList("SIL-30AC");
            if (!enableChanger) {
                list.Remove(list.First(x => x.ID == "ChangerRack"));
            }
            _comboRack.DataSource = list.ToList();
            _comboRack.DisplayMember = "DisplayText";
            _comboRack.ValueMember = "ID";
        }
        private void InititializeComboChanger(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            var list = RackDataMap.GetRackTypeList("RackChanger");
            combo.DataSource = list.ToList();
            combo.DisplayMember = "DisplayText";
            combo.ValueMember = "ID";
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

            // Rebuild the list before setting Value so the stored ID is looked up in the list that
            // matches this setting; a stored changer rack stays in the list so it can be selected.
            this.InititializeCombo(RackSetting.EnableRackChanger || this.RackSetting.RackTypeMap[RackPositionID.Normal] == "ChangerRack");

            this._comboRack.Value = this.RackSetting.RackTypeMap[RackPositionID.Normal];
            // With the designer sizes, a disabled changer gives 167 - 134 = 33, leaving only the
            // rack type row.
            this.Height = RackSetting.EnableRackChanger ? _originalHeight : _originalHeight - this._panelChanger.Height;
            this._panelChanger.Visible = RackSetting.EnableRackChanger;
            if (RackSetting.EnableRackChanger) {
                this._comboStackA.Value = this.RackSetting.RackTypeMap[RackPositionID.Changer_A];
                this._comboStackB.Value = this.RackSetting.RackTypeMap[RackPositionID.Changer_B];
                this._comboStackC.Value = this.RackSetting.RackTypeMap[RackPositionID.Changer_C];
                this._comboStackD.Value = this.RackSetting.RackTypeMap[RackPositionID.Changer_D];

                this._panelChanger.Enabled = (this.RackSetting.RackTypeMap[RackPositionID.Normal] == "ChangerRack");
            }
        }
     
        public void UpdateRackSettings()
        {
            if (RackSetting == null) {
                return;
            }

            this.RackSetting.RackTypeMap[RackPositionID.Normal] = (string)this._comboRack.SelectedItem.DataValue;

            // Stack entries are written only when the changer is enabled; otherwise their existing
            // map values are left as they were.
            if (RackSetting.EnableRackChanger) {
                this.RackSetting.RackTypeMap[RackPositionID.Changer_A] = (string)this._comboStackA.SelectedItem.DataValue;
                this.RackSetting.RackTypeMap[RackPositionID.Changer_B] = (string)this._comboStackB.SelectedItem.DataValue;
                this.RackSetting.RackTypeMap[RackPositionID.Changer_C] = (string)this._comboStackC.SelectedItem.DataValue;
                this.RackSetting.RackTypeMap[RackPositionID.Changer_D] = (string)this._comboStackD.SelectedItem.DataValue;
            }
        }

        private void _comboRack_ValueChanged(object sender, System.EventArgs e)
        {
            if (!RackSetting.EnableRackChanger) {
                return;
            }

            // Keeps the stack combos usable only while the main rack is "ChangerRack", the same
            // rule InitializeContorl applies on load.
            _panelChanger.Enabled = (string)this._comboRack.SelectedItem.DataValue == "ChangerRack";
        }

    }
}
