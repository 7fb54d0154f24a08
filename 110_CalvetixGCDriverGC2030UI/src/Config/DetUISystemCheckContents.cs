/*
 * Detector system-check settings panel holding a single ECD frequency field and an initialize
 * button. The constructor builds the controls, and Initialize then binds the field to the ECD
 * frequency ID of the Det1–Det4 module whose port matches. UpdateUI binds every ID-bearing control
 * to its view model entry and hides any control that has no entry. The button resets the bound
 * value to DefaultThreshold.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    public partial class DetUISystemCheckContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// This is the value the initialize button writes into the ECD frequency view model. For
        /// example, a current value of 55 becomes 40.
        /// </summary>
        private static int DefaultThreshold = 40;

        private DetNo _port;

        private System.ComponentModel.IContainer components;
        private IntUI _intEcdFrequency;
        private Infragistics.Win.Misc.UltraButton _btnInitialize;

        
        /// <summary>
        /// The order is required here. InitializeComponent creates the field, Initialize gives it
        /// its ID, and only then can UpdateUI look that ID up in the view model.
        /// </summary>
        public DetUISystemCheckContents(DetNo port, IViewModelStruct viewModel)
        {
            InitializeComponent();

            this.DlgTitle = ConfigUIResources.DlgTitle_DetSystemCheck;
            this._viewModel = viewModel;
            _port = port;

            Initialize();

            this.UpdateUI(_viewModel);

            _helpID = GC2030HelpID.Config_Det_SystemCheck;
        }

        /// <summary>
        /// UI初期化
        /// </summary>
        private void Initialize()
        {
            var data = new GCZConfigData();
            var detModuleConfigs = new List<DetModuleConfig>();
            detModuleConfigs.Add(data.Modules.GCDets.Det1);
            detModuleConfigs.Add(data.Modules.GCDets.Det2);
            detModuleConfigs.Add(data.Modules.GCDets.Det3);
            detModuleConfigs.Add(data.Modules.GCDets.Det4);

            DetModuleConfig moduleConfig = null;
            // The loop stops at the first of Det1..Det4 whose port enum equals _port. Any later
            // module on the same port is ignored.
            foreach (var config in detModuleConfigs)
            {
                if (config.Port.GetEnumValue() == _port)
                {
                    moduleConfig = config;
                    break;
                }
            }

            // When no module has this port, the field's ID stays null, as InitializeComponent set
            // it.
            if (moduleConfig == null)
            {
                return;
            }

            this._intEcdFrequency.ID = moduleConfig.ECDFrequency.GetID();
        }

        public void UpdateUI(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;

            var controlGetter = new UIControlGetter();

            // Each control returned here is resolved by its ID against the current view model.
            var controls = controlGetter.GetAllIIDDataUIControls(this);

            var viewModelFinder = new ViewModelFindService();
            foreach (var control in controls)
            {
                var viewModelControl = viewModelFinder.Find(control.ID, viewModel);
                if (viewModelControl != null)
                {
                    control.UpdateViewModel(viewModelControl);
                }
                else
                {

                    // A control without a matching view model entry is hidden rather than shown
                    // unbound, but only when it is a UserControl.
                    var anyControl = control as UserControl;
                    if (anyControl != null)
                    {
                        anyControl.Visible = false;
                    }

                }
            }
        }

        private void _btnInitialize_Click(object sender, EventArgs e)
        {
            var viewModelFinder = new ViewModelFindService();
            
            var control = viewModelFinder.Find(this._intEcdFrequency.ID,_viewModel);
            // The button does nothing when the setting is absent or disabled, so a disabled value
            // is never overwritten.
            if (control == null || !control.Enabled)
            {
                return;
            }

            var intSetting = control as IViewModelInt;
            intSetting.Value = DefaultThreshold;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetUISystemCheckContents));
            this._btnInitialize = new Infragistics.Win.Misc.UltraButton();
            this._intEcdFrequency = new IntUI();
            this.SuspendLayout();
            // 
            // _btnInitialize
            // 
            resources.ApplyResources(this._btnInitialize, "_btnInitialize");
            this._btnInitialize.Name = "_btnInitialize";
            this._btnInitialize.Click += new System.EventHandler(this._btnInitialize_Click);
            // 
            // _intEcdFrequency
            // 
            resources.ApplyResources(this._intEcdFrequency, "_intEcdFrequency");
            this._intEcdFrequency.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intEcdFrequency.DisplayString = "ECD frequency (Cell check):";
            this._intEcdFrequency.ID = null;
            this._intEcdFrequency.LabelVisible = true;
            this._intEcdFrequency.LabelWidth = 160;
            this._intEcdFrequency.Name = "_intEcdFrequency";
            this._intEcdFrequency.ReadOnly = false;
            this._intEcdFrequency.TextBoxWidth = 80;
            // 
            // DetUISystemCheckContents
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btnInitialize);
            this.Controls.Add(this._intEcdFrequency);
            this.Name = "DetUISystemCheckContents";
            this.ResumeLayout(false);
        }
    }
}
