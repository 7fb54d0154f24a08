/*
 * Presents the configured LC module list and whether another module can be added, kept current
 * through the model's events. DataChanged re-raises CanAdd and ModuleInformations. ReadOnlyChanged
 * refreshes the cached flag behind AddButtonVisible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    class LCModulesSettingsViewModel
        :ViewModelBase
    {
        private IVirtualLCModulesConfigurationModel _model;
        private bool _readOnly;

        public LCModulesSettingsViewModel(IVirtualLCModulesConfigurationModel model)
            : base()
        {
            _model = model;

            // With a null model no events are subscribed and _readOnly stays false, so
            // AddButtonVisible returns true.
            if (model == null)
            {
                return;
            }

            _model.DataChanged += new EventHandler(_model_DataChanged);
            _model.ReadOnlyChanged += new EventHandler(_model_ReadOnlyChanged);
            _readOnly = _model.ReadOnly;

        }

        public bool AddButtonVisible
        {
            get
            {
                return !_readOnly;
            }
        }

        private void _model_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Cached so AddButtonVisible can answer without reading the model; it starts from the
            // model's flag when the view model is created.
            _readOnly = _model.ReadOnly;
            NotifyPropertyChanged("AddButtonVisible");
        }

        private void _model_DataChanged(object sender, EventArgs e)
        {
            // Both properties query the model on every get, so raising these notifications is
            // enough for bindings to re-read the current list and add state.
            NotifyPropertyChanged("CanAdd");
            NotifyPropertyChanged("ModuleInformations");
        }

        public bool CanAdd
        {
            get
            {
                return _model.CanAddModule();
            }
        }

        public List<ModuleInformation> ModuleInformations
        {
            get
            {
                return _model.GetModuleList();
            }
        }
    }
}
