/*
 * Provides the configuration screen for one detector module: it holds a ConfigData, shows its
 * model, port, serial number, ROM version and Unit ID in text boxes, and exchanges it with the
 * host as XML. SetConfigSettings deserializes into _data and calls UpdateUI to fill the boxes;
 * GetConfigSettings checks HasDeviceConfig, copies the editable boxes back with GetConfigData and
 * serializes _data. Changes are tracked by _isDirty, which the value-changed handler and an
 * accepted system check dialog set and UpdateUI clears; IsDirty adds a Unit ID comparison, and
 * each set of the flag raises DirtyEvent if it has subscribers.
 */
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// Configuration画面クラス
    /// </summary>
    public class ConfigUI : Calvetix.LCDriver.CBM20A.CommonUI.DetectorConfigBaseUI,
        IUCUIConfigBase, IUCUIConfigModifyState
    {
        #region p内部データ
        /// <summary>
        /// 内部データ
        /// </summary>
        ConfigData _data = new ConfigData();

        /// <summary>
        /// Is Read-Only
        /// </summary>
        bool _isReadOnly = false;

        /// <summary>
        /// Is Dirty
        /// </summary>
        bool _isDirty = false;
        #endregion 内部データ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigUI()
            : base()
        {
            // InitializeComponent wires the value-changed, click and help handlers; AdjustSize
            // follows once the controls are set up.
            InitializeComponent();
            AdjustSize();
        }

        #region IUCUIConfigBase メンバ

        /// <summary>
        /// この構成用のUIにパラメータを渡します。
        /// </summary>
        /// <param name="xmlConfigSettings">XML形式の構成セットを表す文字列</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The string is turned into UTF-16 bytes so the reader gets a stream; the serializer
            // comes from ConfigData.Serializer, as in GetConfigSettings, so both directions use
            // the same mapping.
            MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document containing a DTD is rejected, and no external resource is resolved
                // while reading.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // _data is replaced only if deserialization succeeds; after a failed read
                    // the previous data and UI stay unchanged.
                    _data = (ConfigData)serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException ex)
            {
                // The failure is logged to file and to LogEntry subscribers, then rethrown as an
                // argument exception wrapping the original, so UpdateUI is not reached.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }
            UpdateUI();
        }

        /// <summary>
        /// この構成用のUIから構成パラメータを取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">構成セットを表すXMLの文字列</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // A configuration with no device config cannot be exported: a data exception is thrown
            // and nothing is serialized.
            if (ValidateConfigSettings() == false)
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }
            // Text box values must be copied into _data before serializing, or edits to Serial
            // Number and Unit ID would be missing from the XML.
            GetConfigData();

            //シリアライズで出力先を作る
            XmlSerializer serializer = ConfigData.Serializer;

            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);

            //出力結果を返す
            xmlConfigSettings = sw.ToString();
        }

        /// <summary>
        /// この構成用のUIに接続情報を渡します。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
        }

        /// <summary>
        /// この構成用のUIから接続情報を取得します。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void GetConnectionInfo(out Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            // A new default ConnectionInfo is returned on each call; SetConnectionInfo keeps
            // nothing, so a passed-in connection is never echoed back.
            ConnectionInfo defaultInfo = new ConnectionInfo();
            defaultInfo.InitializeData();
            connectionInfo = defaultInfo;
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            base.ShowHelp(this);
        }

        /// <summary>
        /// 計装エンジンで使用可能な状態の情報を取得します。
        /// </summary>
        /// <returns>true:使用可能 / false:使用不可</returns>
        public bool ValidateConfigSettings()
        {
            // Usable exactly when the data carries a device configuration; no field values are
            // checked.
            return (this._data.HasDeviceConfig);
        }
 
        /// <summary>
        /// ドライバからドライバ要求が発行された時のイベントのデリゲートです。
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバからログ出力メッセージが発行された時のイベントのデリゲートです。
        /// </summary>
        public event LogEntryEventHandler LogEntry;


        /// <summary>
        /// ドライバ要求を発行します。
        /// </summary>
        /// <param name="identifiers">要求の受け渡し時に使用（自由に使用して良い）</param>
        /// <param name="driverRequestList">要求リスト</param>
        private void FireDriverRequest(string[] identifiers,
            IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // Handlers receive the list by reference and may replace it, but the replacement
                // is not read after the call returns.
                DriverRequest(identifiers, ref  driverRequestList);
            }
        }

        #endregion

        #region IUCUIConfigModifyState メンバ

        /// <summary>
        /// 更新を行っているか否か
        /// </summary>
        /// <returns>true:有り / false:無し</returns>
        public bool IsDirty()
        {
            // Dirty when a handler has set the flag, or otherwise when the Unit ID box no longer
            // equals the stored UnitID; e.g. stored "U1" and typed "U2" gives true.
            if (_isDirty)
            {
                return _isDirty;
            }
            return (_data.UnitID != _ultraTextUnitID.Text);
        }

        /// <summary>
        /// 読取専用モードの設定を行います
        /// </summary>
        /// <param name="readOnly">読み取り専用にする場合はtrue</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            // Only the Unit ID box is locked here; the serial number box follows the rule in
            // UpdateUI, and _isReadOnly is also passed to the system check dialog.
            _ultraTextUnitID.ReadOnly = _isReadOnly;
        }

        /// <summary>
        /// 構成が変更された状態です。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region 表示系

        /// <summary>
        /// 画面表示を更新する
        /// </summary>
        private void UpdateUI()
        {
            base.UpdateUI(this._data.HasDeviceConfig);

            _ultraTextModel.Text = _data.ModelName;
            _ultraTextPort.Text = _data.ModulePortName;
            _ultraTextSerialNumber.Text = _data.SerialNumber;
            // もしシリアル番号が0文字でなければ、編集させないようにします
            _ultraTextSerialNumber.ReadOnly = !string.IsNullOrEmpty(_data.SerialNumber);
            _ultraTextRomVersion.Text = _data.ROMVersion;
            _ultraTextUnitID.Text = _data.UnitID;
            ValidateConfigSettings();
            // The text assignments above can raise ValueChanged, whose handler sets _isDirty;
            // clearing it last leaves freshly loaded data not dirty.
            _isDirty = false;
        }

        /// <summary>
        /// 内部データを取得する前に呼ばれる
        /// </summary>
        private void GetConfigData()
        {
            // The serial number is taken from the box only when it was editable, i.e. the loaded
            // data had no serial number, so a stored one is not overwritten.
            if (_ultraTextSerialNumber.ReadOnly == false)
            {
                _data.SerialNumber = _ultraTextSerialNumber.Text;
            }
            _data.UnitID = _ultraTextUnitID.Text;
        }

        protected override bool ShowHelp(Control parent)
        {
            // Without a device config the base help is shown; otherwise the RF detector help topic
            // is opened.
            if (_data.HasDeviceConfig == false)
            {
                return base.ShowHelp(this);
            }
            return UIHelpProcedure.ShowHelp(this,
                UIHelpProcedure.EnumHelpID.RC_Config_Modules_Detector_RFDetector_RFDetector);
        }

        /// <summary>
        /// ログメッセージを出力する
        /// </summary>
        /// <param name="localizedMessage">ローカライズされたメッセージ</param>
        /// <param name="enMessage">英語のメッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // File
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error,
                enMessage);

            // The file log entry is written even when nothing subscribes to LogEntry.
            if (LogEntry == null)
            {
                return;
            }
            // 呼び出し元へ
            LogEntry(localizedMessage, enMessage);
        }
        #endregion 表示系

        /// <summary>
        /// システムチェックボタンが押された時の動作
        /// </summary>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // システムチェックボタン押下時の処理
            SystemCheckUI ui = new SystemCheckUI();
            // The dialog edits the current SystemCheckConfig; if it is not closed with OK, _data
            // is left as it was.
            ui.SetData(_data.SystemCheckConfig);
            DialogResult result = SystemCheckFrameUI.ShowSystemCheckUI(
                ui, CommonData.Resources.ComponentName.RF, _isReadOnly);
            if (result == DialogResult.OK)
            {
                // DirtyEvent fires only if the dialog reports a change, but after OK its data is
                // copied back either way.
                if (ui.IsDirty())
                {
                    _isDirty = true;
                    if (DirtyEvent != null)
                    {
                        DirtyEvent();
                    }
                }
                _data.SystemCheckConfig = ui.GetData();
            }
        }

        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = sender as Control;
            // Calls the base implementation with the control that raised the event, bypassing this
            // class's ShowHelp override and its HasDeviceConfig check; the result marks the event
            // as handled.
            hlpevent.Handled = base.ShowHelp(ctrl);
        }

        /// <summary>
        /// ユーザー設定(Serial Number / Unit ID)
        /// </summary>
        private void _ultraTextSerialNumber_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the Serial Number and Unit ID boxes, both wired in InitializeComponent;
            // any value change, including one made by UpdateUI, marks the screen dirty and raises
            // DirtyEvent.
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class then releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
            // 
            // _ultraTextSerialNumber
            // 
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this._ultraTextSerialNumber_ValueChanged);
            // 
            // _ultraTextUnitID
            // 
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this._ultraTextSerialNumber_ValueChanged);
            // 
            // _ultraPanelCommon
            // 
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(550, 123);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
