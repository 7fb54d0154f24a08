/*
 * A BaseUI page showing a bold title over a description on the banner image. The parameterless
 * constructor uses the verify-ready messages, with the title passed through
 * MessageCreator.FormatWithProductName.
 */
using System.Windows.Forms;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// 標準的なデザインのUI
    /// </summary>
    public partial class StandardUI : BaseUI
    {
        public StandardUI()
            : this(MessageCreator.FormatWithProductName(Messages.VerifyReadyTitle), Messages.VerifyReadyDescription)
        {
        }

        public StandardUI(string title, string description)
            : base()
        {
            InitializeComponent();
            this.UpdateTitle(title);
            _labelDescription.Text = description;
        }

        /// <summary>
        /// Lets derived pages replace the heading after construction.
        /// </summary>
        protected void UpdateTitle(string title)
        {
            _labelTitle.Text = title;
        }
    }
}
