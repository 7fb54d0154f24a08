/*
 * A two-state command button that sends one of two command view models depending on a boolean
 * State, and shows a matching image and tooltip. UpdateUI finds the commands by ID and binds
 * EnableValue and State to the "Value" of view models found by ID. The State and EnableValue
 * setters then refresh the inner button's tooltip, image, border and enabled flag. SetUIMode
 * switches between small and large sizes. A click can ask for Yes/No confirmation before calling
 * SendXML. Clicks do nothing until UpdateUI has set the command view models, because both are null
 * before then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Infragistics.Win;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    /// <summary>
    /// 2状態を持つ制御用ボタンです
    /// </summary>
    public partial class SoftSWCommandButton : UserControl, IRootDataUIDirectControl, IRootDataUIStatus
    {
        /// <summary>
        /// DualStateが1のときに実行されるViewModelのIDを指定します
        /// </summary>
        public string ID_CMD_State1 { get; set; }
        
        /// <summary>
        /// DualStateが0のときに実行されるViewModelのIDを指定します
        /// </summary>
        public string ID_CMD_State2 { get; set; }

        /// <summary>
        /// 現在のDual Stateを返すViewModel
        /// </summary>
        public string ID_State { get; set; }

        /// <summary>
        /// 利用可否状態のIDを指定する
        /// </summary>
        public string ID_EnableState { get; set; }

        /// <summary>
        /// ボタンに表示されるイメージ
        /// </summary>
        public Image Image_State1 { get; set; }

        /// <summary>
        /// ボタンに表示されるイメージ
        /// </summary>
        public Image Image_State1L { get; set; }

        /// <summary>
        /// ボタンに表示されるイメージ
        /// </summary>
        public Image Image_State2 { get; set; }

        /// <summary>
        /// ボタンに表示されるイメージ
        /// </summary>
        public Image Image_State2L { get; set; }


        /// <summary>
        /// ボタンクリック時に確認メッセージを表示する
        /// </summary>
        public bool ConfirmExeState1 { get; set; }

        /// <summary>
        /// ボタンクリック時の確認メッセージ。
        /// </summary>
        [Localizable(true)]
        public string ConfirmMsgState1 { get; set; }

        /// <summary>
        /// ボタンクリック時に確認メッセージを表示する
        /// </summary>
        public bool ConfirmExeState2 { get; set; }

        /// <summary>
        /// ボタンクリック時の確認メッセージ。
        /// </summary>
        [Localizable(true)]
        public string ConfirmMsgState2 { get; set; }

        /// <summary>
        /// Reads and writes the inner button's shared Appearance object directly, so the value
        /// applies immediately to the enabled state.
        /// </summary>
        public Color Style_EnableBackColor
        {
            get
            {
                return this._btnCommand.Appearance.BackColor;
            }

            set
            {
                this._btnCommand.Appearance.BackColor = value;
            }
        }

        public Color Style_DisableBackColor
        {
            get
            {
                return this._btnCommand.Appearance.BackColorDisabled;
            }

            set
            {
                this._btnCommand.Appearance.BackColorDisabled = value;
            }
        }

        /// <summary>
        /// Stored only here and applied by UpdateButtonEnabled, so a new border color shows only
        /// after EnableValue is set again.
        /// </summary>
        public Color Style_EnableBorderColor { get; set; }

        public Color Style_DisableBorderColor { get; set; }

        public Color Style_HotTrackBackColor
        {
            get
            {
                return this._btnCommand.HotTrackAppearance.BackColor;
            }

            set
            {
                this._btnCommand.HotTrackAppearance.BackColor = value;
            }
        }

        public Color Style_PressBackColor
        {
            get
            {
                return this._btnCommand.PressedAppearance.BackColor;
            }

            set
            {
                this._btnCommand.PressedAppearance.BackColor = value;
            }
        }

        /// <summary>
        /// The State setter replaces this text with the current command's DisplayName whenever
        /// State actually changes.
        /// </summary>
        [Localizable(true)]
        public string ToolTipText
        {
            get
            {
                return _toolTip.GetToolTip(this._btnCommand);
            }

            set
            {
                _toolTip.SetToolTip(this._btnCommand, value);
            }
        }

        /// <summary>
        /// Replaces the designer colors with the ButtonColorConst palette. The enabled back color
        /// is derived from DISABLE_COLOR through ColorFactory.Create with factor 1.25, and the
        /// pressed color from HOTTRACK_COLOR with factor 1.14. Derived classes can override this to
        /// use another palette.
        /// </summary>
        protected virtual void SetUpColor()
        {
            ColorFactory colorFactory = new ColorFactory();
            Style_EnableBackColor = colorFactory.Create(ButtonColorConst.DISABLE_COLOR, 1.25);

            Style_DisableBackColor = ButtonColorConst.DISABLE_COLOR;

            Style_EnableBorderColor = ButtonColorConst.ENABLE_BORDER_COLOR;

            Style_DisableBorderColor = ButtonColorConst.DISABLE_BORDER_COLOR;

            Style_HotTrackBackColor = ButtonColorConst.HOTTRACK_COLOR;

            Style_PressBackColor = colorFactory.Create(ButtonColorConst.HOTTRACK_COLOR, 1.14);
        }

        /// <summary>
        /// The control starts enabled and in Small mode, which matches the designer's 30x30 button.
        /// </summary>
        private bool _isEnabled = true;
        private EUISizeMode _sizeMode = EUISizeMode.Small;

        public SoftSWCommandButton()
        {
            InitializeComponent();
            // Must come after InitializeComponent because the Style_ setters dereference
            // _btnCommand and its Appearance objects.
            SetUpColor();
        }

        /// <summary>
        /// A true State selects the State1 images and false selects the State2 images; Large mode
        /// picks the "L" variants. For example, Large with State false returns Image_State2L. The
        /// result is null when that image was never assigned.
        /// </summary>
        private Image GetCurrentImage()
        {
            if (_sizeMode == EUISizeMode.Large)
            {
                return _dualState ? Image_State1L : Image_State2L;
            }
            else
            {
                return _dualState ? Image_State1 : Image_State2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs even when disposing is false. The four images are disposed here, so an Image
            // instance shared with other code is unusable after this control is disposed.
            OnDispose();

            base.Dispose(disposing);
        }

        private void OnDispose()
        {
            if (Image_State1 != null) Image_State1.Dispose();
            if (Image_State1L != null) Image_State1L.Dispose();
            if (Image_State2 != null) Image_State2.Dispose();
            if (Image_State2L != null) Image_State2L.Dispose();
        }

        #region 使用するデータ項目（※　状態などを返すViewModel）

        /// <summary>
        /// The border color is set by hand alongside Enabled because only the back color has a
        /// separate disabled value in Appearance.
        /// </summary>
        private void UpdateButtonEnabled()
        {
            _btnCommand.Enabled = _isEnabled;
            _btnCommand.Appearance.BorderColor =
                _isEnabled ? Style_EnableBorderColor : Style_DisableBorderColor;
        }

        /// <summary>
        /// UpdateUI binds this property to the enable-state view model's "Value", so its setter
        /// runs on each bound update.
        /// </summary>
        public bool EnableValue
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                UpdateButtonEnabled();
            }
        }
        #endregion

        #region Contol側で用意するDual State 状態取得

        private bool _dualState;

        private IDirectControlViewModel _state1CMDViewModel;

        private IDirectControlViewModel _state2CMDViewModel;

        /// <summary>
        /// Bound to the state view model's "Value" by UpdateUI. True selects the State1 command,
        /// image and confirmation settings; false selects the State2 ones.
        /// </summary>
        public bool State
        {
            get
            {
                return _dualState;
            }
            set
            {
                // Setting the current value again does nothing. Because _dualState starts false,
                // an initial false leaves the tooltip unset, and UpdateUI sets the image itself.
                if (_dualState == value)
                {
                    return;
                }

                _dualState = value;
                var vm = value ? _state1CMDViewModel : _state2CMDViewModel;
                // An empty tooltip is used when no command view model matched the ID.
                var tip = vm != null ? vm.DisplayName : string.Empty;

                _toolTip.RemoveAll();
                _toolTip.SetToolTip(_btnCommand, tip);

                _btnCommand.Appearance.ImageBackground = GetCurrentImage();
            }
        }
        #endregion

        #region サイズモードの設定

        /// <summary>
        /// contentsMode is not used. Large selects the button's MaximumSize (40x40), and any other
        /// mode selects MinimumSize (30x30). The control is then sized 2 pixels larger, 42x42 or
        /// 32x32, so the button at (1,1) gets a 1-pixel margin on each side.
        /// </summary>
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            if (_sizeMode == sizeMode)
            {
                return;
            }
            _sizeMode = sizeMode;

            _btnCommand.Size =
                (sizeMode == EUISizeMode.Large) ? _btnCommand.MaximumSize : _btnCommand.MinimumSize;

            var currentImage = GetCurrentImage();
            _btnCommand.Appearance.ImageBackground = currentImage;

            this.Size = new Size(_btnCommand.Width + 2, _btnCommand.Height + 2);
        }

        #endregion

        #region UI実装用

        public void UpdateUI(
            IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Without a State1 command ID the control is disabled, and no bindings or command
            // lookups are made.
            if (string.IsNullOrEmpty(ID_CMD_State1))
            {
                EnableValue = false;
                return;
            }

            var finder = new ViewModelFindService();

            var vmEnableState = finder.Find(ID_EnableState, viewModel);
            if (vmEnableState == null)
            {
                EnableValue = false;
                return;
            }
            // Clearing first lets UpdateUI run more than once; WinForms throws if the same
            // property is bound twice.
            this.DataBindings.Clear();
            this.DataBindings.Add("EnableValue", vmEnableState, "Value");

            // If several commands share an ID, the first one is used; if none matches, the result
            // is null and clicks in that state send nothing.
            _state1CMDViewModel =
                commandViewModel.FirstOrDefault(one => one.ID == ID_CMD_State1);

            _state2CMDViewModel =
                commandViewModel.FirstOrDefault(one => one.ID == ID_CMD_State2);

            //dual stateを取得するViewModelが存在すれば、バインドする
            var vmState = finder.Find(ID_State, viewModel);
            // Without a state view model, State is not bound and keeps its current value.
            if (vmState != null)
            {
                this.DataBindings.Add("State", vmState, "Value");
            }

            // Set explicitly because the State setter returns early when the bound value equals
            // the current one.
            var image = GetCurrentImage();
            _btnCommand.Appearance.ImageBackground = image;
        }
        #endregion

        #region ボタン実装

        /// <summary>
        /// The current state chooses both the confirmation flag and its message, so State true uses
        /// ConfirmExeState1 and ConfirmMsgState1. The dialog caption is the current tooltip text.
        /// </summary>
        private void _ultraButton_Click(object sender, EventArgs e)
        {
            bool confirmExe;
            if (_dualState == true)
            {
                confirmExe = ConfirmExeState1;
            }
            else
            {
                confirmExe = ConfirmExeState2;
            }
            if (confirmExe)
            {
                String confirmMsg;
                if (_dualState == true)
                {
                    confirmMsg = ConfirmMsgState1;
                }
                else
                {
                    confirmMsg = ConfirmMsgState2;
                }
                DialogResult result =
                    MessageBox.Show(confirmMsg, _toolTip.GetToolTip(this._btnCommand), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes cancels the command.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            var cmdVM = _dualState ? _state1CMDViewModel : _state2CMDViewModel;
            if (cmdVM == null)
            {
                return;
            }
            cmdVM.SendXML();
        }
        #endregion
    }
    /// <summary>
    /// Default palette applied by SetUpColor. HOTTRACK_COLOR equals the designer's hot-track back
    /// color.
    /// </summary>
    internal class ButtonColorConst
    {
        public static readonly Color DISABLE_COLOR = Color.FromArgb(84, 88, 92);

        public static readonly Color HOTTRACK_COLOR = Color.FromArgb(76, 90, 131);

        public static readonly Color ENABLE_BORDER_COLOR = Color.FromArgb(152, 205, 255);

        public static readonly Color DISABLE_BORDER_COLOR = Color.FromArgb(69, 72, 76);

        public ButtonColorConst() { }
    }
}
