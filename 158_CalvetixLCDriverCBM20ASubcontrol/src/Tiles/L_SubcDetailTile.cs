/*
 * Builds a fixed-layout tile with a model name label, four valve icons and a solenoid valve
 * control, each bound by property name to the inherited bindingSource. The constructor creates the
 * controls, binds them and adds them to Controls. CreateRVIcon does this for the valve icons,
 * deriving each binding name from one valve prefix. Clicks on any icon are passed on to _statusUI
 * once it has been set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.Tiles
{
    /// <summary>
    /// サブコントローラのタイル（大サイズ・詳細：バルブA～D、電磁弁）
    /// The large-size detail tile: the same valves and bindings as SubcDetailTile, drawn with the
    /// large icons (L_RVIconControl, L_SVControl) that the other large tiles use.
    /// </summary>
    public class L_SubcDetailTile : TileBase
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private L_RVIconControl rvIconA;
        private L_RVIconControl rvIconB;
        private L_RVIconControl rvIconC;
        private L_RVIconControl rvIconD;
        private L_SVControl svControl;

        public L_SubcDetailTile()
        {
            // Layout is suspended while the child controls are added and placed;
            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass.
            this.SuspendLayout();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelModelName.Location = new Point(8, 8);
            this.ultraLabelModelName.Size = new Size(300, 20);
            this.ultraLabelModelName.DataBindings.Add(new Binding("Text", this.bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Controls.Add(this.ultraLabelModelName);

            this.rvIconA = this.CreateRVIcon(L_RVIconControl.EnumABType.A, L_RVIconControl.EnumRVType.RV2, "ValveA", 0);
            this.rvIconB = this.CreateRVIcon(L_RVIconControl.EnumABType.B, L_RVIconControl.EnumRVType.RV2, "ValveB", 1);
            this.rvIconC = this.CreateRVIcon(L_RVIconControl.EnumABType.C, L_RVIconControl.EnumRVType.RV6, "ValveC", 2);
            this.rvIconD = this.CreateRVIcon(L_RVIconControl.EnumABType.D, L_RVIconControl.EnumRVType.RV6, "ValveD", 3);
            // _statusUI is tested when the click happens, not when the tile is built, so it can be
            // assigned after construction; while it is null, clicks do nothing.
            this.rvIconA.Click += (s, e) => { if (_statusUI != null) _statusUI.rvIconA_Click(); };
            this.rvIconB.Click += (s, e) => { if (_statusUI != null) _statusUI.rvIconB_Click(); };
            this.rvIconC.Click += (s, e) => { if (_statusUI != null) _statusUI.rvIconC_Click(); };
            this.rvIconD.Click += (s, e) => { if (_statusUI != null) _statusUI.rvIconD_Click(); };

            this.svControl = new L_SVControl();
            // This is row 4 of CreateRVIcon's formula, so the control sits under the four valve
            // icons as long as they all share rvIconA's height.
            this.svControl.Location = new Point(8, 36 + (4 * (this.rvIconA.Height + 8)));
            this.svControl.DataBindings.Add(new Binding("ValvePosition", this.bindingSource, "SolenoidValve_Position", true, DataSourceUpdateMode.OnPropertyChanged));
            this.svControl.DataBindings.Add(new Binding("ValveType", this.bindingSource, "SolenoidValve_Type", true, DataSourceUpdateMode.OnPropertyChanged));
            // A solenoid valve that is not installed is hidden but keeps its slot, and nothing
            // else moves up; the valve icons behave the same way.
            this.svControl.DataBindings.Add(new Binding("Visible", this.bindingSource, "SolenoidValve_Installed", true, DataSourceUpdateMode.OnPropertyChanged));
            this.svControl.Click += (s, e) => { if (_statusUI != null) _statusUI.svControl_Click(); };
            this.Controls.Add(this.svControl);

            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Name = "L_SubcDetailTile";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One valve icon bound to &lt;valve&gt;_Position and &lt;valve&gt;_Installed, placed in row
        /// <paramref name="row"/>.
        /// </summary>
        private L_RVIconControl CreateRVIcon(L_RVIconControl.EnumABType ab, L_RVIconControl.EnumRVType rvType, string valve, int row)
        {
            L_RVIconControl icon = new L_RVIconControl();
            icon.AB = ab;
            icon.RVType = rvType;
            // Rows start at y 36, below the label at y 8 with height 20, and step by the icon's
            // height plus 8. With a 40-pixel icon, row 3 lands at 36 + 3 × 48 = 180.
            icon.Location = new Point(8, 36 + (row * (icon.Height + 8)));
            icon.DataBindings.Add(new Binding("ValvePosition", this.bindingSource, valve + "_Position", true, DataSourceUpdateMode.OnPropertyChanged));
            icon.DataBindings.Add(new Binding("Visible", this.bindingSource, valve + "_Installed", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Controls.Add(icon);
            return icon;
        }
    }
}
