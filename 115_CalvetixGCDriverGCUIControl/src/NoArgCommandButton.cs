/*
 * Picture button with a small and a large picture that sends its command unchanged when clicked.
 */
using System.Drawing;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Picture button that sends a command without argument.
    /// </summary>
    public class NoArgCommandButton : ImageCommandButtonBase
    {
        private Image _image;
        private Image _imageLarge;

        public Image Image { get { return _image; } set { _image = value; UpdateImage(); } }

        public Image Image_Large { get { return _imageLarge; } set { _imageLarge = value; UpdateImage(); } }

        protected override Image GetImage(bool isLarge)
        {
            return isLarge ? _imageLarge : _image;
        }

        protected override void OnButtonClick()
        {
            // If no command matches ID_CMD_Set, the click does nothing.
            if (CommandViewModel != null)
            {
                CommandViewModel.SendXML();
            }
        }
    }
}
