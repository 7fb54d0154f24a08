/*
 * Edits a pump's configuration: XML from SetConfigSettings is deserialized into the shared
 * ConfigData `_data`, shown through the read-only mode text box and the embedded PumpTypeUI, and
 * later read back from PumpTypeUI and serialized again by GetConfigSettings. SetConfigSettings is
 * expected to run before GetConfigSettings or IsDirty, since both work on the data it loaded.
 * Connection info, help requests and valve-type changes reach `_data` or the UI through their own
 * paths. Driver, log and dirty-flag requests go out to the host as events.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Resources = Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public partial class ConfigUI : ConfigBaseUI, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCIFBase, IUCUIConfigModifyState, IUCUIConfigModifyStateEvents
    {
        
        #region ctor
       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigUI() : this("CalvetixLC")
        {
        }

        /// <summary>
        /// 共通 Config データクラス
        /// </summary>
        private ConfigData _data = new ConfigData();

        /// <summary>
        /// 読み取り専用を表すフィールド
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemType">システムタイプ</param>
        public ConfigUI(string systemType)
        {
            // The system type is stored before InitializeComponent and then passed to PumpTypeUI
            // and used for help lookup; the parameterless constructor supplies "CalvetixLC".
            _systemType = systemType;

            // コンポーネントの初期化
            InitializeComponent();

            // ポンプ設定用 UIクラスにデータを渡す
            _pumpTypeUI.SetSystemType(_systemType);
            // Gives PumpTypeUI a reference back to this control so it can call members such as
            // FireDirtyFlag.
            _pumpTypeUI.SetParantForm(this);

            // UI に初期化
            AdjustSize();

        }

        #endregion

        #region Public Method
        /// <summary>
        /// Configデータを設定する
        /// </summary>
        /// <param name="xmlConfigSettings">xmlConfigSettings</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // デシリアライズ処理
            object temp = null;
            // Both checks must pass: the XML must parse, and the result must be a ConfigData. If
            // either fails, `_data` keeps its earlier value.
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out temp) &&
                temp is ConfigData)
            {
                _data = (ConfigData)temp;
            }
            else
            {
                // コンフィグXMLファイルからのシリアライズの結果、XML設定が無効でConfigのデータが取得できないときは、ログを出して例外を投げる
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                // The error is logged and raised before UpdateUI, so on bad XML the UI keeps
                // showing the previously loaded data.
                throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
            }

            // UI に反映
            UpdateUI();
        }

        /// <summary>
        /// Configデータを取得する
        /// </summary>
        /// <param name="xmlConfigSettings">xmlConfigSettings</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // データ取得メソッド呼び出し前に値を妥当性チェック行う
            if (!this.ValidateConfigSettings())
            {
                // ValidateConfigSettings returns false whenever HasDeviceConfig is false, so data
                // without a device config can never be serialized here.
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }

            // UI を取得

            this.GetConfigData();

            // シリアライズする
            xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);

        }

        /// <summary>
		/// 「Connection Sequence」Tab の 接続情報データを返します。
		/// </summary>
		/// <param name="connectionInfo">接続情報データを設定する IUCConnectionInfo インスタンスへの参照</param>
		public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // Stays null when there is no connection info, so callers must handle a null out
            // value.
            IUCConnectionInfo _IUCConnectionInfo = null;

            // A new UCConnectionInfo is built field by field, so changes the caller makes to it do
            // not reach `_data`.
            if (_data != null &&
                _data.ConnectionInfo != null)
            {
                // 接続情報データから、IUCConnectionInfo を作成して返す
                _IUCConnectionInfo = new UCConnectionInfo
                {
                    Address = _data.ConnectionInfo.Address,
                    Details = _data.ConnectionInfo.Details,
                    SharedPort = _data.ConnectionInfo.SharedPort,
                    SubAddress = _data.ConnectionInfo.SubAddress,
                    Type = _data.ConnectionInfo.Type
                };
            }

            connectionInfo = _IUCConnectionInfo;            
        }

        /// <summary>
		/// 「Connection Sequence」Tab に、 接続情報データを設定します。
		/// </summary>
		/// <param name="connectionInfo">接続情報データを格納した IUCConnectionInfo インスタンスへの参照</param>
		public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Replaces the stored connection info with a field-by-field copy. The copy only
            // reaches XML on the next GetConfigSettings.
            this._data.ConnectionInfo = new ConnectionInfo
            {
                Address = connectionInfo.Address,
                Details = connectionInfo.Details,
                SharedPort = connectionInfo.SharedPort,
                SubAddress = connectionInfo.SubAddress,
                Type = connectionInfo.Type
            };
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            // Goes to the protected ShowHelp override, which picks the pump help page or the base
            // help.
            ShowHelp(this);
        }

        #endregion

        /// <summary>
        /// ドライバーリクエストイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバーリクエストイベント発火
        /// </summary>
        /// <param name="identifiers">ユニット番号</param>
        /// <param name="driverRequestList">ユニットへ送信するコマンド群</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscribers the request is dropped. Passing `ref` lets a handler replace the
            // request array the caller sees.
            if (this.DriverRequest != null)
            {
                this.DriverRequest.Invoke(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログを記録する
        /// </summary>
        /// <param name="strLogMessage">種ローカリゼーション目済ログメッセージ</param>
        /// <param name="strENErrorMessage">英語のエラーメッセージ</param>
        public event LogEntryEventHandler LogEntry;
        
        /// <summary>
        /// ログ記録イベントを発火する
        /// </summary>
        /// <param name="strLogMessage">メッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Does nothing when no handler is attached; the English message is still written by
            // DriverLogger in NotifyLogEntry.
            if (this.LogEntry != null)
            {
                this.LogEntry.Invoke(strLogMessage, strENErrorMessage);
            }
        }


        #region IUCUIConfigModifyState (Public) メンバ
        /// <summary>
        /// 「Config」画面の情報に変更があったか判定
        /// </summary>
        /// <returns>
        /// true :「Config」画面の情報に変更有り
        /// false :「Config」画面の情報に変更無し
        /// </returns>
        public bool IsDirty()
        {
            // ユニット設定
            return _pumpTypeUI.IsDirty(_data.ModuleConfigDataList);
        }

        /// <summary>
		/// コントロールをReadOnlyモードにする
		/// </summary>
		/// <param name="readOnly">
        /// ReadOnlyモードにする場合は true
		/// </param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is stored and forwarded, so PumpTypeUI enables or disables its own
            // controls.
            _isReadOnly = readOnly;

            _pumpTypeUI.SetReadOnlyMode(_isReadOnly);
        }
        #endregion

        #region IUCUIConfigModifyState (Public) Event
        /// <summary>
        /// ダーティフラッグを制御することを要求するイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 「Config」画面の情報に変更がダーティであることを通知する
        /// </summary>
        private void FireDirtyEvent()
        {
            // Without a subscriber the dirty notification is lost; nothing is queued.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent.Invoke();
            }
        }

        #endregion

        #region UI 更新

        /// <summary>
        /// UI を更新します
        /// </summary>
        private void UpdateUI()
        {
            // 共通部分
            this.UpdateUI(_data.HasDeviceConfig);

            #region 動作モードタブ

            // These defaults are used when the module list is null or empty. For example, Type
            // LPGE with an empty list gives QuaternaryEnabled(LPGE, LC30AD, None), which is false,
            // so "LPGE" is shown.
            EnumPumpType pumpType = EnumPumpType.LC30AD;
            EnumSolenoidValveModel solenoidValveModel = EnumSolenoidValveModel.None;
            if (_data.ModuleConfigDataList != null && 0 < _data.ModuleConfigDataList.Count)
            {
                // Only the first module decides the mode text; any further modules are ignored
                // here.
                pumpType = _data.ModuleConfigDataList[0].Model;
                solenoidValveModel = _data.ModuleConfigDataList[0].Valve_Model;
            }
            _ultraTextPumpMode.Text = GetOperationModeShowText(_data.Type, pumpType, solenoidValveModel);
            // PumpTypeUI receives the list itself, which is also the baseline IsDirty compares
            // against.
            _pumpTypeUI.SetPumpData(_data.Type, _data.ModuleConfigDataList);

            #endregion

            // Configデータバリデーション
            ValidateConfigSettings();
        }

		#endregion

		#region IUCUIConfigBase Interface Implementation Methods
        
		/// <summary>
        /// Configデータバリデーション処理
        /// </summary>
        /// <returns>OK:true/NG:false</returns>
		public bool ValidateConfigSettings()
        {
            // Without a device config the data is treated as invalid before PumpTypeUI is asked.
            if (!_data.HasDeviceConfig)
            {
                return false;
            }

            // ユニット設定
            return _pumpTypeUI.ValidateData();
        }
        #endregion

        #region UCUIConfigBase (Protected) メンバ

        /// <summary>
        /// Configの設定Dataを取得する
        /// </summary>
        private void GetConfigData()
        {
            // ユニット設定
            var configList = _data.ModuleConfigDataList;
            // The list is passed through a local variable. If GetPumpData assigns a new list, that
            // reaches configList but not `_data.ModuleConfigDataList`. Only changes to the
            // existing list's contents end up serialized.
            _pumpTypeUI.GetPumpData(ref configList);
        }
        #endregion

		#region IUCUIConfigModifyState (Public) Event オーバーライド

		/// <summary>
		/// ダーティフラッグをたてます.
		/// </summary>
		public void FireDirtyFlag()
        {
            // Public entry for PumpTypeUI and other callers to raise DirtyEvent.
            FireDirtyEvent();
        }

        #endregion

		#region Internal Method
        /// <summary>
        /// 現在の構成モードの表示名称を取得
        /// </summary>
        /// <param name="operationMode">オペレーションモード種別</param>
        /// <param name="pumpType">ポンプ種別</param>
        /// <param name="valveType">バルブ種別</param>
        /// <returns>構成モードの表示名称</returns>
        internal static string GetOperationModeShowText(EnumComponentID operationMode, EnumPumpType pumpType, EnumSolenoidValveModel valveType)
        {
            string strOperationModeName = "";

            // Each component ID maps to one resource name; LPGE alone depends on pump and valve.
            if (operationMode == EnumComponentID.ISO)
            {
                strOperationModeName = CommonData.Resources.ComponentName.ISO;
            }
            else if (operationMode == EnumComponentID.BGE)
            {
                strOperationModeName = CommonData.Resources.ComponentName.BGE;
            }
            else if (operationMode == EnumComponentID.TGE)
            {
                strOperationModeName = CommonData.Resources.ComponentName.TGE;
            }
            else if (operationMode == EnumComponentID.LPGE)
            {
                // Example: LPGE with LC20ADXR and valve FCV230AL_2 shows the QGE name; the same
                // pump with any other valve shows LPGE.
                if (QuaternaryEnabled(operationMode, pumpType, valveType))
                {
                    strOperationModeName = CommonData.Resources.ComponentName.QGE;
                }
                else
                {
                    strOperationModeName = CommonData.Resources.ComponentName.LPGE;
                }
            }
            else if (operationMode == EnumComponentID.BINPUMP)
            {
                // BINPUMP is labelled with the same BGE name as EnumComponentID.BGE.
                strOperationModeName = CommonData.Resources.ComponentName.BGE;
            }
            else
            {
                // Any other component ID shows an empty text box rather than raising an error.
                strOperationModeName = string.Empty;
            }

            return strOperationModeName;
        }

        #endregion

        /// <summary>
        /// LPGE/QGE境界判定処理
        /// LPGEの場合QGEをonにできる。
        /// また、LPGEの2PのみQGEをONにできる条件がある。
        /// </summary>
        /// <param name="operationMode">オペレーションモード</param>
        /// <param name="pumpType">ポンプ種別</param>
        /// <param name="valveType">バルブ種別</param>
        /// <returns>LPGE/QGE境界判定結果</returns>
        internal static bool QuaternaryEnabled(EnumComponentID operationMode, EnumPumpType pumpType, EnumSolenoidValveModel valveType)
        {
            // True only for LPGE, one of the four listed pump types and valve FCV230AL_2; every
            // other combination stays false.
            bool result = false;

            // ドライバ動作モードがLPGEの場合
            if (operationMode == EnumComponentID.LPGE)
            {
                switch (pumpType)
                {
                    // The numbers after each case are those pump types' enum values; pump types
                    // not listed fall to default and stay false.
                    case EnumPumpType.LC30AD:	 // 1
                    case EnumPumpType.LC20ADXR:	 // 4
                    case EnumPumpType.LC30AD_OEM2:	 // 5
                    case EnumPumpType.LC20ADXR_OEM2:	 // 7
                        // 動作モードがLPGEで、バルブタイプが2Pとき、QGEの項目を有効
                        if (valveType == EnumSolenoidValveModel.FCV230AL_2)
                        {
                            result = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

		#region Private Method

        /// <summary>
        /// ヘルプ表示要求を処理します。
        /// (ドライバサンプルプログラム時のみ使用します)
        /// </summary>
        /// <param name="parent">親コンポーネントへの参照</param>
        /// <returns>
        /// true - 処理 OK
        /// false - 未処理
        /// </returns>
        protected override bool ShowHelp(Control parent)
        {
            // Without a device config there is no pump-specific page, so the base help is used.
            if (!_data.HasDeviceConfig)
            {
                return base.ShowHelp(this);
            }

            // Both branches pass `this` rather than `parent`, so the control that raised the help
            // request does not change which page opens.
            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_Pump_Pump, _systemType);
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="localizedMessage">言語リソースから取得したメッセージ</param>
        /// <param name="enMessage">英語のエラーメッセージ(ログ用)</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // 英語メッセージはログ出力
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            
            // 言語リソース取得メッセージはイベント通知
            this.FireLogEntry(localizedMessage, enMessage);
        }
        #endregion

        /// <summary>
		/// ヘルプ表示要求に関するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
        /// <param name="hlpevent">イベント データが格納されている HelpEventArgs</param>
        private void ConfigUI_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // `ctl` is null when the sender is not a Control. The override ignores it either way,
            // and Handled reports whether help was shown.
            Control ctl = sender as Control;
            hlpevent.Handled = ShowHelp(ctl);
        }

        /// <summary>
        /// ポンプタイプのコンボボックスのインデックス変更
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">フォーマットネームが格納されている ChangedSolenoidValveTypeEventArgs</param>
        private void _pumpTypeUI_ChangedValveType(object sender, PumpConfigUI.ChangedSolenoidValveTypeEventArgs e)
        {
            // Only LPGE needs updating, because it is the one mode whose text depends on the valve
            // (LPGE versus QGE).
            if (_data.Type == EnumComponentID.LPGE)
            {
                // Reads the first module's pump model, so this assumes the module list holds at
                // least one entry. The valve comes from the event rather than `_data`, since the
                // change is not yet stored.
                _ultraTextPumpMode.Text = GetOperationModeShowText(_data.Type, _data.ModuleConfigDataList[0].Model, e.SolenoidValve);
            }
        }

    }
}
