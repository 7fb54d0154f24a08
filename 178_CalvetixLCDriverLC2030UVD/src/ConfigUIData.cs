/*
 * Holds the editable UV detector settings behind the configuration screen and converts them to and
 * from ConfigData XML. Set parses the XML and keeps the parsed ConfigData. It copies that data's
 * values into the bound fields and builds the system check parameter list, with limits read
 * through a ConfigPropertyManager loaded for the same model. Get writes the fields back into that
 * ConfigData and serializes it. A successful Set must come before Get, SetConnectionInfo or
 * GetModel, because all three read _data, which starts unassigned.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.UVD.Properties;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// 設定画面のデータクラス
    /// </summary>
    public class ConfigUIData : BindingUIDataBase, IBindingConfigUIData, IBindingUIData, IChangedCombinedConfig
    {
        #region フィールド

        /// <summary>
        /// Bound copies of the edited values. Set fills them from _data and Get writes them back,
        /// so between those calls they hold the only copy of the user's edits.
        /// </summary>
        bool _useRecycleValve;
        int _d2LampChangeInterval;
        int _d2LampEnergy;
        /// <summary>
        /// The last ConfigData accepted by Set. Fields the screen does not edit pass through it to
        /// Get unchanged.
        /// </summary>
        ConfigData _data;

        #endregion

        #region プロパティ定義

        //============================================
        // database
        //============================================ 

        ConfigModuleBaseUI.ConfigUISystemCheckData _configUISystemCheckData = new ConfigModuleBaseUI.ConfigUISystemCheckData();

        /// <summary>
        /// Defaults to true, so the recycle valve check box stays disabled until Set loads the real
        /// value.
        /// </summary>
        bool _hasDeviceconfig = true;
        /// <summary>
        /// ﾃﾞﾊﾞｲｽｺﾝﾌｨｸﾞ搭載を設定する。
        /// </summary>
        public bool HasDeviceconfig
        {
            get
            {
                return _hasDeviceconfig;
            }
            set
            {
                // The setters return early on an equal value, so reassigning the same value raises
                // no change notification and therefore no dirty event on the screen.
                if (_hasDeviceconfig == value)
                {
                    return;
                }
                _hasDeviceconfig = value;

                NotifyPropertyChanged("HasDeviceconfig");
            }
        }
        bool _isEnabled = true;
        /// <summary>
        /// 使用可能 / 不可のフラグ
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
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
        #region 画面プロパティ
        /// <summary>
        /// 内蔵リサイクルバルブの有無フラグ
        /// </summary>
        public bool UseRecycleValve
        {
            get
            {
                return _useRecycleValve;
            }
            set
            {
                if (_useRecycleValve == value)
                {
                    return;
                }
                _useRecycleValve = value;

                NotifyPropertyChanged("UseRecycleValve");
            }
        }
        /// <summary>
        /// D2ﾗﾝﾌﾟ交換報知時間
        /// </summary>
        public int D2LampChangeInterval
        {
            get
            {
                return _d2LampChangeInterval;
            }
            set
            {
                if (_d2LampChangeInterval == value)
                {
                    return;
                }
                _d2LampChangeInterval = value;
                NotifyPropertyChanged("D2LampChangeInterval");
            }
        }
        /// <summary>
        /// D2ﾗﾝﾌﾟｴﾈﾙｷﾞｰ下限値
        /// </summary>
        public int D2LampEnergy
        {
            get
            {
                return _d2LampEnergy;
            }
            set
            {
                if (_d2LampEnergy == value)
                {
                    return;
                }
                _d2LampEnergy = value;
                NotifyPropertyChanged("D2LampEnergy");
            }
        }
        /// <summary>
        /// システムチェック設定値
        /// </summary>
        public ConfigModuleBaseUI.ConfigUISystemCheckData ConfigUISystemCheckData
        {
            get { return _configUISystemCheckData; }
        }

        #endregion
        #endregion

        #region IBindingConfigUIData メンバ
        /// <summary>
        /// 接続情報を設定する。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            // Writes into the ConfigData from the last Set; Get then serializes it together with
            // everything else.
            _data.ConnectionInfo = connectionInfo;
        }
        /// <summary>
        /// 接続情報を取得する。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            // Stays null when no data has been loaded or the loaded data has no connection info.
            connectionInfo = null;

            if (_data != null && _data.ConnectionInfo != null)
            {
                connectionInfo = _data.ConnectionInfo;
            }
        }
        #endregion

        #region IBindginUIData メンバ
        /// <summary>
        /// 設定画面の設定ﾃﾞｰﾀをｼﾘｱﾗｲｽﾞされた文字列を受け取り、設定
        /// </summary>
        /// <param name="settingsXml">設定値のｼﾘｱﾗｲｽﾞXML文字列</param>
        public void Set(string settingsXml)
        {
            object parsedObject = null;
            // _data is assigned only when parsing succeeds, so after a failed parse it and
            // the display fields keep their previous values.
            bool result = XmlUtil.TryParse(settingsXml, ConfigData.Serializer, out parsedObject);

            // A parsed object of another type becomes null and is handled like a failed parse.
            ConfigData data = parsedObject as ConfigData;

            if (result == false || data == null)
            {
                return;
            }

            _data = data;

            // 初期表示用データロード
            ConfigPropertyManager pManager = new ConfigPropertyManager();
            // Model is set before LoadPropertyDescription, because the manager picks its
            // description resource from it.
            pManager.Model = _data.Model;
            pManager.ComponentType = _data.Type;

            pManager.LoadPropertyDescription();

            // These backing fields are written directly, bypassing the setters, so loading them
            // raises no change notification. HasDeviceconfig, set next, goes through its setter
            // and does notify.
            _useRecycleValve = _data.RecycleValveInstalled;
            _d2LampChangeInterval = _data.SystemCheck_D2LampChangeInterval;
            _d2LampEnergy = _data.SystemCheck_MinimumD2LampEnergy;
            HasDeviceconfig = _data.HasDeviceConfig;
            // Runs after the fields above are set, because it copies the current interval and
            // energy into the parameters.
            SetSystemCheckData(pManager);
            // Cleared last, so the data counts as unchanged right after loading.
            _isDirty = false;
        }


        /// <summary>
        /// 設定画面の設定ﾃﾞｰﾀをｼﾘｱﾗｲｽﾞされた文字列で取得
        /// </summary>
        /// <param name="settingsXml">設定値のｼﾘｱﾗｲｽﾞXML文字列</param>
        public void Get(out string settingsXml)
        {
            _data.RecycleValveInstalled = _useRecycleValve;
            _data.SystemCheck_D2LampChangeInterval = _d2LampChangeInterval;
            _data.SystemCheck_MinimumD2LampEnergy = _d2LampEnergy;

            // The address given through IPAddress is written only when no device config is
            // installed; otherwise the loaded address stays.
            if (!HasDeviceconfig)
            {
                _data.ConnectionInfo.Address = _ipAddress;
            }

            settingsXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);
        }

        /// <summary>
        /// 設定画面をチェックし、OKの場合はtrueを、NGの場合はfalseを返す。
        /// </summary>
        /// <returns>OKの場合はtrueを、NGの場合はfalse</returns>
        public bool Validate()
        {
            // The check itself is done by the base class's ValidateError.
            return ValidateError();
        }

        /// <summary>
        /// 画面データに変更があったか
        /// </summary>
        public bool IsDirty()
        {
            return Dirty;
        }

        /// <summary>
        /// 設定画面を読取専用状態にするか設定する。
        /// </summary>
        /// <param name="isReadOnly">true:読み取り専用, false:読み取り専用解除</param>
        public void SetReadonlyMode(bool isReadOnly)
        {
            ReadOnly = isReadOnly;
        }

        /// <summary>
        /// ヘルプIDを取得する
        /// </summary>
        /// <returns>ヘルプID</returns>
        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Detector_UVDetector_UVDetector);

        }
        /// <summary>
        /// 機種を取得する
        /// </summary>
        /// <returns>機種</returns>
        public EnumIntegratedLCModel GetModel()
        {
            return _data.Model;
        }
        /// <summary>
        /// 圧力単位を設定する
        /// </summary>
        public EnumPressureUnit PressureUnit
        {
            set { } //無処理
        }

        /// <summary>
        /// IPアドレスを設定する
        /// </summary>
        public string IPAddress
        {
            // Stored only for Get, which uses it while HasDeviceconfig is false.
            set { _ipAddress = value; }
        }

        /// <summary>
        /// ユニットIDを設定する
        /// </summary>
        public string UnitID
        {
            set { } //無処理
        }
        #endregion

        #region プライベートメソッド
        string _ipAddress = "";

        /// <summary>
        /// システムチェック設定値を設定する
        /// </summary>
        /// <param name="propertyManager">config設定値プロパティの管理クラス</param>
        private void SetSystemCheckData(ConfigPropertyManager propertyManager)
        {
            // システムチェック設定値
            List<IConfigUISystemCheckParameter> sysCheckList = new List<IConfigUISystemCheckParameter>();

            SystemCheckParameterInt sysCheckparam0 = new SystemCheckParameterInt();
            UIKeyDescription<int> desc0 = new UIKeyDescription<int>();
            // Limits come from the description keyed by the ConfigData property name. If that
            // property is renamed, this string key must change with it.
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_D2LampChangeInterval"), ref desc0);
            sysCheckparam0.UIKey = desc0;
            sysCheckparam0.Name = Properties.Resources.D2LampChangeInterval;
            sysCheckparam0.Parameter = _d2LampChangeInterval;
            sysCheckList.Add(sysCheckparam0);

            SystemCheckParameterInt sysCheckparam1 = new SystemCheckParameterInt();
            UIKeyDescription<int> desc1 = new UIKeyDescription<int>();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_MinimumD2LampEnergy"), ref desc1);
            sysCheckparam1.UIKey = desc1;
            sysCheckparam1.Name = Properties.Resources.D2LampEnergy;
            sysCheckparam1.Parameter = _d2LampEnergy;
            sysCheckList.Add(sysCheckparam1);

            // The list order, interval then energy, is the order in which
            // ConfigUI.UpdateSystemCheckSettingsParameter reads values back by index.
            _configUISystemCheckData.ConfigUISystemCheckParameter = sysCheckList;
            _configUISystemCheckData.Title = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
            _configUISystemCheckData.HelpID = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Detector_UVDetector_SystemCheck);
            // Reads _data, so this method must run only after a successful parse.
            _configUISystemCheckData.Model = _data.Model;
        }
        #endregion
    }
}
