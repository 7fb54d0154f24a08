/*
 * Display-side view model for the controller settings: it shows the model name and serial number
 * from the model's UI data and opens the edit dialog. A new edit view model is built for each
 * dialog, and bound displays are told to re-read both values only when the dialog returns OK.
 * ReadOnly follows the model through its ReadOnlyChanged event.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// コントローラー設定画面(表示系）のViewModel
    /// </summary>
    internal class SystemControllerSettingsViewModel : ViewModelBase
    {
        private IVirtualSysconConfigurationModel _model;
        /// <summary>
        /// Starts false and changes only when the model raises ReadOnlyChanged.
        /// </summary>
        private Boolean _readOnly;

        public SystemControllerSettingsViewModel(IVirtualSysconConfigurationModel model)
        {
            _model = model;
            // With no model, no handler is attached and both text properties return an empty
            // string.
            if (_model == null)
            {
                return;
            }
            // The read-only flag follows the model's events. It is assigned through the property,
            // so a ReadOnly change notification is raised.
            _model.ReadOnlyChanged += (_,__)=>ReadOnly = _model.ReadOnly;
        }

        public string ModelName
        {
            get
            {
                // Empty text is also returned when the model has no module information yet.
                if (_model == null || _model.GetModuleInformation() == null)
                {
                    return string.Empty;
                }

                return _model.GetModuleUIData().ModelName;
            }
        }

        public string SerialNumber 
        {
            get
            {
                if (_model == null || _model.GetModuleInformation() == null)
                {
                    return string.Empty;
                }

                return _model.GetModuleUIData().SerialNumber;
            }
        }
        
        public void EditSetting(IWin32Window owner)
        {
            // A fresh edit view model per call, so each dialog starts from the model's current
            // data.
            SystemControllerSettingsEditView editView =
                new SystemControllerSettingsEditView(new SystemControllerSettingsEditViewModel(_model));
            if (editView.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                NotifyPropertyChanged("ModelName");
                NotifyPropertyChanged("SerialNumber");
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                if ( _readOnly == value)
                {
                    return;
                }

                _readOnly = value;
                NotifyPropertyChanged("ReadOnly");
            }
        }
    }
}
