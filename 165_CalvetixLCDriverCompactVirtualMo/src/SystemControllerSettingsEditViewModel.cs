/*
 * Edits a working copy of the controller's module information and system controller settings,
 * taken as clones from the model at construction and handed back through CommitModuleInfo and
 * CommitSysconSettings in EditCompleted. Each bound property wraps a field of those copies,
 * returns early on an unchanged value and otherwise raises a change notification. ROM version
 * choices come from the "ROMVersion" detail entry whose first possible model ID equals the current
 * type ID, and changing ModelID rebuilds them. ConfirmRequired asks the model whether the edited
 * type ID calls for a data-reset confirmation.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// コントローラー設定画面（編集）のViewModel
    /// </summary>
    internal class SystemControllerSettingsEditViewModel : ViewModelBase
    {
        private IVirtualSysconConfigurationModel _model;

        /// <summary>
        /// Clone of the model's module information; TypeID and the DetailList entries are changed
        /// through the properties below.
        /// </summary>
        private ModuleInformation _currentModuleInfo;

        /// <summary>
        /// Clone of the model's system controller settings, backing IPAddress, UseAD1 and UseAD2.
        /// </summary>
        private SysconSettings _currentSysconSettings;

        /// <summary>
        /// The same list instance is cleared and refilled on each rebuild, so anything bound to
        /// ROMVerisions keeps a valid reference.
        /// </summary>
        private BindingList<string> _romVersions = new BindingList<string>();

        private bool _readOnly;

        /// <summary>
        /// Selected ROM version text, kept apart from the detail entry so the getter needs no
        /// lookup.
        /// </summary>
        private string _romVersion;

        public SystemControllerSettingsEditViewModel(
            IVirtualSysconConfigurationModel model)
        {
            _model = model;
            _readOnly = _model.ReadOnly;
            // Module information must be cloned before InitializeRomversionsCombo, which reads its
            // TypeID and DetailList.
            _currentModuleInfo = (ModuleInformation)_model.GetModuleInformation().Clone();
            InitializeRomversionsCombo();
            _currentSysconSettings = (SysconSettings)_model.SysconSettings.Clone();

            NotifyPropertyChanged("SettingsEnable");
        }

        /// <summary>
        /// 設定が可能か
        /// </summary>
        public bool SettingsEnable
        {
            // Fixed from the model's ReadOnly at construction; later changes on the model are not
            // seen here.
            get { return !_readOnly; }
        }

        /// <summary>
        /// Queried from the model on every get.
        /// </summary>
        public List<ModelType> ModelTypes { get { return _model.GetAvailableModelTypes(); } }

        public int ModelID
        {
            get { return _currentModuleInfo.TypeID; }
            set
            {
                // Skipping equal values avoids notifications and an unneeded rebuild of the ROM
                // version list.
                if (_currentModuleInfo.TypeID == value)
                {
                    return;
                }
                _currentModuleInfo.TypeID = value;
                NotifyPropertyChanged("ModelID");
                // ADBoardVisible is derived from TypeID, so it must be re-announced too.
                NotifyPropertyChanged("ADBoardVisible");
                // The model change reloads the ROM version list and shows the stored version
                // for the new model.
                OnModelIDChanged();
            }
        }

        private void OnModelIDChanged()
        {
            InitializeRomversionsCombo();
        }

        private void InitializeRomversionsCombo()
        {
            _romVersions.Clear();
            // An entry matches only if its first possible model ID is the current type, e.g.
            // TypeID 0 picks the ROMVersion entry listing 0 first. A match must exist, since the
            // loop below dereferences it.
            DetailDataBase romVersionDetail = _currentModuleInfo.DetailList
                .Where(item => item.PossibleModelIDs.First() == _currentModuleInfo.TypeID && item.ID == "ROMVersion")
                .FirstOrDefault();
            foreach (string version in romVersionDetail.GetPossibleValuesText())
            {
                _romVersions.Add(version);
            }
            // The field is set directly from the stored detail value rather than through
            // ROMVersion, so the shown selection matches what the module information holds.
            _romVersion = romVersionDetail.GetValueText();
            NotifyPropertyChanged("ROMVersion");
        }

        public string SerialNumber
        {
            get
            {
                // SerialNo is looked up by ID alone, whatever the model type.
                return _currentModuleInfo.DetailList
                    .FirstOrDefault(item => item.ID == "SerialNo")
                    .GetValueText();
            }
            set
            {
                if (_currentModuleInfo.DetailList
                    .FirstOrDefault(item => item.ID == "SerialNo")
                    .GetValueText() == value)
                {
                    return;
                }

                _currentModuleInfo.DetailList
                    .FirstOrDefault(item => item.ID == "SerialNo")
                    .SetValue(value);
                NotifyPropertyChanged("SerialNumber");
            }
        }

        public BindingList<string> ROMVerisions { get { return _romVersions; } }

        public string ROMVersion
        {
            get { return _romVersion; }
            set
            {
                if (_romVersion == value)
                {
                    return;
                }

                // The field is set first, then written into the same detail entry
                // InitializeRomversionsCombo reads, so a later rebuild shows this value.
                _romVersion = value;
                _currentModuleInfo.DetailList
                    .Where(item => item.PossibleModelIDs.First() == _currentModuleInfo.TypeID && item.ID == "ROMVersion")
                    .FirstOrDefault()
                    .SetValue(value);
                NotifyPropertyChanged("ROMVersion");
            }
        }

        public string IPAddress
        {
            get { return _currentSysconSettings.IPAddress; }
            set
            {
                if (_currentSysconSettings.IPAddress == value)
                {
                    return;
                }
                _currentSysconSettings.IPAddress = value;
                NotifyPropertyChanged("IPAddress");
            }
        }

        public bool UseAD1
        {
            get { return _currentSysconSettings.UseAD1; }
            set
            {
                if (_currentSysconSettings.UseAD1 == value)
                {
                    return;
                }

                _currentSysconSettings.UseAD1 = value;
                NotifyPropertyChanged("UseAD1");
            }
        }

        public bool UseAD2
        {
            get { return _currentSysconSettings.UseAD2; }
            set
            {
                if (_currentSysconSettings.UseAD2 == value)
                {
                    return;
                }

                _currentSysconSettings.UseAD2 = value;
                NotifyPropertyChanged("UseAD2");
            }
        }

        public bool ADBoardVisible
        {
            get
            {
                // True only for type ID 0, so the A/D board options apply to that model alone.
                return _currentModuleInfo.TypeID == 0;
            }
        }

        public bool ConfirmRequired()
        {
            // Uses the edited type ID, not the one the model currently holds.
            return _model.DataResetConfirmationRequired(_currentModuleInfo.TypeID);
        }

        public void EditCompleted()
        {
            // Module information is committed before the syscon settings.
            _model.CommitModuleInfo(_currentModuleInfo);
            _model.CommitSysconSettings(_currentSysconSettings);
        }
    }
}
