/*
 * The control shows and edits the configuration of one AFT module, chosen by the number passed to
 * the constructor. The constructor looks up the matching module among the four AFT configs and
 * gives each input control the ID of its setting. UpdateUI then resolves those IDs against the
 * view model passed in. On its first successful call it also finds the APC flow unit on the AFT's
 * port, hides restrictor groups according to the AFT type, shrinks the containers to match and
 * sets the dialog title. The _initialized flag keeps that one-time work from repeating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericData;
    using Calvetix.GCGenericUI;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;

    /// <summary>
    /// AFT config contents UI class
    /// </summary>
    public partial class AftUIContents : ConfigUIBase, IRootDataUI
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aftNo"></param>
        public AftUIContents(AFTNo aftNo)
        {
            // InitializeComponent must run first, because Initialize writes IDs onto the controls
            // it creates.
            InitializeComponent();

            this.DlgTitle = DLG_TITLE_DEFAULT;
            // _aftNo has to be set before Initialize, which compares it with each config entry's
            // AFT number.
            _aftNo = aftNo;

            Initialize();

            // HelpID setting
            _helpID = GC2030HelpID.Config_AFT;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {
            GCZConfigData config = new GCZConfigData();

            // The four module configs are collected so that a single loop can pick the one whose
            // AFTNo equals _aftNo.
            List<AFTModuleConfig> configList = new List<AFTModuleConfig>();
            configList.Add(config.Modules.GCAFTs.AFT1);
            configList.Add(config.Modules.GCAFTs.AFT2);
            configList.Add(config.Modules.GCAFTs.AFT3);
            configList.Add(config.Modules.GCAFTs.AFT4);

            AFTModuleConfig aftConfig = null;
            foreach (var item in configList)
            {
                if (item.AFTNo.GetEnumValue() == _aftNo)
                {
                    aftConfig = item;
                    break;
                }
            }

            // When no entry matches, every control keeps a null ID.
            if (aftConfig == null)
            {
                // not found
                return;
            }

            // These IDs are the keys that UpdateUI passes to findService.Find. The flow controls
            // get their IDs later in UpdateUI, once the port is known.
            _strName.ID = aftConfig.Name.GetID();
            _strType.ID = aftConfig.UnitType.GetID();
            _edropRestrictorNum.ID = aftConfig.Restrictors.NumberOfRestrictors.GetID();
            _dblRes1Length.ID = aftConfig.Restrictors.Restrictor1.Length.GetID();
            _dblRes1InnerDiam.ID = aftConfig.Restrictors.Restrictor1.InnerDiameter.GetID();
            _dblRes2Length.ID = aftConfig.Restrictors.Restrictor2.Length.GetID();
            _dblRes2InnerDiam.ID = aftConfig.Restrictors.Restrictor2.InnerDiameter.GetID();
            _dblRes3Length.ID = aftConfig.Restrictors.Restrictor3.Length.GetID();
            _dblRes3InnerDiam.ID = aftConfig.Restrictors.Restrictor3.InnerDiameter.GetID();

            return;
        }

        #region IRootDataUI メンバ

        /// <summary>
        /// Update UI by ViewModel
        /// </summary>
        /// <param name="viewModel">view model</param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            // Quick hack! Parent class's member variabe value(same as field's value)
            // is null in this function, so I set field's value in parent class's member variable.
            _viewModel = viewModel;

            // The list holds the controls themselves, so flow-control IDs assigned further down
            // are still read by the update loop at the end of this method.
            UIControlGetter getter = new UIControlGetter();
            List<IIDDataUIDesigner> uiList = getter.GetAllIIDDataUIControls(this);

            ViewModelFindService findService = new ViewModelFindService();
            IViewModel foundViewModel;
            if (!_initialized)
            {
                GCZConfigData config = new GCZConfigData();
                List<AFTModuleConfig> configList = new List<AFTModuleConfig>();
                configList.Add(config.Modules.GCAFTs.AFT1);
                configList.Add(config.Modules.GCAFTs.AFT2);
                configList.Add(config.Modules.GCAFTs.AFT3);
                configList.Add(config.Modules.GCAFTs.AFT4);

                AFTModuleConfig aftConfig = null;
                foreach (var item in configList)
                {
                    if (item.AFTNo.GetEnumValue() == _aftNo)
                    {
                        aftConfig = item;
                        break;
                    }
                }

                // Returning here skips every control update and leaves _initialized false, so the
                // next call searches again.
                if (aftConfig == null)
                {
                    // not found
                    return;
                }

                // If the port view model is missing, port keeps the enum's default value and the
                // APC search compares against that. Enum.Parse throws if the stored string is not
                // a member name.
                FlowPort_General port = default(FlowPort_General);
                foundViewModel = findService.Find(aftConfig.APCPort.GetID(), viewModel);
                if (foundViewModel != null)
                {
                    IViewModelString strViewModel = foundViewModel as IViewModelString;
                    port = (FlowPort_General)Enum.Parse(typeof(FlowPort_General), strViewModel.Value);
                }

                bool findFlow = false;
                // Only APC entries whose port has a view model are considered. The first one on
                // the same port supplies the type, zone and slot IDs.
                foreach (var item in config.Modules.GCAPCs.GetAPCConfigList())
                {
                    foundViewModel = findService.Find(item.Port.GetID(), viewModel);
                    if (foundViewModel == null)
                        continue;

                    if (item.Port.GetEnumValue() == port)
                    {
                        _strFlowType.ID = item.UnitType.GetID();
                        _strFlowZone.ID = item.Port.GetID();
                        _strFlowSlot.ID = item.Slot.GetID();

                        findFlow = true;
                        break;
                    }
                }

                // The placeholder group is moved onto the flow group's position so it fills the
                // same spot in the layout.
                if (!findFlow)
                {
                    _grpFlow.Visible = false;

                    // Display "-"
                    _grpFlowBlank.Left = _grpFlow.Left;
                    _grpFlowBlank.Top = _grpFlow.Top;
                    _grpFlowBlank.Visible = true;
                }

                // resizeHeight collects the negative heights of the parts hidden below. For
                // example, BackFlash hiding a 30-pixel count panel and a 60-pixel third group
                // gives -90, so the restrictor group, its panel, the AFT panel and the control
                // each lose 90 pixels.
                int resizeHeight = 0;

                foundViewModel = findService.Find(aftConfig.UnitType.GetID(), viewModel);
                if (foundViewModel != null)
                {
                    IViewModelString strViewModel = foundViewModel as IViewModelString;
                    AFTType type = (AFTType)Enum.Parse(typeof(AFTType), strViewModel.Value);

                    switch (type)
                    {
                        case AFTType.Divider:
                            // A divider keeps its third restrictor only when its port is AUX_APC1.
                            bool visible = (port == FlowPort_General.AUX_APC1);
                            _grpRestrictor3.Visible = visible;
                            if (!visible)
                            {
                                resizeHeight -= _grpRestrictor3.Height;
                            }
                            _grpRestrictor.Height += resizeHeight;
                            _pnlRestrictor.Height += resizeHeight;
                            break;
                        case AFTType.BackFlash:
                            _pnlRestrictorNum.Visible = false;
                            resizeHeight -= _pnlRestrictorNum.Height;

                            _grpRestrictor3.Visible = false;
                            resizeHeight -= _grpRestrictor3.Height;

                            _grpRestrictor.Height += resizeHeight;
                            _pnlRestrictor.Height += resizeHeight;
                            break;
                        case AFTType.HeartCut:
                            _pnlRestrictorNum.Visible = false;
                            resizeHeight -= _pnlRestrictorNum.Height;

                            // With only one restrictor left, its group takes the outer group's
                            // caption followed by a colon.
                            _grpRestrictor1.Text = _grpRestrictor.Text + ":";  // same name
                            _grpRestrictor2.Visible = false;
                            resizeHeight -= _grpRestrictor2.Height;

                            _grpRestrictor3.Visible = false;
                            resizeHeight -= _grpRestrictor3.Height;

                            _grpRestrictor.Height += resizeHeight;
                            _pnlRestrictor.Height += resizeHeight;
                            break;
                        // Switch hides the whole restrictor panel, so only the outer panel and the
                        // control shrink. The inner group is left at its size.
                        case AFTType.Switch:
                            _pnlRestrictor.Visible = false;
                            resizeHeight -= _pnlRestrictor.Height;
                            break;
                    }
                }

                // An unknown type, or a missing type view model, leaves resizeHeight at 0, so
                // nothing changes size.
                _pnlAft.Height += resizeHeight;
                this.Height += resizeHeight;
            }

            // This runs on every call. Controls with a matching view model receive it. The others
            // are hidden if they are UserControls, and nothing here makes them visible again.
            foreach (var ui in uiList)
            {
                foundViewModel = findService.Find(ui.ID, viewModel);
                if (foundViewModel != null)
                {
                    ui.UpdateViewModel(foundViewModel);
                }
                else
                {
                    UserControl userCtrl = ui as UserControl;
                    if (userCtrl != null)
                    {
                        userCtrl.Visible = false;
                    }
                }
            }
            #region Change dialogbox title.
            // Heights above are changed with +=, so setting _initialized here is what stops a
            // second call from shrinking the layout again. The title is taken from the name
            // setting only this once.
            if (!this._initialized)
            {

                foundViewModel = findService.Find(this._strName.ID, viewModel);
                if (foundViewModel != null)
                {
                    IViewModelString strViewModel = foundViewModel as IViewModelString;
                    base.DlgTitle = strViewModel.Value;
                }
                _initialized = true;
            }
            #endregion
        }
        #endregion
    }
}
