/*
 * Provides the flat image buttons of the status bar and three ways for a press to act.
 * StatusButtonBase owns the inner button, its size mode and its enabled look, and it routes clicks
 * to the virtual OnButtonClick. The subclasses either raise an event, open a direct control window
 * from a factory, or send a command view model picked by ID. StatusControlledCMDButton binds its
 * enabled state to a bool view model found by ID, and ConnectDisconnectButton also sets that state
 * from the connection and run status. ColorFactory scales a color's channels to make shades.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    /// <summary>
    /// Image button of the system status bar: small (30x30) or large (40x40) image by size mode,
    /// border color by enabled state.
    /// </summary>
    public class StatusButtonBase : UserControl, IRootDataUIStatus
    {
        protected readonly Infragistics.Win.Misc.UltraButton _button = new Infragistics.Win.Misc.UltraButton();
        private bool _isEnabled = true;
        private EUISizeMode _sizeMode = EUISizeMode.Small;
        private Color _enableBorderColor;
        private Color _disableBorderColor;

        public StatusButtonBase()
        {
            _button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            _button.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            // The minimum and maximum sizes double as the small and large button sizes that
            // SetUIMode switches between.
            _button.MinimumSize = new Size(30, 30);
            _button.MaximumSize = new Size(40, 40);
            _button.Size = _button.MinimumSize;
            // The one-pixel offset, together with an outer size two pixels larger than the button,
            // leaves a 1-pixel frame on every side: 30 gives 32 and 40 gives 42.
            _button.Location = new Point(1, 1);
            _button.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _button.Click += (s, e) => OnButtonClick();
            this.Controls.Add(_button);
            this.Size = new Size(32, 32);
        }

        public Color Style_EnableBackColor { get { return _button.Appearance.BackColor; } set { _button.Appearance.BackColor = value; } }
        public Color Style_DisableBackColor { get { return _button.Appearance.BackColorDisabled; } set { _button.Appearance.BackColorDisabled = value; } }
        /// <summary>
        /// Changing either border color repaints the border at once for the current enabled state.
        /// Until they are set, both colors are Color.Empty.
        /// </summary>
        public Color Style_EnableBorderColor { get { return _enableBorderColor; } set { _enableBorderColor = value; UpdateButtonEnabled(); } }
        public Color Style_DisableBorderColor { get { return _disableBorderColor; } set { _disableBorderColor = value; UpdateButtonEnabled(); } }
        public Color Style_HotTrackBackColor { get { return _button.HotTrackAppearance.BackColor; } set { _button.HotTrackAppearance.BackColor = value; } }
        public Color Style_PressBackColor { get { return _button.PressedAppearance.BackColor; } set { _button.PressedAppearance.BackColor = value; } }
        /// <summary>
        /// Setting an image does not show it; UpdateImage, called by SetUIMode and UpdateUI, picks
        /// the image that matches the size mode.
        /// </summary>
        public Image Style_Image { get; set; }
        public Image Style_ImageLarge { get; set; }

        /// <summary>
        /// Whether the button can be pressed.
        /// </summary>
        public bool EnableValue
        {
            get { return _isEnabled; }
            // The setter always reapplies Enabled and the border, even when the value is
            // unchanged. It is also the target of the data binding added in UpdateUI.
            set { _isEnabled = value; UpdateButtonEnabled(); }
        }

        public bool IsEnabled
        {
            get { return EnableValue; }
            set { EnableValue = value; }
        }

        private void UpdateButtonEnabled()
        {
            _button.Enabled = _isEnabled;
            // The border color is the only enabled cue this class draws itself; the back color
            // comes from the appearance's BackColor or BackColorDisabled.
            _button.Appearance.BorderColor = _isEnabled ? _enableBorderColor : _disableBorderColor;
        }

        /// <summary>
        /// Shows the image of the current size mode.
        /// </summary>
        public void UpdateImage()
        {
            _button.Appearance.ImageBackground = (_sizeMode == EUISizeMode.Large) ? Style_ImageLarge : Style_Image;
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            _sizeMode = sizeMode;
            // For example, EUISizeMode.Large gives a 40x40 button in a 42x42 control, and any
            // other mode gives 30x30 in 32x32.
            _button.Size = (sizeMode == EUISizeMode.Large) ? _button.MaximumSize : _button.MinimumSize;
            this.Size = new Size(_button.Width + 2, _button.Height + 2);
            UpdateImage();
        }

        protected virtual void OnButtonClick()
        {
        }
    }

    /// <summary>
    /// Button that raises ClickEvent.
    /// </summary>
    public class SimpleEventButton : StatusButtonBase
    {
        public event EventHandler ClickEvent;

        /// <summary>
        /// Raises ClickEvent only when someone has subscribed, so a press with no listeners does
        /// nothing.
        /// </summary>
        protected override void OnButtonClick()
        {
            if (ClickEvent != null)
            {
                ClickEvent(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Button that opens the direct control window its factory creates.
    /// </summary>
    public class CommandButton : StatusButtonBase
    {
        private IDirectControlUIFactory _factory;
        private ActionFrameUI _frame;

        public bool ConfirmExecution { get; set; }

        public void SetUIFactory(IDirectControlUIFactory factory)
        {
            _factory = factory;
            // A frame that is still open receives the new factory right away; a disposed frame is
            // replaced on the next click.
            if (_frame != null && !_frame.IsDisposed)
            {
                _frame.SetUIFactory(factory);
            }
        }

        protected override void OnButtonClick()
        {
            if (_factory == null)
            {
                return;
            }
            // The frame is reused across clicks, and a new one is created only after the previous
            // one has been disposed, for example after it was closed.
            if (_frame == null || _frame.IsDisposed)
            {
                _frame = new ActionFrameUI();
            }
            // The frame gets the factory again on every click, and a false result means the window
            // is not shown.
            if (_frame.SetUIFactory(_factory) == false)
            {
                return;
            }
            // The form holding the button becomes the owner of the window.
            _frame.Show(this.FindForm());
        }
    }

    /// <summary>
    /// Button that sends the command ID_CMD_Set; enabled by the bool view model ID_EnableState.
    /// </summary>
    public class StatusControlledCMDButton : StatusButtonBase, IRootDataUIDirectControl
    {
        private IDirectControlViewModel _commandViewModel;

        public string ID_CMD_Set { get; set; }
        public string ID_EnableState { get; set; }
        public bool ConfirmExecution { get; set; }

        [Localizable(true)]
        public string ConfirmMessage { get; set; }

        public virtual void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The command view model is chosen by exact ID match. With several matches the first
            // wins, and with none the button is disabled.
            _commandViewModel = commandViewModel.FirstOrDefault(one => one.ID == ID_CMD_Set);
            UpdateImage();
            if (_commandViewModel == null)
            {
                EnableValue = false;
                return;
            }
            var vmEnableState = new ViewModelFindService().Find(ID_EnableState, viewModel);
            // Clearing first lets UpdateUI run again without adding a second binding to
            // EnableValue, which WinForms would reject.
            this.DataBindings.Clear();
            if (vmEnableState != null)
            {
                // The binding writes the view model's Value into EnableValue. When the state is an
                // IViewModelBool, its current value is also copied directly.
                this.DataBindings.Add("EnableValue", vmEnableState, "Value");
                var boolState = vmEnableState as IViewModelBool;
                if (boolState != null)
                {
                    EnableValue = boolState.Value;
                }
            }
        }

        protected override void OnButtonClick()
        {
            if (_commandViewModel == null)
            {
                return;
            }
            if (ConfirmExecution)
            {
                // Any answer other than Yes cancels the command. The message box title is the
                // command's display name.
                var result = MessageBox.Show(ConfirmMessage, _commandViewModel.DisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            _commandViewModel.SendXML();
        }
    }

    /// <summary>
    /// Connect or disconnect button: usable only while the units are not all in that state and no run is going on.
    /// </summary>
    public class ConnectDisconnectButton : StatusControlledCMDButton
    {
        public void UpdateUnifiedState(EGCZUnifiedConnection connectionState, bool isRunning)
        {
            // A run in progress disables the button whatever the connection state is.
            if (isRunning)
            {
                EnableValue = false;
                return;
            }
            // Only the exact ID Connect is treated as connect, and any other ID is treated as
            // disconnect. For example, Connect with AllConnected gives false and with a partial
            // connection gives true, while a disconnect button is false only for NoConnected.
            bool isConnect = (ID_CMD_Set == "Connect");
            EnableValue = isConnect ? connectionState != EGCZUnifiedConnection.AllConnected
                                    : connectionState != EGCZUnifiedConnection.NoConnected;
        }
    }
}

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    /// <summary>
    /// Makes a lighter or darker shade of a color by scaling its red, green and blue parts.
    /// </summary>
    internal class ColorFactory
    {
        public System.Drawing.Color Create(System.Drawing.Color baseColor, double factor)
        {
            // Alpha is kept unchanged; only red, green and blue are scaled by the same factor.
            return System.Drawing.Color.FromArgb(baseColor.A, Scale(baseColor.R, factor), Scale(baseColor.G, factor), Scale(baseColor.B, factor));
        }

        private static int Scale(byte value, double factor)
        {
            // The result is rounded and then clamped to 0–255. For example, 200 × 1.5 = 300
            // becomes 255, and 101 × 0.5 = 50.5 rounds to even as 50.
            return System.Math.Max(0, System.Math.Min(255, (int)System.Math.Round(value * factor)));
        }
    }
}
