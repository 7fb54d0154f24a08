/*
 * Aggregates the program, dilution, reagent and co-injection pretreatment editors behind one view
 * model, with the configured mode list deciding which child editors take part. SetPretreatModeList
 * must run first: until then the list is empty, so every validation, loading, saving, rack,
 * read-only and range call skips all children. Once configured, child PropertyChanged events are
 * re-raised from this object. SetData loads a PretreatData into the listed children and clears the
 * dirty flag. GetData writes the children's values back into that same PretreatData instance.
 */
using Calvetix.LCDriver.CommonData;
using EnumPretreatMode = Calvetix.LCDriver.CommonData.PretreatData.EnumPretreatMode;
using EnumDiluentVialMode = Calvetix.LCDriver.CommonData.PretreatData.EnumDiluentVialMode;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.PretreatUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class PretreatUIViewModel : ViewModelBase
    {
        List<EnumPretreatMode> _pretreatModeList;
        EnumPretreatMode _pretreatMode;
        PretreatReagentUIData _pretreatReagentUIData = new PretreatReagentUIData();
        PretreatDilutionUIData _pretreatDilutionUIData = new PretreatDilutionUIData();
        PretreatCoInjectionUIData _pretreatCoInjectionUIData = new PretreatCoInjectionUIData();
        readonly PretreatProgramUI _pretreatProgramUI = new PretreatProgramUI();
        /// <summary>
        /// Replaced by the object given to SetData, which GetData then fills and returns, so the
        /// caller's instance is changed in place.
        /// </summary>
        PretreatData _data = new PretreatData();

        public IPretreatProgramChecker PretreatProgramChecker { get; private set; }
        bool _rackSpecified;//initial value is false because need to wait the read data of analytical parameter
        /// <summary>
        /// Null until UpdateRackSettings is first called.
        /// </summary>
        List<IRackSettings> _rackSettingsList;

        public PretreatUIViewModel()
        {
            _pretreatModeList = new List<EnumPretreatMode>();//default value
            // With the list still empty, Standard stands as the mode until SetPretreatModeList
            // picks the first listed mode.
            PretreatMode = EnumPretreatMode.Standard;//default value
        }
        
        /// <summary>
        ///前処理コンボリストの選択肢を設定
        /// </summary>
        /// <param name="pretreatModeList"></param>
        /// <param name="diluentModeList"></param>
        /// <param name="pretreatProgramChecker"></param>
        public void SetPretreatModeList(List<EnumPretreatMode> pretreatModeList, List<EnumDiluentVialMode> diluentModeList, IPretreatProgramChecker pretreatProgramChecker = null) 
        {
            // A null or empty list leaves the previous list, mode, handlers and checker untouched.
            if (pretreatModeList == null || pretreatModeList.Count == 0) 
            {
                return;
            }
//イベントリスナーを解除する
            if(_pretreatModeList.Contains(EnumPretreatMode.Dilution)) 
            {
                // Handlers are removed by the old list before it is overwritten, so calling this
                // method again does not attach a second handler to a child that stays listed.
                _pretreatDilutionUIData.PropertyChanged -= _pretreatDilutionUIData_PropertyChanged;
            }
            if(_pretreatModeList.Contains(EnumPretreatMode.Reagent)) 
            {
                _pretreatReagentUIData.PropertyChanged -= _pretreatReagentUIData_PropertyChanged;
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.PropertyChanged -= _pretreatCoInjectionUIData_PropertyChanged;
            }
//リストを上書きする
            _pretreatModeList = pretreatModeList;
//前処理の初期値を先頭の値に設定する
            PretreatMode = pretreatModeList.First();

//イベントリスナーの登録
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution))
            {
                _pretreatDilutionUIData.PropertyChanged += _pretreatDilutionUIData_PropertyChanged;
                _pretreatDilutionUIData.DiluentVialModeList = diluentModeList;
                // ProgramEnabled tells the dilution editor whether Program is also listed; the
                // reagent editor gets the same flag below.
                _pretreatDilutionUIData.ProgramEnabled = _pretreatModeList.Contains(EnumPretreatMode.Program);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent))
            {
                _pretreatReagentUIData.PropertyChanged += _pretreatReagentUIData_PropertyChanged;
                _pretreatReagentUIData.ProgramEnabled = _pretreatModeList.Contains(EnumPretreatMode.Program);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.PropertyChanged += _pretreatCoInjectionUIData_PropertyChanged;
            }

            // Replaced even when the argument is omitted, so a call without it sets the checker to
            // null.
            PretreatProgramChecker = pretreatProgramChecker;
        }

        /// <summary>
        /// Returns the first non-empty error text in the fixed order dilution, reagent,
        /// co-injection, looking only at listed modes; the program editor is not consulted, and ""
        /// means no error.
        /// </summary>
        protected override string OnGetErrorText() 
        {
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution)
                && !string.IsNullOrEmpty(_pretreatDilutionUIData.ErrorText)) 
            {
                return _pretreatDilutionUIData.ErrorText;
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent)
                && !string.IsNullOrEmpty(_pretreatReagentUIData.ErrorText)) 
            {
                return _pretreatReagentUIData.ErrorText;
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection)
                && !string.IsNullOrEmpty(_pretreatCoInjectionUIData.ErrorText))
            {
                return _pretreatCoInjectionUIData.ErrorText;
            }
            return "";
        }

        /// <summary>
        /// Each relay re-raises the child's property name unchanged on this object, so bindings to
        /// that name here refresh; names from different children are not told apart.
        /// </summary>
        void _pretreatCoInjectionUIData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        void _pretreatReagentUIData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        void _pretreatDilutionUIData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        public List<EnumPretreatMode> PretreatModeList
        {
            get { return _pretreatModeList; }
        }

        public PretreatReagentUIData PretreatReagentUIData
        {
            get { return _pretreatReagentUIData; }
            set { _pretreatReagentUIData = value; }
        }

        public PretreatDilutionUIData PretreatDilutionUIData
        {
            get { return _pretreatDilutionUIData; }
            set { _pretreatDilutionUIData = value; }
        }

        public PretreatCoInjectionUIData PretreatCoInjectionUIData
        {
            get { return _pretreatCoInjectionUIData; }
            set { _pretreatCoInjectionUIData = value; }
        }

        public PretreatProgramUI PretreatProgramUI
        {
            get { return _pretreatProgramUI; }
        }

//妥当性評価を実施してOK/NGの判定を返す
        public bool Validate() 
        {
            // Checks stop at the first failing child in the order program, dilution, reagent,
            // co-injection; with an empty list the result is true.
            if (_pretreatModeList.Contains(EnumPretreatMode.Program)
                && !_pretreatProgramUI.Validate()) 
            {
                return false;
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution)
                && !_pretreatDilutionUIData.Validate()) 
            {
                return false;
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent)
                && !_pretreatReagentUIData.Validate()) 
            {
                return false;
            }
            if(_pretreatModeList.Contains(EnumPretreatMode.Coinjection)
                && !_pretreatCoInjectionUIData.Validate())
            {
                return false;
            }
            return true;
        }
      
        public EnumPretreatMode PretreatMode
        {
            get { return _pretreatMode; }
            set
            {
                if (_pretreatMode == value)
                {
                    return;
                }
                _pretreatMode = value;
                NotifyPropertyChanged("PretreatMode");
            }
        }

        public bool RackSpecified
        {
            get { return _rackSpecified; }
        }

        public List<IRackSettings> RackSettingsList
        {
            get { return _rackSettingsList; }
        }

        public void UpdateRackSettings(List<IRackSettings> rackSettingsList, bool specified)
        {
            // Fields are set before OnUpdateRackSettings because it reads them to pass to each
            // listed child; the list notification comes last.
            _rackSpecified = specified;
            _rackSettingsList = rackSettingsList;
            OnUpdateRackSettings();
            NotifyPropertyChanged("RackSettingsList");
        }

        /// <summary>
        /// 注入量の更新
        /// </summary>
        /// <param name="injectionVolume"></param>
        public void UpdateInjectionVolume(double injectionVolume)
        {
            // The co-injection child gets the volume whether or not Coinjection is listed, unlike
            // the mode-gated methods here; SetInjectionSettings works the same way.
            if (_pretreatCoInjectionUIData != null)
            {
                _pretreatCoInjectionUIData.UpdateInjectionVolume(injectionVolume);
            }
        }

        private void OnUpdateRackSettings() 
        {
            if(_pretreatModeList.Contains(EnumPretreatMode.Program)) 
            {
                _pretreatProgramUI.UpdateRackSettings(_rackSettingsList, _rackSpecified);
            }
            if(_pretreatModeList.Contains(EnumPretreatMode.Dilution)) 
            {
                _pretreatDilutionUIData.UpdateRackSettings(_rackSettingsList, _rackSpecified);
            }
            if(_pretreatModeList.Contains(EnumPretreatMode.Reagent)) 
            {
                _pretreatReagentUIData.UpdateRackSettings(_rackSettingsList, _rackSpecified);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.UpdateRackSettings(_rackSettingsList, _rackSpecified);
            }
        }
                
//ダーティならtrue
        public bool IsDirty() 
        {
            return Dirty;
        }
        
        public void SetReadOnly(bool readOnly) 
        {
            // The view model's own flag changes first, then every listed child, including the
            // program editor, receives the same mode.
            ReadOnly = readOnly;

            if (_pretreatModeList.Contains(EnumPretreatMode.Program)) 
            {
                _pretreatProgramUI.SetReadOnlyMode(readOnly);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution)) 
            {
                _pretreatDilutionUIData.SetReadOnly(readOnly);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent)) 
            {
                _pretreatReagentUIData.SetReadOnly(readOnly);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.SetReadOnly(readOnly);
            }
        }

        bool _readOnly;
        public bool ReadOnly 
        {
            get { return _readOnly; }
            set 
            {
                if (_readOnly == value) 
                {
                    return;
                }
                _readOnly = value;
                NotifyPropertyChanged("ReadOnly");
            }
        }
                
        public void SetData(PretreatData data) 
        {
            _data = data;
            // The mode is taken from data even if it is not in the configured list.
            PretreatMode = data.Mode;
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution)) 
            {
                _pretreatDilutionUIData.Set(data.DilutionData);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent)) 
            {
                _pretreatReagentUIData.Set(data.ReagentData);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.Set(data.CoInjectionData);
            }

            // A null property name signals that all properties changed, so every binding rereads
            // after the load; ClearDirty runs afterwards so the loaded state counts as unchanged.
            NotifyPropertyChanged(null);
            ClearDirty();
        }

        public PretreatData GetData() 
        {
            // Only listed sections are overwritten; sections for unlisted modes keep what the
            // PretreatData already held, and co-injection uses Get instead of GetData.
            _data.Mode = _pretreatMode;
            if (_pretreatModeList.Contains(EnumPretreatMode.Program)) 
            {
                _data.ProgramData = _pretreatProgramUI.GetData();
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution)) 
            {
                _data.DilutionData = _pretreatDilutionUIData.GetData();
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent)) 
            {
                _data.ReagentData = _pretreatReagentUIData.GetData();
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _data.CoInjectionData = _pretreatCoInjectionUIData.Get();
            }
            return _data;
        }

        /// <summary>
        /// 注入設定をセットする
        /// </summary>
        /// <param name="injectionSettings"></param>
        public void SetInjectionSettings(Calvetix.LCDriver.LCBase.InjectionSettings injectionSettings)
        {
            if (_pretreatCoInjectionUIData != null)
            {
                _pretreatCoInjectionUIData.SetInjectionSettings(injectionSettings);
            }
        }

        public void SetUIDataProperty(PretreatUIDataProperty uiDataProperty)
        {
            // Range descriptions go only to listed children; the program editor receives none.
            if (_pretreatModeList.Contains(EnumPretreatMode.Dilution))
            {
                _pretreatDilutionUIData.SetUIDataProperty(uiDataProperty);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Reagent))
            {
                _pretreatReagentUIData.SetUIDataProperty(uiDataProperty);
            }
            if (_pretreatModeList.Contains(EnumPretreatMode.Coinjection))
            {
                _pretreatCoInjectionUIData.SetUIDataProperty(uiDataProperty);
            }
        }
    }
}
