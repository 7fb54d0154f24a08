/*
 * Shows the system-check page of the HS10 configuration dialog. On construction it takes the child
 * structure with ID "SystemCheck" from the supplied view model. It binds each ID-bearing input
 * control in this control to the entry with the same ID and hides controls that have no entry. The
 * chosen structure is kept so validation can hold focus here while it reports an error.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    public partial class HS10ConfigUIContents_SystemCheck : UserControl, IHS10DlgContents
    {
        IViewModelStruct _viewModel;

        public HS10ConfigUIContents_SystemCheck(IViewModelStruct viewModel)
        {
            InitializeComponent();
            UpdateUI(viewModel);
            DlgTitle = HS10UIResource.SystemCheck;
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            // If no child has ID "SystemCheck", or that child is not a structure, nothing is bound
            // and _viewModel stays null, so OnValidating never cancels.
            IViewModelStruct dataStruct = viewModel.FirstOrDefault(one => one.ID == "SystemCheck") as IViewModelStruct;
            if (dataStruct != null)
            {
                _viewModel = dataStruct;

                // IIDDataUIDesignerの更新
                UIControlGetter getter = new UIControlGetter();
                List<IIDDataUIDesigner> UIControls = getter.GetAllIIDDataUIControls(this);
                UserControl uctrl;
                foreach(IIDDataUIDesigner oneUI in UIControls)
                {
                    IViewModelStruct settingData = dataStruct;
                    // Controls match by ID, e.g. the designer's "HS10Config_NeedleTimes" field
                    // binds to the entry whose ID is that string.
                    IViewModel oneViewModel = settingData.FirstOrDefault(one => one.ID == oneUI.ID);
                    if (oneViewModel != null)
                    {
                        oneUI.UpdateViewModel(oneViewModel);
                    }
                    else
                    {
                        // A matching control that is not a UserControl stays visible even when
                        // unmatched.
                        uctrl = oneUI as UserControl;
                        if (uctrl != null)
                        {
                            uctrl.Visible = false;
                        }
                    }
                }
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (_viewModel != null && _viewModel.InErrorState)
            {
                // Cancelling keeps focus on this page while the stored structure is in an error
                // state.
                e.Cancel = true;
            }
        }
        #region Implementation of IHS10DlgContents

        public string DlgTitle { get; set; }

        public bool ShowHelp()
        {
            return HS10HelpLauncher.ShowHelp(this, HS10Definitions.EnumDefinitions.HS10HelpID.Config_SystemCheck);
        }

        #endregion
    }

}
