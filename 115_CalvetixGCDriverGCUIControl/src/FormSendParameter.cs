/*
 * Runs a borderless dialog that edits one value of a direct-control view model. The constructor
 * binds the text editor's Text to the model's Value and updates on every property change, so
 * typing writes straight into the model. Double-valued models also get a unit label and a
 * fixed-decimal format. A snapshot taken at open lets Cancel restore the value, and OK sends the
 * value as XML. Each binding result updates the model's error state, the error icon and whether OK
 * is enabled. Dragging the title label with the left button moves the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class FormSendParameter : Form
    {
        private IDirectControlViewModel _directControlViewModel;
        private Point _startMouseLocation;

        public FormSendParameter()
        {
            this.InitializeComponent();
        }

        public FormSendParameter(string caption, IDirectControlViewModel directControlViewModel) : this()
        {
            this._directControlViewModel = directControlViewModel;
            this._lbName.Text = directControlViewModel.DisplayName;
            this._ultraLabelTitle.Text =
                string.IsNullOrEmpty(caption) ? GCUIResource.DefaultSettingDialogCaption : caption;
            var valueBinding = new Binding("Text", directControlViewModel, "Value", true,
                DataSourceUpdateMode.OnPropertyChanged);
            var singleControlViewModel = directControlViewModel as IDirectControlViewModelDouble;
            if (singleControlViewModel != null)
            {
                this._lbUnit.Text = singleControlViewModel.Unit;
                // For example, DecimalPlaces 2 gives "f2", which shows 3.14159 as "3.14".
                valueBinding.FormatString = "f" + singleControlViewModel.DecimalPlaces.ToString();
                valueBinding.FormattingEnabled = true;
            }

            valueBinding.BindingComplete += this.valueBinding_BindingComplete;
            this._txValue.DataBindings.Add(valueBinding);
            // Records the model's state at open so that ResetToSnapShot can bring it back on
            // Cancel.
            directControlViewModel.TakeSnapShot();
            this._btOK.Text = GCUIResource.Button_OK;
            this._btCancel.Text = GCUIResource.Button_Cancel;
        }

        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.IsMouseLeftButton(e.Button)) return;
            // Saves where the label was grabbed, relative to the label.
            this._startMouseLocation.X = e.X;
            this._startMouseLocation.Y = e.Y;
        }

        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            return ((mouseButton & MouseButtons.Left) == MouseButtons.Left);
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.IsMouseLeftButton(e.Button)) return;
            // The grab offset is subtracted from the current cursor position, then the result is
            // converted to the screen. For example, grab at (30,5) and move to (40,8): this gives
            // (10,3), and the form shifts by 10 and 3.
            var point = new Point(e.X - this._startMouseLocation.X,
                e.Y - this._startMouseLocation.Y);
            var toScreen = this.PointToScreen(point);

            this.Location = toScreen;
        }

        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // The flag is updated only while the model is enabled and not already in error, so an
            // existing error flag is left as it is.
            if (!this._directControlViewModel.InErrorState && this._directControlViewModel.Enabled)
            {
                this._directControlViewModel.InErrorState = e.BindingCompleteState != BindingCompleteState.Success;
            }

            // An exception result shows the model's range text instead of the binding's own error
            // text.
            string message = e.BindingCompleteState != BindingCompleteState.Exception
                ? e.ErrorText
                : this._directControlViewModel.GetRangeDisplayInfo();
            // An empty message clears the error icon on the editor.
            this._errorProvider.SetError(e.Binding.Control, message);
            this._btOK.Enabled = !this._directControlViewModel.InErrorState;
        }

        private void _btOK_Click(object sender, EventArgs e)
        {
            if (this._directControlViewModel != null)
                this._directControlViewModel.SendXML();
            this.Close();
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            // Restores the snapshot taken in the constructor, which undoes the live-bound edits.
            this._directControlViewModel.ResetToSnapShot();
            this.Close();
        }
    }
}
