/*
 * A popup UserControl that lets the user pick an autosampler injection mode, shown as picture
 * options, and a solvent flush mode, and binds both choices to method view-model values. The call
 * order matters: SetMethodData stores the lookup IDs, ConstructUI trims the options to the
 * installed hardware and sizes the control, and UpdateViewModel then binds the controls using
 * those stored IDs. If UpdateViewModel runs before SetMethodData, the IDs are still null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// インジェクション選択モード用  UserControl
    /// </summary>
    public partial class AutosamplerInjectionModePopupControl : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        /// <summary>
        /// The same margin is taken off the option column width in the constructor and added to the
        /// panel height in ConstructUI.
        /// </summary>
        private static readonly int OFFSET_PANEL_HEIGHT = 5;

        private AOCMethod _idRefMethodData;
        private ViewModelFindService _service = new ViewModelFindService();
        private IViewModelStruct _viewModel;

        private string _id;
        private bool _isReadOnly;
        private string _injModeId;
        private string _solventWashId;

        /// <summary> 
        /// コンストラクター
        /// </summary>
        public AutosamplerInjectionModePopupControl()
        {
            InitializeComponent();
            // The images are added in the same order as the five injection-mode items in the
            // designer, because the items below take their images by matching index.
            _injImageList.Images.Add(AOCInjModeFigure.AOC_InjMode_Normal);
            _injImageList.Images.Add(AOCInjModeFigure.AOC_InjMode_SAS);
            _injImageList.Images.Add(AOCInjModeFigure.AOC_InjMode_SS);
            _injImageList.Images.Add(AOCInjModeFigure.AOC_InjMode_SASAS);
            _injImageList.Images.Add(AOCInjModeFigure.AOC_InjMode_SSS);

            // Setting the minimum and maximum column width to the same value fixes a single
            // column, so the five options stack vertically.
            int width = _injModeOptionSet.Size.Width - OFFSET_PANEL_HEIGHT;
            SetOptionSetColumnWidth(width, width);
            SetOptionSetImageAlignment(Infragistics.Win.HAlign.Center, Infragistics.Win.VAlign.Middle);

            _injModeOptionSet.Items[0].Appearance.Image = _injImageList.Images[0];
            _injModeOptionSet.Items[1].Appearance.Image = _injImageList.Images[1];
            _injModeOptionSet.Items[2].Appearance.Image = _injImageList.Images[2];
            _injModeOptionSet.Items[3].Appearance.Image = _injImageList.Images[3];
            _injModeOptionSet.Items[4].Appearance.Image = _injImageList.Images[4];
        }

        /// <summary>
        /// メソッドデータのセット
        /// </summary>
        public void SetMethodData(AOCMethod refAocMethod)
        {
            _idRefMethodData = refAocMethod;

            // Only the IDs are kept here. The live view-model entries are looked up by these IDs
            // each time Initialize runs.
            _injModeId = refAocMethod.Mode.InjMode.GetID();
            _solventWashId = refAocMethod.Mode.SolventWashTimes.GetID();
        }

        /// <summary>
        /// インジェクションデバイスの設定に合わせてUIを構成
        /// </summary>
        public void ConstructUI(AutoSamplerModuleConfig module, IViewModelStruct viewModel, ELineNo lineNo)
        {
            _viewModel = viewModel;
            // Only an AOC20s sampler counts as a present sampler.
            bool existSampler = (module.SamplerInfo.UnitType.GetEnumValue() == EAOCSamplerType.AOC20s);
            EAOCType type = module.AOCInfo.UnitType.GetEnumValue();

            // These configurations cannot use the last two modes, the ones with a standard step
            // (Slvt_Air_Std_Air_Smpl_Air and Slvt_Std_Smpl_Air), so both are dropped.
            if ((type == EAOCType.AOC20i) || 
                ((type == EAOCType.AOC20dMaster) && (existSampler == false)) || 
                ((type == EAOCType.AOC20dSlave) && (existSampler == false)))
            {
                // Removing at Count - 1 twice takes off the last two items, the fifth and then the
                // fourth, and leaves the first three.
                _injModeOptionSet.Items.Remove(_injModeOptionSet.Items.Count - 1);
                _injModeOptionSet.Items.Remove(_injModeOptionSet.Items.Count - 1);

                // Each removed row is one image height plus the vertical spacing. With spacing 6
                // and an image height h, the option set shrinks by 2h + 12.
                int height = _injModeOptionSet.Height;
                height -= (_injImageList.ImageSize.Height + _injModeOptionSet.ItemSpacingVertical) * 2;
                _injModeOptionSet.Height = height;
            }

            // The control's height follows the table panel so the popup fits whatever option rows
            // remain.
            Size size = this.Size;
            size.Height = _tableLayoutPanel.Size.Height + OFFSET_PANEL_HEIGHT;
            this.Size = size;
        }

        /// <summary>
        /// ユーザインタフェースコントロールの初期化
        /// </summary>
        /// <param name="viewModel">GC全体管理モデル</param>
        private void Initialize(IViewModelStruct viewModel)
        {
            IViewModelString injMode;
            IViewModelString solventWash;

            // If the ID is not found, the earlier bindings are left as they were.
            injMode = _service.Find(_injModeId, viewModel) as IViewModelString;
            if (injMode != null)
            {
                // Clearing first keeps a repeated UpdateViewModel from adding a second binding to
                // the same property, which WinForms rejects.
                DataBindings.Clear();
                DataBindings.Add("ReadOnly", injMode, "ReadOnly");
                DataBindings.Add("Enabled", injMode, "Enabled");

                _injModeOptionSet.DataBindings.Clear();
                // The option's DataValue strings are written straight into the view-model string
                // as soon as the selection changes.
                _injModeOptionSet.DataBindings.Add("Value", injMode, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
                _injModeOptionSet.DataBindings.Add("Enabled", injMode, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // The solvent lookup is independent of the injection-mode one, so either binding can
            // be set up without the other.
            solventWash = _service.Find(_solventWashId, viewModel) as IViewModelString;
            if (solventWash != null)
            {
                _solventOptionSet.DataBindings.Clear();
                _solventOptionSet.DataBindings.Add("Value", solventWash, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
                _solventOptionSet.DataBindings.Add("Enabled", solventWash, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// 内部の UltraOptionSetのItemに対し
        /// 画像の配置方向を指定する。
        /// </summary>
        private void SetOptionSetImageAlignment(
            Infragistics.Win.HAlign hAlign,
            Infragistics.Win.VAlign vAlign)
        {
            _injModeOptionSet.ItemAppearance.ImageHAlign = hAlign;
            _injModeOptionSet.ItemAppearance.ImageVAlign = vAlign;
        }

        /// <summary>
        /// 内部の UltraOptionSetのItemの列幅を指定する。
        /// </summary>
        /// <param name="minWidth">最小幅</param>
        /// <param name="maxWidth">最大幅</param>
        private void SetOptionSetColumnWidth(int minWidth, int maxWidth)
        {
            _injModeOptionSet.MaxColumnWidth = maxWidth;
            _injModeOptionSet.MinColumnWidth = minWidth;
        }

        /// <summary>
        /// ViewModel の変更を監視するインターフェース
        /// </summary>
        /// <param name="viewModel">GC全体管理モデル</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            // Any view model that is not a struct hides the popup and leaves the existing bindings
            // untouched.
            IViewModelStruct newViewModel = viewModel as IViewModelStruct;
            if (newViewModel == null)
            {
                this.Visible = false;
                return;
            }

            this.Visible = true;
            this.Initialize(newViewModel);
        }

        #region IIDDataUIDesigner Member

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 表示形式（未使用）
        /// </summary>
        public string DisplayString
        {
            // The getter always returns this fixed text, and assignments are ignored.
            get { return "(no use)"; }
            set { }
        }

        /// <summary>
        /// 読み取り専用か？
        /// </summary>
        public bool ReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        #endregion
    }
}
