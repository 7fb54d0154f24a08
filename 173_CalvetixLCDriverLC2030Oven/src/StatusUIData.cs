/*
 * Turns oven configuration XML and status XML into display strings and flags for data binding.
 * SetConfiguration parses the configuration, replaces the stored ConfigData and rebuilds the
 * temperature limit descriptions, while Set parses each status and hands it to UpdateStatusData.
 * An offline or powered-down status clears the cached values once. The first online status fills
 * every cached field and announces all properties, and later statuses go through ChangeStatusData,
 * which announces only what changed. The _data field is the shared state that decides which path
 * applies, and IsPowerDown must be set before Set for it to affect that status.
 */
namespace Calvetix.LCDriver.LC2030.Oven
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LC2030.IntegratedBaseData;
    using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.UniversalControl.Types;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// ステータスの管理クラスです。
    /// </summary>
    public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData
    {
        #region 定数
        /// <summary>越値</summary>
        private const string OverText = "OVER";
        /// <summary>無効値</summary>
        private const string NA = "N/A";
        /// <summary>
        /// リソースＩＤ：温度
        /// </summary>
        internal const string ResourceID_Temperature = "Temperature";

        /// <summary>
        /// リソースＩＤ：最大温度
        /// </summary>
        internal const string ResourceID_MaximumTemperatureLimit = "MaximumTemperatureLimit";
        #endregion

        #region フィールド
        /// <summary>
        /// Last configuration that parsed successfully; it is null until SetConfiguration succeeds,
        /// and most getters below fall back to defaults or empty text while it is null.
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// ステータスデータ
        /// </summary>
        private StatusData _data;

        /// <summary>
        /// オーブン温度表示文字列
        /// </summary>
        private string _ovenTemp = string.Empty;

        /// <summary>
        /// オーブン温度制御表示文字列
        /// </summary>
        private string _ovenTempCtrl = string.Empty;

        /// <summary>
        /// 室温
        /// </summary>
        private string _roomTemp = string.Empty;

        /// <summary>
        /// 最大温度
        /// </summary>
        private string _maxTemp = string.Empty;

        /// <summary>
        /// ＯＮ／ＯＦＦ状態
        /// </summary>
        private bool _ovenOn;

        /// <summary>
        /// バルブの位置
        /// </summary>
        private int _valve_Position = -1;

        /// <summary>
        /// 温度制御するかどうか
        /// </summary>
        private bool _useTemperatureControl;
        #endregion

        #region プロパティ

        /// <summary>
        /// バルブの有無
        /// </summary>
        public bool ValveInstalled
        {
            get
            {
                // Reports no valve until a configuration has been applied.
                if (null == this._configData)
                {
                    return false;
                }

                return this._configData.Valve_Installed;
            }
        }

        /// <summary>
        /// ユーザーが編集した名称を利用するかどうかのフラグ
        /// </summary>
        public bool UseColumnSettings
        {
            get
            {
                // Always true whatever the configuration says; the configuration's own flag is
                // read through the private IsUseColumnSetting instead.
                return true;
            }
        }

        /// <summary>
        /// オーブンのバルブのタイプ
        /// </summary>
        public ConfigData.EnumOvenValvePositionType ValveType
        {
            get
            {
                if (null == this._configData)
                {
                    // Without a configuration the type is None, which makes GetColumnNickname
                    // return empty text.
                    return ConfigData.EnumOvenValvePositionType.None;
                }

                return this._configData.Valve_Type;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号１
        /// </summary>
        public string Column1NickName
        {
            get
            {
                // IsUseColumnSetting is false when no configuration exists, so the nickname lookup
                // below never reads a null _configData.
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column1_Nickname;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号２
        /// </summary>
        public string Column2NickName
        {
            get
            {
                // Same guard as Column1NickName: empty text while column settings are off or no
                // configuration exists.
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column2_Nickname;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号３
        /// </summary>
        public string Column3NickName
        {
            get
            {
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column3_Nickname;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号４
        /// </summary>
        public string Column4NickName
        {
            get
            {
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column4_Nickname;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号５
        /// </summary>
        public string Column5NickName
        {
            get
            {
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column5_Nickname;
            }
        }

        /// <summary>
        /// カラム情報_カラム番号６
        /// </summary>
        public string Column6NickName
        {
            get
            {
                if (this.IsUseColumnSetting == false)
                {
                    return "";
                }

                return this._configData.Column6_Nickname;
            }
        }

        /// <summary>
        /// オーブン温度取得
        /// </summary>
        public string OvenTemp
        {
            get
            {
                // Cached text from FormatActualTemperature, for example 39.96 becomes "40.0"; it
                // is empty while offline.
                return this._ovenTemp;
            }
        }

        /// <summary>
        /// オーブン温度制御取得
        /// </summary>
        public string OvenTempCtrl
        {
            get
            {
                // Holds either the Off resource text or the setpoint rounded to whole degrees.
                return this._ovenTempCtrl;
            }
        }

        /// <summary>
        /// 室温取得
        /// </summary>
        public string RoomTemp
        {
            get
            {
                // Holds "N/A" for readings of 655 or more, otherwise one decimal place.
                return this._roomTemp;
            }
        }

        /// <summary>
        /// 最大温度取得
        /// </summary>
        public string MaxTemp
        {
            get
            {
                return this._maxTemp;
            }
        }

        /// <summary>
        /// オーブンＯＮ／ＯＦＦボタンのＥＮＡＢＬＥ
        /// </summary>
        public bool OvenOn_Enabled
        {
            get
            {
                // Without direct control the button is disabled whatever the temperature control
                // state is; with control it follows the last status's UseTemperatureControl.
                if (this.CanDirectControl == false)
                {
                    return false;
                }

                return this.UseTemperatureControl;
            }
        }

        /// <summary>
        /// オーブンＯＮ／ＯＦＦ取得
        /// </summary>
        public bool OvenOn
        {
            get
            {
                return this._ovenOn;
            }
        }

        /// <summary>
        /// 現状のＶａｌｖｅ Position
        /// </summary>
        public int ValvePosition
        {
            get
            {
                // Stays -1 until the first online status and returns to -1 after going offline.
                return this._valve_Position;
            }
        }

        /// <summary>
        /// カラムニックネーム取得
        /// </summary>
        public string ColumnNickname
        {
            get
            {
                // Recomputed from the cached position on every read, which is why ChangeStatusData
                // also announces ColumnNickname when the position changes.
                return GetColumnNickname(this._valve_Position);
            }
        }

        /// <summary>
        /// 現状の UseTemperatureControl を取得する。
        /// </summary>
        public bool UseTemperatureControl
        {
            get { return this._useTemperatureControl; }
        }

        /// <summary>
        /// オーブンの温度制御の現在値を取得する。
        /// </summary>
        public double OvenTempCtrl_Value
        {
            get
            {
                // Raw setpoint from the last stored status, not the formatted text; it is 0 before
                // the first online status and after going offline, because _data is null then.
                if (this._data == null)
                {
                    return 0;
                }

                return this._data.Temperature;
            }
        }

        /// <summary>
        /// 機種を取得する。
        /// </summary>
        public EnumIntegratedLCModel ModelType
        {
            // Before a configuration is applied the model is Unknown: Mono's data binding reads
            // this while the tiles are built (.NET's formatting binding swallows the exception).
            get { return this._configData != null ? this._configData.Model : EnumIntegratedLCModel.Unknown; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Configunration設定
        /// </summary>
        /// <param name="configXml">configuration XML</param>
        public void SetConfiguration(string configXml)
        {
            object obj = null;
            // A configuration XML that cannot be read leaves _configData as it was.
            bool ret = XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj);

            // A parse that succeeds but yields another object type is rejected the same way as a
            // failed parse.
            ConfigData configData = obj as ConfigData;

            if (ret == false || null == configData)
            {
                return;
            }
            this._configData = configData;

            // In the property-changed convention a null name means all properties, so every
            // binding re-reads once the new configuration is in place.
            base.NotifyPropertyChanged(null);

            this._modelName = this._configData.ModelShortName;
            // UpdateKeyDescriptions reads _configData, so it must run after the assignment above;
            // it rebuilds the limit entries for this configuration.
            this.UpdateKeyDescriptions();
        }

        /// <summary>
        /// ステータスＸＭＬ設定
        /// </summary>
        /// <param name="settingsXml">下位系ステータスＸＭＬ</param>
        public void Set(string settingsXml)
        {
            object obj = null;
            bool ret = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out obj);
            StatusData data = obj as StatusData;

            // Unreadable status XML is dropped and leaves every cached display value as it was.
            if (ret == false || data == null)
            {
                return;
            }

            // UpdateStatusData compares against the previous _data to tell the first update from
            // later ones, and stores the new status itself only while online and not powered down.
            this.UpdateStatusData(data);
        }

        /// <summary>
        /// このユーザコントロールのラベルを取得。
        /// </summary>
        /// <returns>ユーザコントロールのラベル</returns>
        public string GetTabLabel()
        {
            return global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TabLabel;
        }

        /// <summary>
        /// コントロールの権限プロパティ
        /// </summary>
        public bool HasControl
        {
            get
            {
                return this._hasControl;
            }

            set
            {
                // Notifications go out only on an actual change, so assigning the same right on
                // every status causes no binding traffic.
                if (this._hasControl != value)
                {
                    this._hasControl = value;

                    // These four names are the derived properties announced again whenever the
                    // control right changes.
                    base.NotifyPropertyChanged("CanDirectControl");
                    base.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                    base.NotifyPropertyChanged("RinseButton_Enabled");
                    base.NotifyPropertyChanged("PurgeButton_Enabled");
                }
            }
        }

        public bool IsPowerDown
        {
            set
            {
                // The value is only stored here; it takes effect at the next Set, where true sends
                // the status down the offline path.
                this._isPowerDown = value;
            }
        }

        /// <summary>
        /// Helpのヘルプ番号を取得する。
        /// </summary>
        /// <returns>ヘルプ番号</returns>
        public string GetHelpID()
        {
            return 1245217.ToString();
        }

        /// <summary>
        /// 機種の取得
        /// </summary>
        /// <returns>機種</returns>
        public EnumIntegratedLCModel GetModel()
        {
            // Reads the model straight from the stored configuration, so SetConfiguration must
            // have succeeded first.
            return this._configData.Model;
        }

        /// <summary>
        /// ステータスデータのUIの更新を行う。
        /// </summary>
        /// <param name="data">ステータスデータ</param>
        private void UpdateStatusData(StatusData data)
        {
            // Being powered down counts as offline even when the device reports online, so no
            // values are shown then.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline
                || this._isPowerDown == true)
            {
                // Returning here skips the control-right refresh below, so HasControl keeps its
                // last value while offline.
                this.OfflineStatusData();
                return;
            }
            else
            {
                // オンラインの場合
                this._valueAvailable = true;
                // _data is null before the first online status and after every offline one, so a
                // reconnect always takes the full initial path.
                if (this._data == null)
                {
                    this.InitialUpdateStatusData(data);
                }
                else
                {
                    this.ChangeStatusData(data);
                }
            }

            // CanDirectControlプロパティを更新する
            this.HasControl = this.UpdateControlRight();
        }

        /// <summary>
        /// オフライン時のステータスデータ更新を行う
        /// </summary>
        private void OfflineStatusData()
        {
            // キャッシュの初期化、オフライン状態のキャッシュを作成、
            // オフラインの場合、オフラインを表す内容が格納されているキャッシュと比較すれば、
            // 比較済と判断される。
            if (null != this._data)
            {
                // オフラインを表す中身のステータスを作成
                this._data = null;

                // 監視データなしに遷移させる
                this._valueAvailable = false;

                // Parameter editing and key lock are cleared as well, so controls that depend on
                // them stay off until the next online status.
                this._keyLock = false;
                this._parameterEditable = false;
                this._ovenTemp = "";
                this._ovenTempCtrl = "";
                this._roomTemp = "";
                this._maxTemp = "";
                this._ovenOn = false;
                // -1 matches the field's starting value and falls outside the 0 to 2 range that
                // GetColumnNickname accepts for a two-position valve.
                this._valve_Position = -1;

                // One all-properties notification covers every field reset above.
                base.NotifyPropertyChanged(null);
            }        
        }

        /// <summary>
        /// ステータスデータのUIの初期化を行う。
        /// </summary>
        /// <param name="data">ステータスデータ</param>
        private void InitialUpdateStatusData(StatusData data)
        {
            // Every field is set without comparison because there is no previous status to compare
            // against.
            this._parameterEditable = this.GetParameterEditable(data);
            this._keyLock = data.KeyLock;
            this._ovenTemp = this.FormatActualTemperature(data.Temperature_Actual);
            this._ovenTempCtrl = this.FormatControlledTemperature(data.Temperature, data.UseTemperatureControl);
            this._roomTemp = this.FormatRoomTemperature(data.RoomTemp);
            // The maximum limit uses the same controlled formatting, so with temperature control
            // off both OvenTempCtrl and MaxTemp show the Off text.
            this._maxTemp = this.FormatControlledTemperature(data.MaximumTemperatureLimit, data.UseTemperatureControl);
            this._ovenOn = data.OvenOn;
            this._useTemperatureControl = data.UseTemperatureControl;
            this._valve_Position = data.Valve_Position;

            // A single all-properties notification replaces the per-field names used by
            // ChangeStatusData.
            base.NotifyPropertyChanged(null);
            // Stored here, so the next status takes the change-only path.
            this._data = data;
        }

        /// <summary>
        /// ステータスデータのUIの変更を行う。
        /// </summary>
        /// <param name="data">ステータスデータ</param>
        private void ChangeStatusData(StatusData data)
        {
            string newDispStr;
            bool newParameterEditable = this.GetParameterEditable(data);

            // Each block below updates a cached value and announces its property only when the new
            // value differs, so unchanged readings cause no UI refresh.
            if (this._parameterEditable != newParameterEditable)
            {
                this._parameterEditable = newParameterEditable;
                base.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }

            // Bindings learn of a key-lock change only through the two control-flag names
            // announced here.
            if (this._keyLock != data.KeyLock)
            {
                this._keyLock = data.KeyLock;

                base.NotifyPropertyChanged("CanDirectControl");
                base.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
            }

            // The comparison is on formatted text, so readings of 39.96 and 40.04 both give "40.0"
            // and raise nothing.
            newDispStr = this.FormatActualTemperature(data.Temperature_Actual);
            if (this._ovenTemp != newDispStr)
            {
                this._ovenTemp = newDispStr;
                base.NotifyPropertyChanged("OvenTemp");
            }

            // Switching temperature control on or off changes this text to or from the Off
            // resource even when the setpoint stays the same.
            newDispStr = this.FormatControlledTemperature(data.Temperature, data.UseTemperatureControl);
            if (this._ovenTempCtrl != newDispStr)
            {
                this._ovenTempCtrl = newDispStr;
                base.NotifyPropertyChanged("OvenTempCtrl");
            }

            newDispStr = this.FormatRoomTemperature(data.RoomTemp);
            if (this._roomTemp != newDispStr)
            {
                this._roomTemp = newDispStr;
                base.NotifyPropertyChanged("RoomTemp");
            }

            newDispStr = this.FormatControlledTemperature(data.MaximumTemperatureLimit, data.UseTemperatureControl);
            if (this._maxTemp != newDispStr)
            {
                this._maxTemp = newDispStr;
                base.NotifyPropertyChanged("MaxTemp");
            }

            if (this._ovenOn != data.OvenOn)
            {
                this._ovenOn = data.OvenOn;
                base.NotifyPropertyChanged("OvenOn");
            }

            // ColumnNickname is derived from the position, so it is announced together with
            // ValvePosition.
            if (this._valve_Position != data.Valve_Position)
            {
                this._valve_Position = data.Valve_Position;
                base.NotifyPropertyChanged("ValvePosition");
                base.NotifyPropertyChanged("ColumnNickname");
            }

            if (this._useTemperatureControl != data.UseTemperatureControl)
            {
                this._useTemperatureControl = data.UseTemperatureControl;
                base.NotifyPropertyChanged("UseTemperatureControl");
            }

            // Stored last so that every comparison above ran against the previous status.
            this._data = data;
        }

        /// <summary>
        /// 制御温度の表示文字列を取得する。
        /// </summary>
        /// <param name="temperature">制御温度</param>
        /// <param name="controlled">温度制御中かどうか</param>
        /// <returns>表示文字列</returns>
        private string FormatControlledTemperature(double temperature, bool controlled)
        {
            if (controlled == false)
            {
                // With control off no number is shown; the Off resource text takes its place.
                return global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.OvenTempCtrl_Off;
            }

            // F0 rounds to whole degrees in the current culture, for example 40.6 gives "41".
            return temperature.ToString("F0");
        }

        /// <summary>
        /// 温度の表示文字列を取得する。
        /// </summary>
        /// <param name="temperature">温度</param>
        /// <returns>表示文字列</returns>
        private string FormatActualTemperature(double temperature)
        {
            // One decimal place in the current culture, for example 25.04 gives "25.0".
            return temperature.ToString("F1");
        }

        /// <summary>
        /// 室温の表示文字列を取得する。
        /// </summary>
        /// <param name="temperatre">室温</param>
        /// <returns>表示文字列</returns>
        private string FormatRoomTemperature(double temperatre)
        {
            // Readings of 655 or more show N/A instead of a number; 654.9 still displays as
            // "654.9".
            if (temperatre >= 655) 
            {
                return NA;
            }
            
            return temperatre.ToString("F1");
        }

        /// <summary>
        /// バルブ位置に対応するカラム名を返す
        /// </summary>
        /// <param name="position">バルブの位置</param>
        /// <returns>カラム名</returns>
        private string GetColumnNickname(int position)
        {
            string text = "";

            // バルブが設定されていない
            if (this.ValveType == ConfigData.EnumOvenValvePositionType.None)
            {
                // Without a valve there is no column to name.
                return text;
            }

            // ２ポジションバルブの場合はバルブ位置０～２の範囲外は表示しない
            if (this.ValveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve)
            {
                // Positions 0, 1 and 2 pass; -1 and anything above 2 give empty text.
                if (position < 0 || 2 < position)
                {
                    return text;
                }
            }

            // Without direct control the nickname is hidden, which includes the offline state.
            if (this.CanDirectControl == false)
            {
                return text;
            }

            // Default text used when user nicknames are off or no nickname field matches; for
            // example, position 7 stays "column 7".
            text = String.Format("column {0}", position);

            if (this.IsUseColumnSetting == false)
            {
                return text;
            }

            // ２ポジションバルブの場合はバルブ位置＋１をカラム番号とする
            if (this.ValveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve)
            {
                // Shifts the zero-based two-position range onto column numbers, so position 0
                // reads Column1_Nickname and position 2 reads Column3_Nickname.
                position++;
            }

            // Only 1 to 6 have nickname fields; any other value keeps the "column N" text built
            // from the unshifted position.
            switch (position)
            {
                case 1:
                    {
                        text = this._configData.Column1_Nickname;

                        break;
                    }
                case 2:
                    {
                        text = this._configData.Column2_Nickname;

                        break;
                    }
                case 3:
                    {
                        text = this._configData.Column3_Nickname;

                        break;
                    }
                case 4:
                    {
                        text = this._configData.Column4_Nickname;

                        break;
                    }
                case 5:
                    {
                        text = this._configData.Column5_Nickname;

                        break;
                    }
                case 6:
                    {
                        text = this._configData.Column6_Nickname;

                        break;
                    }
            }

            return text;
        }

        /// <summary>
        /// ユーザーが編集した名称を利用するかどうかのフラグ
        /// </summary>
        private bool IsUseColumnSetting
        {
            get
            {
                // False without a configuration, which lets the nickname getters skip _configData
                // entirely.
                if (null == this._configData)
                {
                    return false;
                }

                return this._configData.UseColumnSettings;
            }
        }

        /// <summary>
        /// キー情報を更新する。
        /// </summary>
        private void UpdateKeyDescriptions()
        {
            // The manager is filled from the stored configuration before LoadPropertyDescription,
            // so the descriptions match this model, port and valve.
            MethodPropertyManager mpm = new MethodPropertyManager();
            mpm.Model = this._configData.Model;
            mpm.ModulePort = this._configData.ModulePort;
            mpm.Valve_Installed = this._configData.Valve_Installed;
            mpm.Valve_Model = this._configData.Valve_Type;

            mpm.LoadPropertyDescription();

            string[] doubles =
            {
                ResourceID_Temperature,
                ResourceID_MaximumTemperatureLimit
            };

            foreach (string item in doubles)
            {
                UIKeyDescription<double> dobj = new UIKeyDescription<double>();
                // GetLimit fills the description's limits from the loaded entry, and the result
                // replaces any entry left under the same ID by an earlier configuration.
                BindingStatusUIDataBase.GetLimit(mpm.GetDescription(item), ref dobj);
                this._descriptionDoubleDict[item] = dobj;
            }
        }
        #endregion
    }
}
