/*
 * Shows one error record from a view model (type, code and message) and hides itself while no
 * error is set. UpdateUI stores the view model, refreshes the labels, then hands this control to
 * the view model through SetUI. SetCurrentError swaps the shown error and refreshes. UpdateView
 * reads the view model whenever an error is present, so UpdateUI has to run before a non-null
 * error is set. Each refresh also decides whether Close clears the error as well as closing it.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// An UI control to display error, this class is designed to implement 
    /// the drawing logic of error.
    /// </summary>
    public partial class ErrorDetailUI : UserControl, IErrorDetailUI
    {
        private ErrorDetailUIViewModel _viewModel;
        private ExtErrorData _currentError;
        private bool _needClearError;

        public ErrorDetailUI()
        {
            this.InitializeComponent();
        }

        public void UpdateUI(ErrorDetailUIViewModel viewModel)
        {
            this._viewModel = viewModel;
            this.UpdateView();
            this._viewModel.SetUI(this);
        }

        private void _ultraButtonClose_Click(object sender, EventArgs e)
        {
            if (this._needClearError)
            {
                // This runs only for a non-null error, because UpdateView resets the flag to false
                // when there is no error.
                this._viewModel.ClearError(this._currentError.DllID);
            }

            // Closing happens every time, after any clearing.
            this._viewModel.CloseCurrentError();
        }


        public void SetCurrentError(ExtErrorData error)
        {
            this._currentError = error;
            this.UpdateView();
        }

        private void UpdateView()
        {
            this.Visible = (this._currentError != null);
            if (this._currentError == null)
            {
                this._ultraLabelErrorType.Text = string.Empty;
                this._ultraLabelCode.Text = string.Empty;
                this._ultraLabelMessage.Text = string.Empty;
                this._needClearError = false;
                return;
            }

            // Clearing needs both conditions: the view model must allow it for this DllID, and the
            // error must be of the Error type.
            this._needClearError = this._viewModel.CanClearError(this._currentError.DllID)
                                   &&
                                   (this._currentError.ErrorType == ExtErrorData.ExtErrorType.Error);
            this._ultraLabelErrorType.Text = this._currentError.ErrorTypeDisplay;
            this._ultraLabelCode.Text = this._currentError.ErrorCode;
            // A null or empty ErrorCode hides both the code label and its caption.
            var visibility = !string.IsNullOrEmpty(this._currentError.ErrorCode);
            this._ultraLabelCode.Visible = visibility;
            this._ultraLabelCodeCaption.Visible = visibility;
            this._ultraLabelMessage.Text = this._currentError.ErrorMessage;
        }
    }
}
