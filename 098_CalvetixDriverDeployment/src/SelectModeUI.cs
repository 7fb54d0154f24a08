/*
 * Builds the mode page in code: a title and two radio buttons that write the chosen mode into the
 * shared view model. When the page is shown, each button is enabled from the page view model.
 * Picking a button sets Mode to Add or Remove, enables Next and tells listeners through
 * NotifyUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Mode page: add (install, update) or remove the packages.
    /// </summary>
    public class SelectModeUI : BaseUI
    {
        private Label _labelTitle;
        private RadioButton _radioAdd;
        private RadioButton _radioRemove;

        public SelectModeUI()
            : base()
        {
            _labelTitle = new Label();
            _labelTitle.Location = new Point(24, 7);
            _labelTitle.Size = new Size(440, 49);
            _labelTitle.Text = MessageCreator.FormatWithProductName(Messages.SelectMode_Title);
            _radioAdd = new RadioButton();
            _radioAdd.Location = new Point(48, 80);
            _radioAdd.AutoSize = true;
            _radioAdd.Text = Messages.Button_Install;
            // Both buttons share one handler, which tells them apart by reference.
            _radioAdd.CheckedChanged += OnCheckedChanged;
            _radioRemove = new RadioButton();
            _radioRemove.Location = new Point(48, 120);
            _radioRemove.AutoSize = true;
            _radioRemove.Text = Messages.Button_Remove;
            _radioRemove.CheckedChanged += OnCheckedChanged;
            this.Controls.AddRange(new Control[] { _labelTitle, _radioAdd, _radioRemove });
        }

        /// <summary>
        /// A mode with no package to act on can't be chosen.
        /// </summary>
        protected override void OnShowPage()
        {
            SelectModePageViewModel pageViewModel = _pageViewModel as SelectModePageViewModel;
            // Nothing is set while the page is hidden or its view model is of another type, so the
            // buttons keep their last Enabled state.
            if (!this.Visible || pageViewModel == null)
            {
                return;
            }
            _radioAdd.Enabled = pageViewModel.EnableAdd;
            _radioRemove.Enabled = pageViewModel.EnableRemove;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            // CheckedChanged also fires for the button losing its check. Only the newly checked
            // one acts, so switching modes writes the mode once.
            if (!radio.Checked)
            {
                return;
            }
            // Any button other than _radioRemove counts as Add.
            _pageViewModel.ViewModel.Mode = (radio == _radioRemove) ? EnumMode.Remove : EnumMode.Add;
            _pageViewModel.NextEnabled = true;
            // The property name tells listeners which value changed, so they can refresh the Next
            // button.
            NotifyUpdate(this, "NextEnabled");
        }
    }
}
