/*
 * Fills a system-check settings page from a view-model tree and keeps validation from passing
 * while that data reports an error. The constructor builds the designer controls and gives the
 * reference-pressure control an ID derived from the needle-check pressure control's ID. It then
 * calls UpdateUI, which finds the "SystemCheck" child, binds each ID-bearing control to the
 * matching entry in that child, and hides unmatched user controls. UpdateUI also stores that
 * child, which OnValidating reads later.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20
{
    public partial class HS20ConfigUIContents_SystemCheck : UserControl, IHS20DlgContents
    {
        #region メンバ変数

        /// <summary>
        /// Set only when UpdateUI finds the "SystemCheck" child; otherwise it stays null and
        /// OnValidating never cancels.
        /// </summary>
        private IViewModelStruct _viewModel = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ダイアログを初期化する。
        /// </summary>
        /// <param name="viewModel">表示するビューモデル</param>
        public HS20ConfigUIContents_SystemCheck(IViewModelStruct viewModel)
        {
            InitializeComponent();

            // Must run before UpdateUI, which looks up this ID; for example,
            // "HS20Config_NeedleCheckPressure" becomes
            // "HS20Config_NeedleCheckPressureReferencePressure".
            _referencePressureUI.ID = _needleCheckPressure.ID + "ReferencePressure";

            this.UpdateUI(viewModel);

            this.DlgTitle = HS20UIResource.SystemCheck;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// UIをビューモデルで更新する。
        /// </summary>
        /// <param name="viewModel"></param>
        private void UpdateUI(IViewModelStruct viewModel)
        {
            IViewModelStruct vm = viewModel.FirstOrDefault(one => one.ID == "SystemCheck") as IViewModelStruct;
            if (vm != null)
            {
                _viewModel = vm;

                UIControlGetter getter = new UIControlGetter();
                List<IIDDataUIDesigner> controls = getter.GetAllIIDDataUIControls(this);
                foreach (IIDDataUIDesigner oneUI in controls)
                {
                    IViewModel oneVM = vm.FirstOrDefault(one => one.ID == oneUI.ID);
                    if (oneVM != null)
                    {
                        oneUI.UpdateViewModel(oneVM);
                    }
                    else
                    {
                        // Unmatched controls that are not UserControls stay visible.
                        if (oneUI is UserControl)
                        {
                            ((UserControl)oneUI).Visible = false;
                        }
                    }
                }

                // Unlike the other controls, this entry is searched in the top-level viewModel,
                // not in the "SystemCheck" child.
                IViewModel vmReferencePressure = viewModel.FirstOrDefault(one => one.ID == _referencePressureUI.ID);
                if (vmReferencePressure != null)
                {
                    _referencePressureUI.Visible = true;
                    _referencePressureUI.UpdateViewModel(vmReferencePressure);
                }
                
                IViewModel vmNeedleCheckPressure = vm.FirstOrDefault(one => one.ID == _needleCheckPressure.ID);
                if (vmNeedleCheckPressure != null)
                {
                    // Shows or hides the whole panel, so the reference pressure display follows
                    // this flag too.
                    if (vmNeedleCheckPressure.Enabled)
                        _panelNeedleCheckPressure.Show();
                    else
                        _panelNeedleCheckPressure.Hide();
                }
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (_viewModel != null && _viewModel.InErrorState)
            {
                // Cancelling keeps focus on this page while the view model reports an error.
                e.Cancel = true;
            }
        }

        #region IHS20DlgContents

        /// <summary>
        /// ダイアログのタイトル
        /// </summary>
        public string DlgTitle { get; set; }

        /// <summary>
        /// ヘルプの表示
        /// </summary>
        /// <returns>実行できたか否か</returns>
        public bool ShowHelp()
        {
            return HS20HelpLauncher.ShowHelp(
                this, HS20Definitions.EnumDefinitions.HS20HelpID.Config_SystemCheck);
        }

        #endregion

        #endregion

    }
}
