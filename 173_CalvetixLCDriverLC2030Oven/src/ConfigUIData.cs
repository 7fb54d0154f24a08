/*
 * Holds the editable state behind the oven configuration panel. `Set` parses settings XML into a
 * `ConfigData`, copies its values into bindable properties and builds the system-check parameter
 * list. `Get` writes the edited values back and serialises the result. Each notifying setter
 * returns early on an unchanged value, and the `ValvesType` setter also resets or enables
 * `ColumnEnabled`, `ValveInstalled`, `ValvesUseColumnSettings` and the serial number. `_data` is
 * null until a parse succeeds, so `Set` must run successfully before `Get`, `GetModel` or
 * `SetConnectionInfo`; `GetConnectionInfo` alone checks for null.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// バインディング用クラス
    /// </summary>
    public class ConfigUIData : BindingUIDataBase, IBindingConfigUIData, IChangedCombinedConfig
    {
        /// <summary>
        /// シリアルナンバーの最大文字数
        /// </summary>
        internal const int MAXLEN_SERIALNUMBER = 15;

        /// <summary>
        /// システムチェック設定パラメータ
        /// </summary>
        private ConfigModuleBaseUI.ConfigUISystemCheckData _configUISystemCheckData = new ConfigModuleBaseUI.ConfigUISystemCheckData();
        
        /// <summary>
        /// コンフィグデータオブジェクト
        /// </summary>
        private ConfigData _data;
        
        /// <summary>
        /// 読み取り専用モードかどうか
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// デバイスコンフィグが存在するかどうか
        /// </summary>
        private bool _hasDeviceconfig = true;
        
        /// <summary>
        /// 任意カラムオーブン用の Selection Valve　のType
        /// </summary>
        private int _valvesType;
        
        /// <summary>
        /// カラム切り替えの使用有無
        /// </summary>
        private bool _valveInstalled;
        
        /// <summary>
        /// 装置のUseColumnSettings　選択肢によって、有効かを判断するフラグ
        /// </summary>
        private bool _columnEnabled;

        /// <summary>
        /// カラム設定の使用有無
        /// </summary>
        private bool _valvesUseColumnSettings;
        
        /// <summary>
        /// SerialNumber
        /// </summary>
        private string _valvesSerialNumber = "";
        
        /// <summary>
        /// Column 1
        /// </summary>
        private string _valvesColumn1_Nickname = "";
        
        /// <summary>
        /// Column 2
        /// </summary>
        private string _valvesColumn2_Nickname = "";
        
        /// <summary>
        /// Column 3
        /// </summary>
        private string _valvesColumn3_Nickname = "";
        
        /// <summary>
        /// Column 4
        /// </summary>
        private string _valvesColumn4_Nickname = "";
        
        /// <summary>
        /// Column 5
        /// </summary>
        private string _valvesColumn5_Nickname = "";
        
        /// <summary>
        /// Column 6
        /// </summary>
        private string _valvesColumn6_Nickname = "";
        
        /// <summary>
        /// カラムバルブ回転回数
        /// </summary>
        private int _rotaryValveRotations;
        
        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress = "";

        /// <summary>
        /// Gets エラーメッセージ
        /// </summary>
        public string Error
        {
            // Always empty; per-property messages come from the indexer below.
            get { return ""; }
        }

        /// <summary>
        /// データのインデックサにて、指定されたプロパティのエラー メッセージを取得します。
        /// </summary>
        /// <param name="columnName">プロパティの名前。</param>
        /// <returns>指定したプロパティのエラー メッセージ。はエラーがない場合は null です。</returns>
        public string this[string columnName]
        {
            get
            {
                // A property with no entry in `_errorDict` returns null, which means no error for
                // that property. The serial-number setter passes its property name to
                // `ValidateTextData` as the key.
                if (_errorDict.ContainsKey(columnName))
                {
                    return _errorDict[columnName];
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ReadOnlyモードかどうか
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }

            set
            {
                // Returning early on an unchanged value prevents a notification when nothing
                // changed; the other notifying setters in this class follow the same pattern.
                if (_isReadOnly == value)
                {
                    return;
                }

                _isReadOnly = value;

                // `SetSystemCheckData` copies this flag only during `Set`, so later changes reach
                // the system-check data only when `ConfigUI` copies the flag again.
                NotifyPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether デバイスコンフィグが存在するかどうか
        /// </summary>
        public bool HasDeviceconfig
        {
            get
            {
                return _hasDeviceconfig;
            }

            set
            {
                if (_hasDeviceconfig == value)
                {
                    return;
                }

                // Starts as true, so the valve combo in `ConfigUI`, whose `ReadOnly` is bound
                // here, stays locked until `Set` loads the real value.
                _hasDeviceconfig = value;

                NotifyPropertyChanged("HasDeviceconfig");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether カラム設定が有効かどうか
        /// </summary>
        public bool ColumnEnabled
        {
            get
            {
                return _columnEnabled;
            }
            
            set
            {
                if (_columnEnabled == value)
                {
                    return;
                }

                // Set by the `ValvesType` setter, and bound to the check box's `Enabled` in
                // `ConfigUI`.
                _columnEnabled = value;

                NotifyPropertyChanged("ColumnEnabled");
            }
        }

        /// <summary>
        /// Gets or sets バルブタイプ
        /// </summary>
        public int ValvesType
        {
            get
            {
                return _valvesType;
            }

            set
            {
                if (_valvesType == value)
                {
                    return;
                }

                // For example, switching from the six-position valve to None clears
                // `ValvesUseColumnSettings`, `ColumnEnabled`, `ValveInstalled` and the serial
                // number. Switching from None to the six-position valve enables the column
                // settings and marks the valve installed, but leaves `ValvesUseColumnSettings` off
                // until the check box is ticked.
                _valvesType = value;

                if (_valvesType == (int)BindingCommonData.EnumOvenValvesType.None)
                {
                    ValvesUseColumnSettings = false;
                    ColumnEnabled = false;
                    ValveInstalled = false;
                    // Uses the property setter, so the cleared serial number is validated again
                    // and its error state is refreshed.
                    ValvesSerialNumber = string.Empty;
                    // Raised explicitly so bound controls re-read the value even when the setter
                    // above returned early because it was already false.
                    NotifyPropertyChanged("ValvesUseColumnSettings");
                }
                else
                {
                    ColumnEnabled = true;
                    ValveInstalled = true;
                }

                // Both notifications are raised unconditionally after the dependent properties
                // change, so `ColumnEnabled` is announced even when its own setter skipped.
                NotifyPropertyChanged("ValvesType");
                NotifyPropertyChanged("ColumnEnabled");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether カラム切り替えの使用有無
        /// </summary>
        public bool ValveInstalled
        {
            get
            {
                return _valveInstalled;
            }

            set
            {
                if (_valveInstalled == value)
                {
                    return;
                }

                // `Get` uses this flag to decide whether `UseColumnSettings` is saved. `Set`
                // changes it only through the `ValvesType` setter, which does nothing when the
                // loaded type equals the current one.
                _valveInstalled = value;
                NotifyPropertyChanged("ValveInstalled");
            }
        }

        /// <summary>
        /// Gets or sets シリアルナンバー
        /// </summary>
        public string ValvesSerialNumber
        {
            get { return _valvesSerialNumber; }

            set
            {
                if (_valvesSerialNumber == value)
                {
                    return;
                }

                _valvesSerialNumber = value;

                // Validation runs before the notification, so the error state recorded against
                // `MAXLEN_SERIALNUMBER` (15) is current when bound controls read it. Values loaded
                // in `Set` go to the field directly and skip this check.
                ValidateTextData("ValvesSerialNumber", _valvesSerialNumber, MAXLEN_SERIALNUMBER);
                NotifyPropertyChanged("ValvesSerialNumber");
            }
        }

        /// <summary>
        /// Gets or sets 使用状態
        /// </summary>
        public bool ValvesUseColumnSettings
        {
            get 
            {
                return _valvesUseColumnSettings; 
            }
            
            set 
            {
                if (_valvesUseColumnSettings == value)
                {
                    return;
                }

                // Bound in `ConfigUI` to the check box's `CheckState` and to the settings button's
                // `Enabled`.
                _valvesUseColumnSettings = value;

                NotifyPropertyChanged("ValvesUseColumnSettings");
            }
        }

        /// <summary>
        /// Gets or sets Column 1 の名称
        /// </summary>
        public string Column1_Nickname
        {
            get
            {
                return _valvesColumn1_Nickname;
            }

            set
            {
                if (_valvesColumn1_Nickname == value)
                {
                    return;
                }

                // The six nicknames are written back to `ConfigData` by `Get` only when
                // `UseColumnSettings` is true; otherwise the saved names are left as loaded.
                _valvesColumn1_Nickname = value;
                NotifyPropertyChanged("Column1_Nickname");
            }
        }

        /// <summary>
        /// Gets or sets Column 2 の名称
        /// </summary>
        public string Column2_Nickname
        {
            get
            {
                return _valvesColumn2_Nickname;
            }

            set
            {
                if (_valvesColumn2_Nickname == value)
                {
                    return;
                }

                _valvesColumn2_Nickname = value;
                NotifyPropertyChanged("Column2_Nickname");
            }
        }

        /// <summary>
        /// Gets or sets Column 3 の名称
        /// </summary>
        public string Column3_Nickname
        {
            get
            {
                return _valvesColumn3_Nickname;
            }

            set
            {
                if (_valvesColumn3_Nickname == value)
                {
                    return;
                }

                _valvesColumn3_Nickname = value;
                NotifyPropertyChanged("Column3_Nickname");
            }
        }
        
        /// <summary>
        /// Gets or sets Column 4 の名称
        /// </summary>
        public string Column4_Nickname
        {
            get
            {
                return _valvesColumn4_Nickname;
            }

            set
            {
                if (_valvesColumn4_Nickname == value)
                {
                    return;
                }

                _valvesColumn4_Nickname = value;
                NotifyPropertyChanged("Column4_Nickname");
            }
        }

        /// <summary>
        /// Gets or sets Column 5 の名称
        /// </summary>
        public string Column5_Nickname
        {
            get
            {
                return _valvesColumn5_Nickname;
            }

            set
            {
                if (_valvesColumn5_Nickname == value)
                {
                    return;
                }

                _valvesColumn5_Nickname = value;
                    NotifyPropertyChanged("Column5_Nickname");
            }
        }

        /// <summary>
        /// Gets or sets Column 6 の名称
        /// </summary>
        public string Column6_Nickname
        {
            get
            {
                return _valvesColumn6_Nickname;
            }

            set
            {
                if (_valvesColumn6_Nickname == value)
                {
                    return;
                }

                _valvesColumn6_Nickname = value;
                    NotifyPropertyChanged("Column6_Nickname");
            }
        }
        /// <summary>
        /// Gets or sets カラムバルブ回転回数
        /// </summary>
        public int RotaryValveRotations
        {
            get
            {
                return _rotaryValveRotations;
            }
            set
            {
                if (_rotaryValveRotations == value)
                {
                    return;
                }

                // Changed from the system-check dialog result, and copied to
                // `SystemCheck_RotaryValveRotations` by `Get`.
                _rotaryValveRotations = value;

                NotifyPropertyChanged("RotaryValveRotations");
            }
        }
        /// <summary>
        /// システムチェックパラメータを取得いたします
        /// </summary>
        public ConfigModuleBaseUI.ConfigUISystemCheckData ConfigUISystemCheckData
        {
            // Always returns the same instance, so changes made by `ConfigUI`, such as its
            // `IsReadOnly`, persist between calls.
            get { return _configUISystemCheckData; }
        }

        /// <summary>
        /// 通信用IPアドレスを付与いたします。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            // Writes into the loaded `ConfigData`, so it needs a successful `Set` first.
            _data.ConnectionInfo = connectionInfo;
        }

        /// <summary>
        /// 通信用IPアドレスを取得いたします。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            // The out value starts as null, so the result is null whenever no data is loaded or it
            // has no connection info.
            connectionInfo = null;
            if (_data != null)
            {
                if (_data.ConnectionInfo != null)
                {
                    connectionInfo = _data.ConnectionInfo;
                }
            }
        }

        /// <summary>
        /// 設定 XML データ を処理します
        /// </summary>
        /// <param name="settingsXml">シリアル化された設定が含まれる XML データ</param>
        public void Set(string settingsXml)
        {
            object getConfigSettings = null;
            // _data is replaced by the parse result only when the XML can be read.
            bool ret = XmlUtil.TryParse(settingsXml, ConfigData.Serializer, out getConfigSettings);
            var parsedData = getConfigSettings as ConfigData;

            // A failed parse, or a result of another type, returns here and leaves every field and
            // the dirty state as they were.
            if (!ret || parsedData == null)
            {
                return;
            }

            _data = parsedData;

            // Loads the property descriptions for the loaded model and component type; here they
            // are used only for the rotation-count limits in `SetSystemCheckData`.
            var settings = new ConfigPropertyManager() { Model = _data.Model, ComponentType = _data.Type };
            settings.LoadPropertyDescription();

            //ファイルから現在値を読み込む
            ValvesType = (int)_data.Valve_Type;
            // `ValvesType` goes through its setter with its side effects, while this value and the
            // following ones are written to fields directly. Those direct writes raise no
            // notification and skip serial-number validation.
            _valvesSerialNumber = _data.Valve_SerialNumber;
            // Column settings load as off whenever the type is None. For example, a file with type
            // None and `UseColumnSettings` true loads with the check box unchecked.
            _valvesUseColumnSettings = (ValvesType != (int)BindingCommonData.EnumOvenValvesType.None) && _data.UseColumnSettings;
            _valvesColumn1_Nickname = _data.Column1_Nickname;
            _valvesColumn2_Nickname = _data.Column2_Nickname;
            _valvesColumn3_Nickname = _data.Column3_Nickname;
            _valvesColumn4_Nickname = _data.Column4_Nickname;
            _valvesColumn5_Nickname = _data.Column5_Nickname;
            _valvesColumn6_Nickname = _data.Column6_Nickname;
            _rotaryValveRotations = _data.SystemCheck_RotaryValveRotations;

            HasDeviceconfig = _data.HasDeviceConfig;

            // Must follow the field loads, because it copies `_rotaryValveRotations` into the
            // parameter list.
            SetSystemCheckData(settings);

            // Cleared last, after the setters above have raised their notifications, so a freshly
            // loaded configuration is not reported as edited.
            _isDirty = false;
        }

        /// <summary>
        /// 設定 XML データ を取得します
        /// </summary>
        /// <param name="settingsXml">シリアル化された設定が含まれる XML データ</param>
        public void Get(out string settingsXml)
        {
            // カラムバルブ
            // 使用有無
            // （カラムバルブが使用の場合）
            // カラムバルブダイヤグラム
            _data.Valve_Installed = _valveInstalled;
            // The int is cast back to `ConfigData.EnumOvenValvePositionType`, the inverse of the
            // cast in `Set`.
            _data.Valve_Type = (ConfigData.EnumOvenValvePositionType)_valvesType;
            _data.Valve_SerialNumber = _valvesSerialNumber;
            // For example, with `ValveInstalled` false, `UseColumnSettings` is saved as false and
            // the nickname block below is skipped, so the file keeps the names it already had.
            if (_data.Valve_Installed)
            {
                // カラムバルブ使用無しの場合はfalse　使用有りの場合はコンフィグUIでの設定（Defalutはfalse）
                _data.UseColumnSettings = _valvesUseColumnSettings;
            }
            else
            {
                // カラムバルブ未使用の場合は false のまま保存する
                _data.UseColumnSettings = false;
            }

            if (_data.UseColumnSettings)
            {
                _data.Column1_Nickname = _valvesColumn1_Nickname;
                _data.Column2_Nickname = _valvesColumn2_Nickname;
                _data.Column3_Nickname = _valvesColumn3_Nickname;
                _data.Column4_Nickname = _valvesColumn4_Nickname;
                _data.Column5_Nickname = _valvesColumn5_Nickname;
                _data.Column6_Nickname = _valvesColumn6_Nickname;
            }

            // Config設定からSystemCheckParameterへコピーする。
            _data.SystemCheck_RotaryValveRotations = _rotaryValveRotations;

            // FVのみ(HasDeviceConfig=Trueのとき)は保存しない。
            if (_data.HasDeviceConfig == false)
            {
                // `_ipAddress` comes from the `IPAddress` setter and starts empty. This line also
                // needs `ConnectionInfo` to be non-null.
                _data.ConnectionInfo.Address = _ipAddress;
            }

            // シリアライズされた設定が含まれる XML データ
            settingsXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);
        }

        /// <summary>
        /// 入力検証 のフラグを取得します
        /// </summary>
        /// <returns>検証結果 OKの場合はTrueを返します</returns>
        public bool Validate()
        {
            // Returns the result of the inherited `ValidateError`.
            return ValidateError();
        }

        /// <summary>
        /// コンフィグダイアログの項目が編集されたかどうか取得します
        /// </summary>
        /// <returns>在:編集有り/無:編集無し</returns>
        public bool IsDirty()
        {
            // Reports the inherited `Dirty` state, which `Set` clears after a successful load.
            return Dirty;
        }

        /// <summary>
        /// 編集画面のReadOnlyを設定します。
        /// </summary>
        /// <param name="isReadOnly">ReadOnly入力可</param>
        public void SetReadonlyMode(bool isReadOnly)
        {
            // Uses the property, so a notification is raised only when the mode actually changes.
            IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// ヘルプIDを取得します。
        /// </summary>
        /// <returns>ヘルプID</returns>
        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Oven_Oven);
        }

        /// <summary>
        /// 本体のモデルを取得いたします。
        /// </summary>
        /// <returns>EnumIntegratedLCModel型　本体のモデル</returns>
        public EnumIntegratedLCModel GetModel()
        {
            // Reads the loaded `ConfigData`, so it needs a successful `Set`;
            // `ConfigUI.UpdateLayout` calls it right after loading.
            return _data.Model;
        }

        /// <summary>
        /// 圧力単位設定の設定。
        /// 未使用
        /// </summary>
        /// <value>設定値</value>
        public EnumPressureUnit PressureUnit
        {
            // The value is accepted and discarded.
            set { }
        }

        /// <summary>
        /// 通信用IPアドレスの設定。
        /// </summary>
        /// <value>設定値</value>
        public string IPAddress
        {
            // Only stored here; `Get` uses it when the loaded configuration has no device config.
            set { _ipAddress = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string UnitID
        {
            set { }
        }

        /// <summary>
        /// システムチェックパラメータをセットいたします。
        /// </summary>
        /// <param name="propertyManager">プロパティマネージャ</param>
        private void SetSystemCheckData(ConfigPropertyManager propertyManager)
        {
            var systemCheckSetting = new List<IConfigUISystemCheckParameter>();
            
            // --------
            // カラムバルブ回転回数
            var valveRotations = new SystemCheckParameterInt();
            var valveRotationsUIKey = new UIKeyDescription<int>();
            // The limits found in the property description for `SystemCheck_RotaryValveRotations`
            // are filled into the UI key by reference.
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_RotaryValveRotations"), ref valveRotationsUIKey);
            valveRotations.UIKey = valveRotationsUIKey;
            valveRotations.Name = Properties.Resources.RotaryValveRotations;
            // Starts from the value just loaded from the file.
            valveRotations.Parameter = _rotaryValveRotations;
            // This is the list's only entry, at index 0, which is where
            // `ConfigUI.UpdateSystemCheckSettingsParameter` reads it back.
            systemCheckSetting.Add(valveRotations);

            // Each successful `Set` replaces the whole parameter list.
            _configUISystemCheckData.ConfigUISystemCheckParameter = systemCheckSetting;

            _configUISystemCheckData.Title = LCDriver.CommonData.Resources.ComponentName.OVEN;
            _configUISystemCheckData.HelpID = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Oven_SystemCheck);
            // Captures the read-only flag as it is at load time; `ConfigUI` refreshes it before
            // opening the dialog.
            _configUISystemCheckData.IsReadOnly = IsReadOnly;
            _configUISystemCheckData.Model = _data.Model;
        }
    }
}
