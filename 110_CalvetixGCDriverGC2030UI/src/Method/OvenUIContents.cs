/*
 * Edits the oven part of a method. The constructor binds each input control to the ID of one field
 * in the oven method data, and passes the temperature program, its expandable group box and the
 * chart to the program grid. UpdateUI hides the containers of controls whose ID has no view model,
 * then sets the visibility of the CRG check box, the cooling-rate box and the link-oven row.
 * ValidateUI adds a check of the temperature field's error to the base validation.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCGenericUI;


namespace Calvetix.GCDriver.GC2030UI.Method
{
    public partial class OvenUIContents : DeviceMethodUIBase
    {
        public OvenUIContents(GCZMethodData gczMethodData) 
        {
            InitializeComponent();

            GC2030OptionalSettings deviceOption = new GC2030OptionalSettings();

            MethodDataIDList = new List<string> { 
                gczMethodData.OvenMethod.GetID(), 
            };

            _dblTemp.ID = gczMethodData.OvenMethod.Temp.GetID();
            _dblEquilibrationTime.ID = gczMethodData.OvenMethod.EquilTime.GetID();
            _bCheckCRG.ID = gczMethodData.OvenMethod.UseCRG.GetID();
            _expandOvenCoolingRate.Text = gczMethodData.OvenMethod.TempProgram.OvenCoolingRate.GetDisplayName();
            _eOvenCoolingRateMode.ID = gczMethodData.OvenMethod.TempProgram.OvenCoolingRate.Mode.GetID();
            _dblOvenCoolingRate.ID = gczMethodData.OvenMethod.TempProgram.OvenCoolingRate.CustomRate.GetID();
            _dblOvenCoolingRateSwitchTemp.ID = gczMethodData.OvenMethod.TempProgram.OvenCoolingRate.SwitchTemperature.GetID();
            _bCheckLinkOven.ID = gczMethodData.OvenMethod.TempProgram.LinkToAcq.GetID();

            _bOvenFinalTempHold.ID = gczMethodData.OvenMethod.HoldLastTemp.GetID();

            _ultraChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;

            if (!deviceOption.ShowTooltipOnGraph) _ultraChart.Tooltips.Display = Infragistics.UltraChart.Shared.Styles.TooltipDisplay.Never;

            // The grid gets the group box and chart along with the program data. The next line
            // replaces the designer's row count of 21 with the method's maximum row count.
            _gridTempPrg.SetProgramID(gczMethodData.OvenMethod.TempProgram, _expandTempPrg, _ultraChart);
            _gridTempPrg.DisplayRowNum = GCOvenMethod.TEMP_PGM_MAXROW;

            this.MethodUITitle = MethodUIResources.Title_Oven;
            this.SetExpandImage(this._expandTempPrg);
            this.SetExpandImage(this._expandOvenCoolingRate);

            this._helpID = GC2030HelpID.Method_Oven;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            UIControlGetter getter = new UIControlGetter();
            List<IIDDataUIDesigner> allControls = getter.GetAllIIDDataUIControls(this);

            ViewModelFindService viewModelFindService = new ViewModelFindService();
            foreach (IIDDataUIDesigner item in allControls)
            {
                // A control whose ID has no view model is not hidden itself: its parent chain is
                // hidden instead. Controls that are not UserControls are skipped.
                IViewModel vm = viewModelFindService.Find(item.ID, this.MethodViewModelStruct);
                if (vm == null)
                {
                    UserControl control = item as UserControl;
                    if (control != null) this.SetControlVisible(control);
                }
            }
            // This runs after the loop, so configuration decides only the check box's own
            // visibility. A parent hidden by the loop stays hidden.
            _bCheckCRG.Visible = this.ConfigData.GCConfig.GCCRG.EnableOvenCRG.GetBoolValue();

            _expandOvenCoolingRate.Visible = true;

            _pnlLinkOven.Visible = _bCheckLinkOven.Visible;
            // The hidden row's height is taken off the group box. For example, a height of 369
            // with a 25-pixel row becomes 344.
            if (!_pnlLinkOven.Visible) _expandTempPrg.Size = new System.Drawing.Size(
                this._expandTempPrg.Size.Width, this._expandTempPrg.Size.Height - this._pnlLinkOven.Size.Height);
        }

        /// <summary>
        /// Recursion first hides ancestors reached through group-box panels or unnamed parents,
        /// then hides this control's parent. It stops at a null parent. For a control inside the
        /// cooling-rate panel, this hides the cooling-rate box and then the panel.
        /// </summary>
        private void SetControlVisible(Control control)
        {
            Control parent = control.Parent;
            if (parent == null) return;
            if (parent is UltraExpandableGroupBoxPanel || parent.Name == "")
            {
                SetControlVisible(parent);
            }
            parent.Visible = false;
        }

        public override bool ValidateUI()
        {
            bool result = base.ValidateUI();

            if (result)
            {
                ViewModelFindService viewModelFindService = new ViewModelFindService();
                IViewModel tempValue = viewModelFindService.Find(this._dblTemp.ID, MethodViewModelStruct);
                if (tempValue != null)
                {
                    // A non-empty Error string on the temperature view model fails validation. A
                    // missing view model keeps the base result.
                    result = string.IsNullOrEmpty(tempValue.Error);
                }
            }
            return result;
        }



        private void ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // The judge may cancel the expand or collapse through e.
            JudgeExpandedStateChangeable(sender, e);
        }
       
        internal void SetExpectedTraceSender(GCZExpectedTraceSender ovenSender)
        {
            // The grid keeps this sender for its own use.
            _gridTempPrg.SetSender(ovenSender);
        }

    }
}
