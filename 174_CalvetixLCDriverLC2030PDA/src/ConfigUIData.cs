/*
 * Holds the PDA configuration behind the settings control. Set parses settings XML into a
 * ConfigData, copies the lamp fields into bindable properties, and rebuilds the system-check
 * dialog data from property descriptions. Get writes the bindable values back into that ConfigData
 * and serializes all of it. The bindable setters raise change notification only when a value
 * actually changes, and that notification drives the control's dirty event. A successful Set has
 * to come before Get, GetModel or SetConnectionInfo, because those methods read _data, which stays
 * null until XML parses.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using IntegratedBaseData = global::Calvetix.LCDriver.LC2030.IntegratedBaseData;
using IntegratedBaseUI = global::Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using IntegratedResources = Calvetix.LCDriver.LC2030.PDA.Resources;
using ValDat = Calvetix.LCDriver.LC2030.PDA.ValDat;
using System.ComponentModel;
using Res = global::Calvetix.LCDriver.LC2030.PDA.Properties.Resources;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// config.Xml用のデータ型
    /// </summary>
    public class ConfigUIData : IntegratedBaseData.BindingUIDataBase, IntegratedBaseData.IBindingConfigUIData, IntegratedBaseData.IBindingUIData, IntegratedBaseData.IChangedCombinedConfig
    {

        #region private メンバ変数
        
        /// <summary>
        /// Null until the first successful Set, then replaced as a whole on each later successful
        /// Set.
        /// </summary>
        private ConfigData _data;

        /// <summary>
        /// One instance is reused for the object's lifetime. SetSystemCheckData replaces its
        /// contents, and ConfigUI hands this object to the dialog.
        /// </summary>
        private IntegratedBaseUI.ConfigModuleBaseUI.ConfigUISystemCheckData _configUISystemCheckData =
            new IntegratedBaseUI.ConfigModuleBaseUI.ConfigUISystemCheckData();

        #endregion

        #region データバインドするプロパティ

        //使用中はtrueです
        private bool _isEnabled = true;
        /// <summary>
        /// Bound to the check editor's Enabled state; it starts true and nothing in this class
        /// changes it.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                {
                    return;
                }
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        //オンライン接続でSMART2.Confifファイルが見つかった時はtrueです
        private bool _hasDeviceconfig = true;
        /// <summary>
        /// Starts true until Set loads the real flag. In Get, false causes the stored IP address to
        /// be written into the connection info.
        /// </summary>
        public bool HasDeviceconfig
        {
            get { return _hasDeviceconfig; }
            set
            {
                if (_hasDeviceconfig == value)
                {
                    return;
                }
                _hasDeviceconfig = value;
                NotifyPropertyChanged("HasDeviceconfig");
            }
        }

        /// <summary>
        /// Bound to the check editor's check state and written to WLampInstalled in Get.
        /// </summary>
        private bool _useWLamp;
        public bool UseWLamp
        {
            get { return _useWLamp; }
            set
            {
                if (_useWLamp == value)
                {
                    return;
                }
                _useWLamp = value;
                NotifyPropertyChanged("UseWLamp");
            }
        }

        /// <summary>
        /// Updated from the dialog through ConfigUI.UpdateSystemCheckSettingsParameter and written
        /// back to ConfigData in Get.
        /// </summary>
        private int _d2LampChangeInterval ;
        public int D2LampChangeInterval
        {
            get { return _d2LampChangeInterval ; }
            set
            {
                if (_d2LampChangeInterval  == value)
                {
                    return;
                }
                _d2LampChangeInterval = value;
                NotifyPropertyChanged("D2LampChangeInterval");
            }
        }

        /// <summary>
        /// Follows the same path as the D2 interval, but at index 1 of the dialog list.
        /// </summary>
        private int _wLampChangeInterval;
        public int WLampChangeInterval
        {
            get { return _wLampChangeInterval; }
            set
            {
                if (_wLampChangeInterval == value)
                {
                    return;
                }
                _wLampChangeInterval = value;
                NotifyPropertyChanged("WLampChangeInterval");
            }
        }

        /// <summary>
        /// Filled only through the IPAddress setter and used only by Get when there is no device
        /// config.
        /// </summary>
        private string _ipAddress = "";

        #endregion




        #region ユーザーコントロールに渡されるデータ

        public IntegratedBaseUI.ConfigModuleBaseUI.ConfigUISystemCheckData ConfigUISystemCheckData
        {
            get { return _configUISystemCheckData; }
        }
        #endregion

        #region ユーザーコントロール IF

        /// <summary>
        /// ユーザーコントロールのIF
        /// DeviceConfigのある機器一覧を開いた時にアップデートされます。
        /// </summary>
        public void SetConnectionInfo(DataHelper.ConnectionInfo connectionInfo)
        {
            // Replaces the connection info inside _data, and the next Get serializes it.
            this._data.ConnectionInfo = connectionInfo;
        }

        /// <summary>
        /// ユーザーコントロールのIF
        /// Deviceconfigのある機器一覧を開いた時に利用する
        /// 更新されたConnectionInfoの取得に利用しています。
        /// </summary>
        public void GetConnectionInfo(out DataHelper.ConnectionInfo connectionInfo)
        {
            // Returns null when nothing has been loaded yet or when the loaded data has no
            // connection info.
            connectionInfo = null;
            if (( _data != null ) && ( _data.ConnectionInfo != null )){
                connectionInfo = _data.ConnectionInfo;
            }
        }

        #endregion

        #region ユーザーコントロールのIBindingConfigUIData.Set/Getから呼ばれるメソッド
        /// <summary>
        /// 設定値を受け取りプロパティにセットする。
        /// </summary>
        public void Set(string settingsXml)
        {
            object parsedObject = null;
            bool ret = XmlUtil.TryParse(settingsXml, ConfigData.Serializer, out parsedObject);
            // _data is replaced only when the XML can be read.
            ConfigData data = parsedObject as ConfigData;
            // On a parse failure or a non-ConfigData result, Set returns early and leaves the
            // previous data, the UI values and the dirty flag untouched.
            if ((!ret) || (null == data))
            {
                return;
            }
            _data = data;
            // A fresh manager is keyed to the loaded model and component type, so the limit
            // descriptions match this data.
            ConfigPropertyManager propertyManager = new ConfigPropertyManager();
            propertyManager.Model = _data.Model;
            propertyManager.ComponentType = _data.Type;
            propertyManager.LoadPropertyDescription();

            //UIプロパティの初期化
            _useWLamp = _data.WLampInstalled ;
            // Like the lamp flag above, these fields are assigned directly rather than through
            // their setters, so no notifications or dirty events fire while loading.
            _d2LampChangeInterval = _data.SystemCheck_D2LampChangeInterval;
            _wLampChangeInterval = _data.SystemCheck_WLampChangeInterval;

            // Goes through the setter, so a change here does notify listeners.
            HasDeviceconfig = _data.HasDeviceConfig;

            // Has to come after the field assignments, because the dialog parameters take their
            // values from the interval fields.
            SetSystemCheckData(propertyManager) ;
            // Cleared last, so notifications raised during loading do not count as user edits.
            _isDirty = false;
        }

        /// <summary>
        /// プロパティから設定値を設定する。
        /// </summary>
        public void Get(out string settingsXml)
        {
            // UIプロパティのセット
            _data.WLampInstalled = _useWLamp ;
            // The intervals are copied back from whatever the dialog last stored.
            _data.SystemCheck_D2LampChangeInterval = _d2LampChangeInterval;
            _data.SystemCheck_WLampChangeInterval = _wLampChangeInterval;

            //config.xmlに書かれているのを使い続ける限り、機器側は更新不可能なので。
            if (HasDeviceconfig == false)
            {
                _data.ConnectionInfo.Address = _ipAddress;
            }

            // The whole ConfigData is serialized, so fields this class never touches are written
            // back unchanged.
            settingsXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);
        }
        #endregion


        /// <summary>
        /// ユーザ入力値の整合性をチェックする。
        /// </summary>
        public bool Validate()
        {
            return (this.ValidateError ());
        }

        #region ブロックの「保存して次へ」用IF
        /// <summary>
        /// 現在の編集状態が編集開始時から変更されているかどうかを返す。
        /// </summary>
        public bool IsDirty () 
        {
            // Reports the base Dirty flag, which Set clears and property changes set.
            return this.Dirty;
        }

        /// <summary>
        /// ユーザーが編集できないようにしたい要素では、ReadOnlyで使用不可を切り替える事が可能です。
        /// </summary>
        public void SetReadonlyMode (bool isReadOnly) 
        {
            // Only sets the base flag; ConfigUI recomputes the check box state in
            // OnSetReadOnlyMode.
            this.ReadOnly = isReadOnly;
        }
        #endregion

        public string GetHelpID()
        {
            return IntegratedBaseUI.HelpProcedure.GetHelpID(IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_PDADetector_PDADetector);
        }

        public EnumIntegratedLCModel GetModel()
        {
            return _data.Model;
        }

        /// <summary>
        /// The value is accepted and discarded, and nothing here stores it.
        /// </summary>
        public EnumPressureUnit PressureUnit
        {
            set{}
        }

        public string IPAddress
        {
            // Stored but not applied until Get, and even then only when there is no device config.
            set{ _ipAddress = value; }
        }

        public string UnitID
        {
            // The value is accepted and discarded, like PressureUnit.
            set{}
        }


        /// <summary>
        /// Builds the dialog list in a fixed order, D2 then W, which ConfigUI reads back by index 0
        /// and 1. Each entry pairs the current interval with a UIKeyDescription that GetLimit fills
        /// from the description registered under the matching ConfigData member name.
        /// </summary>
        private void SetSystemCheckData(ConfigPropertyManager propertyManager) {
            List<IntegratedBaseData.IConfigUISystemCheckParameter> systemCheckParameterList = new List<IntegratedBaseData.IConfigUISystemCheckParameter>();

            IntegratedBaseData.SystemCheckParameterInt parameterInt = new IntegratedBaseData.SystemCheckParameterInt();
            IntegratedBaseData.UIKeyDescription<int> d2WorkingTimeLimit = new IntegratedBaseData.UIKeyDescription<int>();
            GetLimit(propertyManager.GetDescription("SystemCheck_D2LampChangeInterval"), ref d2WorkingTimeLimit);
            parameterInt.UIKey = d2WorkingTimeLimit;
            parameterInt.Name = Res.D2LampChangeInterval;
            parameterInt.Parameter = _d2LampChangeInterval;
            systemCheckParameterList.Add(parameterInt);

            IntegratedBaseData.SystemCheckParameterInt wWorkingTimeParam = new IntegratedBaseData.SystemCheckParameterInt();
            IntegratedBaseData.UIKeyDescription<int> wLampWorkingTimeLimit = new IntegratedBaseData.UIKeyDescription<int>();
            GetLimit(propertyManager.GetDescription("SystemCheck_WLampChangeInterval"), ref wLampWorkingTimeLimit);
            wWorkingTimeParam.UIKey = wLampWorkingTimeLimit;
            wWorkingTimeParam.Name = Res.WLampChangeInterval;
            wWorkingTimeParam.Parameter = _wLampChangeInterval;
            systemCheckParameterList.Add(wWorkingTimeParam);

            _configUISystemCheckData.ConfigUISystemCheckParameter = systemCheckParameterList;

            _configUISystemCheckData.Title = CommonData.Resources.ComponentName.PDA;
            _configUISystemCheckData.HelpID = IntegratedBaseUI.HelpProcedure.GetHelpID(IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_PDADetector_SystemCheck);
            // Captures the read-only flag as it stands at load time, and ConfigUI refreshes it
            // each time the dialog asks for the data.
            _configUISystemCheckData.IsReadOnly = base.ReadOnly;
            _configUISystemCheckData.Model = _data.Model;
        }
    }
}
