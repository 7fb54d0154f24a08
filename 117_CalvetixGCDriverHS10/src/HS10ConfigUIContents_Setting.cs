/*
 * Settings panel that looks up the "HS10BatchConfig" struct in the given view model and binds each
 * child control returned by UIControlGetter to the entry whose ID matches the control's ID.
 * Controls with no matching entry are hidden. The found struct is kept in _viewModel, which
 * OnValidating checks to block validation while it reports an error state.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// ベンダーパネルの設定画面コントロールです。
    /// </summary>
    public partial class HS10ConfigUIContents_Setting : UserControl, IHS10DlgContents
    {

        public HS10ConfigUIContents_Setting(IViewModelStruct viewModel)
        {
            // Child controls must exist before UpdateUI, because it walks them to bind entries.
            InitializeComponent();
            UpdateUI(viewModel);
            DlgTitle = HS10UIResource.ActionSettings;
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            // Only the first entry with this ID is used; if there is none, nothing is bound,
            // _viewModel stays null and validation is never cancelled.
            var hs10viewModel = viewModel.FirstOrDefault(one => one.ID == "HS10BatchConfig") as IViewModelStruct;

            if (hs10viewModel != null)
            {
                _viewModel = hs10viewModel;

                UIControlGetter helper = new UIControlGetter();
                var uiControls = helper.GetAllIIDDataUIControls(this);

                foreach (var oneUI in uiControls)
                {
                    var result = hs10viewModel.FirstOrDefault(one => one.ID == oneUI.ID) as IViewModel;
                    if (result != null)
                    {
                        oneUI.UpdateViewModel(result);
                    }
                    else
                    {
                        // A control is hidden only if it is a UserControl; any other unmatched
                        // control stays visible and unbound.
                        var uiControl = oneUI as UserControl;
                        if (uiControl != null)
                        {
                            uiControl.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validating時にエラーであったらキャンセル。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (_viewModel != null && _viewModel.InErrorState)
            {
                // Cancelling keeps focus on the panel until the struct leaves its error state.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// タイトル IHS10DlgContents Member
        /// </summary>
        public string DlgTitle { get; set; }

        /// <summary>
        /// シャドウ
        /// </summary>
        private IViewModelStruct _viewModel;

        /// <summary>
        /// Help Show
        /// </summary>
        /// <returns></returns>
        public bool ShowHelp()
        {
            return HS10HelpLauncher.ShowHelp(this, HS10Definitions.EnumDefinitions.HS10HelpID.Config_ActionSettings);
        }
    }
}
