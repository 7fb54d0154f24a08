/*
 * Wraps one LC module for a summary view. Model name and serial number are fetched from the
 * configuration model on every read. Deletion is passed to the model, and editing opens a modal
 * configuration dialog. The read-only flag is cached and refreshed from the model's change event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
	internal class LCModulesSummaryViewModel : ViewModelBase
	{
		private IVirtualLCModulesConfigurationModel _model;
		private bool _readOnly;
		private ModuleInformation _moduleInfo;
		public LCModulesSummaryViewModel(IVirtualLCModulesConfigurationModel model, ModuleInformation moduleInfo)
		{
			_model = model;

			if (_model == null)
			{
				return;
			}
			_moduleInfo = moduleInfo;
			_readOnly = _model.ReadOnly;
			// The subscription keeps the cached _readOnly in step with the model after
			// construction, so visibility tracks later read-only switches.
			_model.ReadOnlyChanged += _model_ReadOnlyChanged;
		}

		private void _model_ReadOnlyChanged(object sender, EventArgs e)
		{
			_readOnly = _model.ReadOnly;
			// Only DeleteButtonVisible depends on _readOnly, so it is the one property
			// re-announced to bound views.
			NotifyPropertyChanged("DeleteButtonVisible");
		}

		public bool DeleteButtonVisible => !_readOnly;

		public string ModelName => _model.GetModuleUIData(_moduleInfo).ModelName;

		public string SerialNumber => _model.GetModuleUIData(_moduleInfo).SerialNumber;

		public void Delete()
		{
			if (_model == null)
			{
				return;
			}

			_model.ModuleRemoved(_moduleInfo);
		}

		public void EditSetting(IWin32Window owner)
		{
			// The dialog gets the same model and module, so edits apply to the shared
			// configuration; ShowDialog blocks until the dialog closes.
			var configurationView = new LCModuleConfigurationView(new LCModuleConfigurationViewModel(_model, _moduleInfo), true);

			configurationView.ShowDialog(owner);
		}
	}
}
