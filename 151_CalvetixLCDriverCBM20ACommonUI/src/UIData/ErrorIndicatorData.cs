/*
 * Keeps one process-wide record of the current error and of the actions that clear it or close its
 * details, and tells anything bound through PropertyChanged when a value is set. ErrorList is
 * announced on every assignment, while the three action properties are announced only when a
 * different reference is stored. HasError is computed from ErrorList and has no event of its own,
 * so listeners re-read it when ErrorList is announced. Initialize empties all four fields at once.
 */
using System.ComponentModel;
using System.Windows.Input;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
    /// <summary>
    /// エラー情報の共有データ (ステータスタイルが書き、ErrorIndicatorUIData が変更通知で読む)
    /// </summary>
    public class ErrorIndicatorData : INotifyPropertyChanged
    {
        /// <summary>
        /// Every caller shares this one instance.
        /// </summary>
        public static ErrorIndicatorData GetInstance()
        {
            // The object is made once by the static field initializer before first use, and no
            // shown code replaces it, so every caller gets the same instance.
            return instance;
        }

        ErrorDetailData _errorList;
        public ErrorDetailData ErrorList
        {
            get { return _errorList; }
            set
            {
                // The tile may hand over the same object with new contents, so every assignment
                // is announced.
                _errorList = value;
                NotifyPropertyChanged("ErrorList");
            }
        }

        /// <summary>
        /// A list with a nonzero code is an error; code 0 means no fault.
        /// </summary>
        public bool HasError
        {
            // A null list counts as no error, so HasError is false before anything is set and
            // after Initialize; a list with ErrorCode 5 gives true.
            get { return _errorList != null && _errorList.ErrorCode != 0; }
        }

        IUCGenericItemAction _clearErrorAction;
        public IUCGenericItemAction ClearErrorAction
        {
            get { return _clearErrorAction; }
            set
            {
                // This is a reference comparison, so assigning the same command object again
                // raises nothing.
                if (_clearErrorAction == value)
                    return;

                _clearErrorAction = value;
                NotifyPropertyChanged("ClearErrorAction");
            }
        }

        ICommand _clearErrorCommand;
        public ICommand ClearErrorCommand
        {
            get { return _clearErrorCommand; }
            set
            {
                if (_clearErrorCommand == value)
                    return;

                _clearErrorCommand = value;
                NotifyPropertyChanged("ClearErrorCommand");
            }
        }

        ICommand _closeErrorInformationCommand;
        public ICommand CloseErrorInformationCommand
        {
            get { return _closeErrorInformationCommand; }
            set
            {
                if (_closeErrorInformationCommand == value)
                    return;

                _closeErrorInformationCommand = value;
                NotifyPropertyChanged("CloseErrorInformationCommand");
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised, and the value is still stored.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises no change events, like StatusIndicatorData.Initialize.
        /// </summary>
        public void Initialize()
        {
            // Writing the fields directly skips the setters, so bound views keep their old values
            // until the next assignment, while HasError reads false at once.
            _errorList = null;
            _clearErrorAction = null;
            _clearErrorCommand = null;
            _closeErrorInformationCommand = null;
        }

        static ErrorIndicatorData instance = new ErrorIndicatorData();
    }
}
