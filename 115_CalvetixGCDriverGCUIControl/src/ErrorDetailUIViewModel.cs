/*
 * Keeps a collection of extension error records and a table of clear-error handlers keyed by each
 * extension's ID, and passes the current error to an attached view. New errors are added, but the
 * view is told only when none existed beforehand; closing an error removes the first one and shows
 * the next. SetUI must be called before errors are set or closed.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCUIControl
{
    public class ErrorDetailUIViewModel
    {
        IErrorDetailUI _ui;

        public void ClearCEExecutors()
        {
            this._clearErrors.Clear();
        }

        public void AddCEExecutor(IExtensionUIClearError executor)
        {
            // Dictionary.Add throws on a duplicate ID, and an executor that does not implement
            // IExtension fails the cast.
            this._clearErrors.Add(((IExtension)executor).GetID(), executor);
        }

        public void ClearError(EDllID dllID)
        {
            if (!this.CanClearError(dllID))
            {
                // IDs without a registered executor are ignored silently.
                return;
            }
            this._clearErrors[dllID].ClearError();
        }

        public bool CanClearError(EDllID dllID)
        {
            return this._clearErrors.ContainsKey(dllID);
        }

        public void CloseCurrentError()
        {
            this._errorCollection.RemoveFirst();
            // Whatever GetFirstError returns after the last error is removed goes to the view
            // unchanged.
            this._ui.SetCurrentError(this._errorCollection.GetFirstError());
        }

        public bool HasError()
        {
            return this._errorCollection.IsErrorExisted();
        }

        public void SetErrorData(List<ExtErrorData> errorList)
        {
            if (errorList.Count() <= 0)
            {
                return;
            }

            // Checked before adding so that a view already showing an error keeps it instead of
            // jumping to the new batch.
            bool hasError = this._errorCollection.IsErrorExisted();
            this._errorCollection.AddErrors(errorList);

            if (!hasError)
            {
                this._ui.SetCurrentError(this._errorCollection.GetFirstError());
            }
        }

        public void SetUI(IErrorDetailUI ui)
        {
            this._ui = ui;
        }

        private ExtErrorDataCollection _errorCollection = new ExtErrorDataCollection();

        private Dictionary<EDllID, IExtensionUIClearError> _clearErrors = new Dictionary<EDllID, IExtensionUIClearError>();
    }
}
