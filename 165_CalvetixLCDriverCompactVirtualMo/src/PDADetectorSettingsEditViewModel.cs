/*
 * Holds an editable copy of a PDA detector's module information and settings for an edit dialog,
 * cloned from the configuration model when constructed. Property setters change only these copies
 * and raise change notifications so bound controls refresh. The model is left untouched until
 * EditCompleted passes the edited module information and IP address back through CommitModuleInfo,
 * so dropping the view model without calling it discards the edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// PDA検出器設定編集ViewModel
    /// </summary>
    class PDADetectorSettingsEditViewModel : ViewModelBase
    {
        private IVirtualPDAConfigurationModel _model;

        private ModuleInformation _currentModuleInfo;

        private PDASettings _currentPDASettings;

        private bool _readOnly;

        /// <summary>
        /// 初期化
        /// </summary>
        public PDADetectorSettingsEditViewModel(IVirtualPDAConfigurationModel model)
        {
            _model = model;

            if (model == null)
            {
                return;
            }

            // 編集作業用バッファ作成
            _currentModuleInfo = (ModuleInformation)_model.GetModuleInformation().Clone();
            _currentPDASettings = (PDASettings)_model.PDASettings.Clone();

            // The read-only state is read once here, and later changes in the model are not
            // followed by this view model.
            _readOnly = _model.ReadOnly;
            NotifyPropertyChanged("SettingsEnable");
        }

        /// <summary>
        /// モデルタイプ番号
        /// </summary>
        public List<ModelType> ModelTypes
        {
            get
            {
                return _model.GetAvailableModelTypes();
            }
        }

        /// <summary>
        /// 各設定が可能な否か
        /// </summary>
        public bool SettingsEnable
        {
            get
            {
                return !_readOnly;
            }
        }

        /// <summary>
        /// モデルID
        /// </summary>
        public int ModelID
        {
            get
            {
                return _currentModuleInfo.TypeID;
            }
            set
            {
                // Assigning the current value returns early, so no notification is raised for a
                // no-op change.
                if (_currentModuleInfo.TypeID == value)
                {
                    return;
                }
                _currentModuleInfo.TypeID = value;
                NotifyPropertyChanged("ModelID");
                // DetailDataList is filtered by TypeID, so bound controls must re-read it whenever
                // the model type changes.
                NotifyPropertyChanged("DetailDataList");
            }
        }

        /// <summary>
        /// PC-Base IP アドレス
        /// </summary>
        public string IPAddress
        {
            get
            {
                return _currentPDASettings.IPAddress;
            }
            set
            {
                if (_currentPDASettings.IPAddress == value)
                {
                    return;
                }
                _currentPDASettings.IPAddress = value;
                NotifyPropertyChanged("IPAddress");
            }
        }

        /// <summary>
        /// 性能情報リスト
        /// </summary>
        public List<DetailDataBase> DetailDataList
        {
            get
            {
                // Keeps only the detail entries whose PossibleModelIDs contain the current TypeID
                // and drops entries whose PossibleModelIDs is null. For example, with TypeID 3 an
                // entry listing 1 and 3 is kept and one listing only 2 is not. A new list is built
                // on each read.
                return _currentModuleInfo.DetailList.Where(item =>
                    {
                        return item.PossibleModelIDs != null && item.PossibleModelIDs.Contains(_currentModuleInfo.TypeID);
                    }).ToList();
            }
        }

        /// <summary>
        /// 編集完了
        /// </summary>
        public void EditCompleted()
        {
            // Only the IP address is taken from the settings copy, so the Use flag is not passed
            // to the model here.
            _model.CommitModuleInfo(_currentModuleInfo, _currentPDASettings.IPAddress);
        }
    }
}
