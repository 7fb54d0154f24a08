/*
 * Base of the picture buttons on the status screens. UpdateUI looks up the monitored item by
 * ID_Monitor for the tooltip and the BindMonitor hook, and the command by ID_CMD_Set, binding that
 * command's Enabled to IsEnabled; then it redraws the picture. SetUIMode stores the size the
 * button was first laid out with and resizes from it for each mode. Subclasses supply the picture
 * and the click action, and a click reaches them only while IsEnabled is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Picture button of the status screens: it sends the command ID_CMD_Set names, shows the
    /// picture for the size mode, is coloured by the Style_ colours and takes the display name of
    /// the status item ID_Monitor names as its tooltip.
    /// </summary>
    public abstract class ImageCommandButtonBase : UserControl, IRootDataUIDirectControl, IRootDataUIStatus
    {
        /// <summary>
        /// Protected, so subclasses can change the appearance of the inner button directly.
        /// </summary>
        protected readonly Infragistics.Win.Misc.UltraButton _button = new Infragistics.Win.Misc.UltraButton();
        private readonly ToolTip _toolTip = new ToolTip();
        private IDirectControlViewModel _commandViewModel;
        /// <summary>
        /// Empty until the first SetUIMode, which stores the laid-out size here.
        /// </summary>
        private Size _smallSize;
        private bool _isEnabled = true;

        protected ImageCommandButtonBase()
        {
            ContentsMode = EUIContentsMode.Normal;
            SizeMode = EUISizeMode.Small;
            _button.Dock = DockStyle.Fill;
            // The button does not take focus when it is clicked.
            _button.AcceptsFocus = false;
            _button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            // Stretching makes the picture fill the button in both the small and the large size.
            _button.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            _button.Click += new EventHandler(_button_Click);
            Controls.Add(_button);
        }

        public string ID_CMD_Set { get; set; }

        public string ID_Monitor { get; set; }

        /// <summary>
        /// The button can be pressed only while this and the command are enabled.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // The inner button follows the flag, so the binding to the command's Enabled greys
                // the button out as well.
                _button.Enabled = value;
            }
        }

        public Color Style_BorderColor { get { return _button.Appearance.BorderColor; } set { _button.Appearance.BorderColor = value; } }
        public Color Style_EnableBackColor { get { return _button.Appearance.BackColor; } set { _button.Appearance.BackColor = value; } }
        public Color Style_DisableBackColor { get { return _button.Appearance.BackColorDisabled; } set { _button.Appearance.BackColorDisabled = value; } }
        public Color Style_HotTrackBackColor { get { return _button.HotTrackAppearance.BackColor; } set { _button.HotTrackAppearance.BackColor = value; } }
        public Color Style_PressBackColor { get { return _button.PressedAppearance.BackColor; } set { _button.PressedAppearance.BackColor = value; } }

        protected EUIContentsMode ContentsMode { get; private set; }

        protected EUISizeMode SizeMode { get; private set; }

        protected IDirectControlViewModel CommandViewModel { get { return _commandViewModel; } }

        public virtual void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // An empty ID_Monitor gives no monitor: the tooltip is then empty and BindMonitor
            // receives null.
            IViewModel monitor = string.IsNullOrEmpty(ID_Monitor) ? null : new ViewModelFindService().Find(ID_Monitor, viewModel);
            _toolTip.SetToolTip(_button, GetToolTip(monitor));
            BindMonitor(monitor);

            // The first command whose ID matches is used; with none, CommandViewModel is null, and
            // the subclasses' clicks check for that.
            _commandViewModel = string.IsNullOrEmpty(ID_CMD_Set) ? null : commandViewModel.FirstOrDefault(one => one.ID == ID_CMD_Set);
            // UpdateUI can run many times, and WinForms refuses a second binding to the same
            // property, so the old one is removed first; without a command, IsEnabled keeps its
            // last value.
            if (this.DataBindings["IsEnabled"] != null)
            {
                this.DataBindings.Remove(this.DataBindings["IsEnabled"]);
            }
            if (_commandViewModel != null)
            {
                this.DataBindings.Add("IsEnabled", _commandViewModel, "Enabled");
            }
            UpdateImage();
        }

        /// <summary>
        /// Small keeps the size the button was laid out with; Large enlarges it like the tiles.
        /// </summary>
        public virtual void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            // Only the first call stores the size, so switching back and forth never compounds: a
            // 40×40 button goes to the enlarged 40×40 for Large and returns to 40×40 for Small.
            if (_smallSize.IsEmpty)
            {
                _smallSize = this.Size;
            }
            ContentsMode = contentsMode;
            SizeMode = sizeMode;
            this.Size = GetSize(_smallSize);
            UpdateImage();
        }

        protected virtual Size GetSize(Size smallSize)
        {
            // Large scales the stored small size; every other mode keeps it unchanged.
            return (SizeMode == EUISizeMode.Large) ? new ScaleConverer(this).GetEnlargedSize(smallSize) : smallSize;
        }

        protected void UpdateImage()
        {
            _button.Appearance.ImageBackground = GetImage(SizeMode == EUISizeMode.Large);
        }

        protected virtual string GetToolTip(IViewModel monitor)
        {
            return (monitor == null) ? string.Empty : monitor.DisplayName;
        }

        /// <summary>
        /// The state button binds its state to the monitored item.
        /// </summary>
        protected virtual void BindMonitor(IViewModel monitor)
        {
        }

        protected abstract Image GetImage(bool isLarge);

        protected abstract void OnButtonClick();

        private void _button_Click(object sender, EventArgs e)
        {
            // A second check besides the disabled inner button, so that no command is sent while
            // disabled.
            if (!_isEnabled)
            {
                return;
            }
            OnButtonClick();
        }
    }
}
