/*
 * Picture button that opens a modal form built by its factory. UpdateUI keeps the status and
 * command view models so a later click can hand them to the factory; the tooltip is the factory's
 * display name when a factory is set. In the Abstruct contents mode the button uses the Abstruct
 * pictures and fixed sizes instead of the normal pictures and the scaled laid-out size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Picture button that opens the form its factory builds from the status and command view
    /// models; its tooltip is the factory's display name. In the abstract contents mode it takes its abstract picture and size.
    /// </summary>
    public class LaunchFormButton : ImageCommandButtonBase
    {
        private ILaunchFormFactory _factory;
        private IViewModelStruct _viewModel;
        /// <summary>
        /// Starts empty so the field is never null; a click before UpdateUI opens nothing anyway,
        /// because _viewModel is still null.
        /// </summary>
        private List<IDirectControlViewModel> _commandViewModel = new List<IDirectControlViewModel>();
        private Image _image;
        private Image _imageLarge;
        private Image _abstructImage;
        private Image _abstructImageLarge;

        /// <summary>
        /// Each picture setter redraws at once; GetImage chooses which of the four pictures is
        /// shown from the current modes.
        /// </summary>
        public Image Image { get { return _image; } set { _image = value; UpdateImage(); } }
        public Image Image_Large { get { return _imageLarge; } set { _imageLarge = value; UpdateImage(); } }
        public Image AbstructImage { get { return _abstructImage; } set { _abstructImage = value; UpdateImage(); } }
        public Image AbstructImage_Large { get { return _abstructImageLarge; } set { _abstructImageLarge = value; UpdateImage(); } }
        public Size AbstructSize { get; set; }
        public Size AbstructSize_Large { get; set; }

        public void SetFactory(ILaunchFormFactory factory)
        {
            _factory = factory;
        }

        public override void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            _viewModel = viewModel;
            // A copy, so later changes to the caller's list do not change what the next form
            // receives.
            _commandViewModel = new List<IDirectControlViewModel>(commandViewModel);
            base.UpdateUI(viewModel, commandViewModel);
        }

        protected override string GetToolTip(IViewModel monitor)
        {
            return (_factory == null) ? base.GetToolTip(monitor) : _factory.GetDisplayName();
        }

        protected override Size GetSize(Size smallSize)
        {
            if (ContentsMode != EUIContentsMode.Abstruct)
            {
                return base.GetSize(smallSize);
            }
            // In Abstruct mode the size is taken exactly as set and is not scaled from the
            // laid-out size.
            return (SizeMode == EUISizeMode.Large) ? AbstructSize_Large : AbstructSize;
        }

        protected override Image GetImage(bool isLarge)
        {
            if (ContentsMode == EUIContentsMode.Abstruct)
            {
                return isLarge ? _abstructImageLarge : _abstructImage;
            }
            return isLarge ? _imageLarge : _image;
        }

        /// <summary>
        /// Without a factory or before the first UpdateUI nothing opens.
        /// </summary>
        protected override void OnButtonClick()
        {
            if (_factory == null || _viewModel == null)
            {
                return;
            }
            // The form is shown modally over this button and disposed when it closes.
            using (Form form = _factory.Create(_viewModel, _commandViewModel))
            {
                form.ShowDialog(this);
            }
        }
    }
}
