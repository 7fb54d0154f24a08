/*
 * A BaseUI page with a main line and a description over the stretched dialog image. Both strings,
 * the welcome messages by default, pass through MessageCreator.FormatWithProductName before
 * display.
 */
using System.Windows.Forms;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    public partial class WelcomeUI : BaseUI
    {
        public WelcomeUI()
            : this(Messages.WelcomeMain, Messages.WelcomeDescription)
        {
        }

        public WelcomeUI(string main, string description)
            : base()
        {
            // Must run first, because the labels do not exist until it creates them.
            InitializeComponent();
            this._labelMain.Text = MessageCreator.FormatWithProductName(main);
            this._labelDescription.Text = MessageCreator.FormatWithProductName(description);
        }
    }
}
