/*
 * A base user control for GC2030 configuration dialog pages. It validates the page when OK is
 * pressed and opens the page's help topic. ValidateUI collects every ID-bearing UI control under
 * this control and looks up each control's ID in the protected _viewModel tree. It fails as soon
 * as a matching writable view model reports an error. ShowHelp passes this control and the stored
 * help ID to the help launcher.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    public partial class ConfigUIBase : UserControl, IGC2030DlgContents
    {
        #region フィールド
        /// <summary>
        /// Root view model that ValidateUI searches by control ID; it is not assigned in this
        /// class, so derived pages must set it for any lookup to succeed.
        /// </summary>
        protected IViewModelStruct _viewModel;
        /// <summary>
        /// Help topic used by ShowHelp; defaults to the main config topic and is protected so
        /// derived pages can point to their own topic.
        /// </summary>
        protected GC2030HelpID _helpID = GC2030HelpID.Config_Main;
        #endregion
        // ------------------------------------------------------------------------
        #region プロパティ
        public virtual string DlgTitle { set; get; }
        #endregion
        // ------------------------------------------------------------------------
        #region コンストラクタ
        public ConfigUIBase()
        {
            InitializeComponent();
        }
        #endregion
        // ------------------------------------------------------------------------
        #region メソッド

        /// <summary>
        /// ダイアログの OK ボタンが押されたときにコントロール値の検証を行います
        /// </summary>
        /// <returns>エラーがある場合は False</returns>
        public virtual bool ValidateUI()
        {
            // Starts true, so a page with no bound controls, or whose IDs match no view model,
            // passes validation.
            bool rcode = true;
            // バリデーションチェック対象のインスタンスリストを取得
            UIControlGetter f_idControlGetter = new UIControlGetter();
            List<IIDDataUIDesigner> f_idDataUIList = f_idControlGetter.GetAllIIDDataUIControls(this);

            // バリデーションチェック対象の ViewModel で Writable の場合は、スコープ項目エラーのチェックを行う
            // （エラーがある場合は、ダイアログの OK ボタンが押されたときはエラーダイアログを表示させる）
            ViewModelFindService viewModelService = new ViewModelFindService();
            foreach (IIDDataUIDesigner target in f_idDataUIList)
            {
                // A control whose ID has no matching view model is skipped rather than counted as
                // an error.
                IViewModel f_target = viewModelService.Find(target.ID, _viewModel);
                if (f_target != null)
                {
                    // Only writable view models carry an error state to check; other view models
                    // are ignored.
                    IViewModelWritable f_vmWritable = f_target as IViewModelWritable;
                    if (f_vmWritable != null)
                    {
                        if (f_vmWritable.InErrorState)
                        {
                            rcode = false;
                            // Stops at the first error found, since one error is enough to return
                            // false.
                            break;
                        }
                    }
                }
            }

            return rcode;

        }

        public virtual bool ShowHelp()
        {
            // The result is whatever the launcher reports for this control and topic.
            return GC2030HelpLauncher.ShowHelp(this, _helpID);
        }
        #endregion
    }
}
