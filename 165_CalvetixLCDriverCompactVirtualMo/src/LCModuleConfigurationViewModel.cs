/*
 * Backs a dialog that either adds one LC module or edits an existing one. A non-null
 * ModuleInformation puts it in edit mode, while null builds a new module from the first available
 * component. Module ID, model type ID and a filtered detail list are exposed as bindable
 * properties. Changing the module ID rebuilds the module information from the model's defaults and
 * raises notifications for every property derived from it. EditCompleted returns the result to the
 * model, committing an edited module or adding a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    class LCModuleConfigurationViewModel
        :ViewModelBase
    {
        private IVirtualLCModulesConfigurationModel _model;
        private bool _readOnly;
        private bool _editMode;

        /// <summary>
        /// The module being edited; it is replaced by a new object from the model whenever the
        /// module ID changes.
        /// </summary>
        private ModuleInformation _currentModuleInfo;

        public LCModuleConfigurationViewModel(IVirtualLCModulesConfigurationModel model, ModuleInformation moduleInfo)
            :base()
        {
            // Decided once and never changed: it locks the module type through ModuleTypeReadOnly
            // and chooses commit versus add in EditCompleted.
            _editMode = moduleInfo != null;

            NotifyPropertyChanged("ModuleTypeReadOnly");

            _model = model;
            if (moduleInfo == null)
            {
                _currentModuleInfo = new ModuleInformation();
                if (_model.AvailableLCComponents != null)
                {
                    _currentModuleInfo.ModuleID =
                        _model.AvailableLCComponents.First().ModuleID;
                }
                // Builds the default type and details for the chosen module ID, so a new module
                // starts from the model's defaults.
                OnModuleIDChanged();
            }
            else
            {
                _currentModuleInfo = moduleInfo;
                // ReadOnly is read only after the model has been told which module is being
                // edited.
                _model.SpecifyModuleInfoEditing(moduleInfo);
                // In add mode this stays false, so SettingsEnable returns true.
                _readOnly = _model.ReadOnly;
                NotifyPropertyChanged("SettingsEnable");
            }
        }

        public bool SettingsEnable
        {
            get
            {
                return !_readOnly;
            }
        }

        public bool ModuleTypeReadOnly
        {
            get
            {
                return _editMode;
            }
        }

        public int ModuleID
        {
            get
            {
                if (_currentModuleInfo == null)
                {
                    return 2; //ポンプ
                }

                return _currentModuleInfo.ModuleID;
            }

            set
            {
                if (_currentModuleInfo == null)
                {
                    return;
                }

                // Returning on an unchanged ID stops a binding write-back of the same value from
                // resetting the module to defaults.
                if (_currentModuleInfo.ModuleID == value)
                {
                    return;
                }

                _currentModuleInfo.ModuleID = value;
                OnModuleIDChanged();

                // ModelTypes, ModelID and DetailDataList all depend on the module ID, so each is
                // refreshed along with it.
                NotifyPropertyChanged("ModuleID");
                NotifyPropertyChanged("ModelTypes");
                NotifyPropertyChanged("ModelID");
                NotifyPropertyChanged("DetailDataList");
            }
        }

        public string ModuleName
        {
            get
            {
                var uiData = _model.GetModuleUIData(_currentModuleInfo);
                return uiData.ModelName;
            }
        }

        public List<Component> AvailableComponents 
        {
            get
            {
                return _model.AvailableLCComponents;
            }
        }

        public List<Component> InitialComponents
        {
            get
            {
                return _model.InitialLCComponents;
            }
        }

        public List<ModelType> ModelTypes
        {
            get
            {
                return _model.GetAvailableModelTypes(_currentModuleInfo.ModuleID);
            }
        }

        /// <summary>
        /// Takes the first model type offered for the new module ID, then rebuilds the module
        /// information. First() requires ModelTypes to be non-empty.
        /// </summary>
        private void OnModuleIDChanged()
        {
            _currentModuleInfo.TypeID =
                ModelTypes.First().ID;

            UpdateModuleInfo();
        }

        private void UpdateModuleInfo()
        {
            // Replaces the whole object with the model's default information for the current
            // module ID.
            _currentModuleInfo = _model.CreateDefaultModuleInformation(_currentModuleInfo.ModuleID);
        }

        public int ModelID
        {
            get
            {
                if (_currentModuleInfo == null)
                {
                    return 0;
                }

                return _currentModuleInfo.TypeID;
            }

            set
            {
                if (_currentModuleInfo == null)
                {
                    return;
                }

                if (_currentModuleInfo.TypeID == value)
                {
                    return;
                }

                // A type change keeps the same module object and only alters which details pass
                // the filter, so DetailDataList is notified too.
                _currentModuleInfo.TypeID = value;

                NotifyPropertyChanged("ModelID");
                NotifyPropertyChanged("DetailDataList");
            }
        }

        public List<DetailDataBase> DetailDataList
        {
            get
            {
                // A detail with no PossibleModelIDs is always shown. One listing {1, 3} is shown
                // when ModelID is 3 and hidden when it is 2.
                return _currentModuleInfo.DetailList.Where(item =>
                {
                    return (item.PossibleModelIDs == null) ||
                    item.PossibleModelIDs.Contains(ModelID);
                }).ToList();
            }
        }

        /// <summary>
        /// モデルに編集結果を反映させる
        /// </summary>
        public void EditCompleted()
        {
            // Edit mode writes the changes back to the existing module; otherwise the built module
            // is added as new.
            if (_editMode)
            {
                _model.CommitModuleInfo(_currentModuleInfo);
            }

            else
            {
                _model.ModuleAdded(_currentModuleInfo);
            }
        }
    }
}
