/*
 * A settings panel for the system-check thresholds of the column oven and the Inj2 heater. The
 * constructor reads three field IDs from a fresh config, binds the two threshold controls to them,
 * and calls UpdateUI at once with the view model it was given. UpdateUI relabels the Inj2 row with
 * the current Inj2 name, binds or hides each control, and the first time the Inj2 row is hidden it
 * shortens the group box and moves the Initialize button up. The Initialize button writes the
 * default threshold into each threshold model that exists and is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// System Check一般設定UI
    /// </summary>
    public partial class GeneralUISystemCheckContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// Value the Initialize button writes into every enabled threshold model it finds.
        /// </summary>
        private static int DefaultThreshold = 100;

        /// <summary>
        /// The three IDs below are read once in the constructor and never change afterwards.
        /// </summary>
        private readonly string _columnOvenCRGUsedTimeID;
        private readonly string _inj2CRGUsedTimeID;
        private readonly string _inj2NameID;

        /// <summary>
        /// True once the layout has been shortened for the hidden Inj2 row.
        /// </summary>
        private bool _inj2RowCollapsed;

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        /// <param name="viewModel"></param>
        public GeneralUISystemCheckContents(IViewModelStruct viewModel)
        {
            // Must come first, because Initialize and UpdateUI both work on controls that it
            // creates.
            InitializeComponent();

            GCZConfigData cfg = new GCZConfigData();
            _columnOvenCRGUsedTimeID = cfg.GCConfig.GCCRG.SystemCheckSettings.OvenCRGThreshold.GetID();
            _inj2CRGUsedTimeID = cfg.GCConfig.GCCRG.SystemCheckSettings.Inj2CRGThreshold.GetID();
            _inj2NameID = cfg.Modules.GCInjs.Inj2.Name.GetID();

            DlgTitle = ConfigUIResources.DlgTitle_GeneralSystemCheck;
            _viewModel = viewModel;
            // IDs are assigned before the first UpdateUI so the binding loop can find a view model
            // for each control.
            this.Initialize();
            this.UpdateUI(_viewModel);
            _helpID = GC2030Definitions.GC2030HelpID.Config_GCGeneral_SystemCheck_CRG;
        }
        
        private void Initialize()
        {
            // The column oven row shows resource text rather than the designer's DisplayString.
            _intColumnOven.OverrideDisplayString = ConfigUIResources.OvenCRG;
            _intColumnOven.UseOverrideDisplayString = true;
            _intColumnOven.ID = _columnOvenCRGUsedTimeID;
            _intHeaterInj2.ID = _inj2CRGUsedTimeID;
        }

        /// <summary>
        /// Interface IRootDataUI member
        /// </summary>
        /// <param name="viewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            _viewModel = viewModel;

            UIControlGetter ctrlGetter = new UIControlGetter();
            List<IIDDataUIDesigner> uiControls = ctrlGetter.GetAllIIDDataUIControls(this);
            ViewModelFindService viewModeler = new ViewModelFindService();

            // If no Inj2 name model exists, an empty string goes into the label format.
            IViewModelString inj2Name_viewModel = viewModeler.Find(this._inj2NameID, viewModel) as IViewModelString;
            string inj2Name = inj2Name_viewModel != null ? inj2Name_viewModel.Value : string.Empty;
            // Rebuilt on every UpdateUI call, so the label follows the Inj2 name currently held in
            // the view model.
            this._intHeaterInj2.OverrideDisplayString = string.Format(ConfigUIResources.Inj2CRG, inj2Name);
            this._intHeaterInj2.UseOverrideDisplayString = true;
            
            foreach (IIDDataUIDesigner oneCtrl in uiControls)
            {
                IViewModel oneViewModel = viewModeler.Find(oneCtrl.ID, viewModel);
                if (oneViewModel != null)
                {
                    oneCtrl.UpdateViewModel(oneViewModel);
                }
                else
                {
                    // Controls without a matching view model are hidden, but only when they are
                    // UserControls.
                    UserControl asCtrl = oneCtrl as UserControl;
                    if (asCtrl != null)
                    {
                        asCtrl.Visible = false;
                    }
                }
            }

            //Inj2 CRG SystemCheckの表示
            if (_intHeaterInj2.Visible == false && !_inj2RowCollapsed)
            {
                // The flag is set first; once set, the layout is never shrunk again and never
                // restored, even if the row becomes visible later.
                _inj2RowCollapsed = true;
                // Group and button move by one row height: for a 22-pixel row, a 100-pixel group
                // becomes 78 and a button at Y=70 moves to 48.
                int adjCrt = this._intHeaterInj2.Size.Height;
                Size groupSize = _grpCoolantConsumption.Size;
                groupSize.Height = groupSize.Height - adjCrt;
                _grpCoolantConsumption.Size = groupSize;

                Point buttonPoint = _btnInitialize.Location;
                buttonPoint.Y = buttonPoint.Y - adjCrt;
                _btnInitialize.Location = buttonPoint;
            }
        }

        /// <summary>
        /// Looks each model up again from the stored view model, so it acts on the structure passed
        /// to the latest UpdateUI.
        /// </summary>
        private void _btnInitialize_Click(object sender, EventArgs e)
        {
            ViewModelFindService viewModleFinder = new ViewModelFindService();
            IViewModel viewModel = viewModleFinder.Find(_intColumnOven.ID, this._viewModel);
            // A model that is missing or disabled keeps its current value.
            if ((viewModel != null) && viewModel.Enabled)
            {
                IViewModelInt model = viewModel as IViewModelInt;
                model.Value = DefaultThreshold;
            }

            viewModel = viewModleFinder.Find(_intHeaterInj2.ID, this._viewModel);
            if ((viewModel != null) && viewModel.Enabled)
            {
                IViewModelInt model = viewModel as IViewModelInt;
                model.Value = DefaultThreshold;
            }
        }
    }
}
