/*
 * Edits pump configuration for a device as a Windows Forms control. SetConfigSettings turns a
 * UTF-16 XML string into a ConfigData, and UpdateUI shows the operation mode text and hands the
 * module list to the embedded pump block control. GetConfigSettings validates, reads the pump
 * block's values into that module list and serializes _data back to XML. _data is the state that
 * loading, saving, validation, dirty checks, help and the valve-change handler share.
 * Driver-request, log and dirty events are kept in private delegate fields with explicit
 * add/remove accessors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Summary description for ConfigUI.
    /// </summary>
    public class ConfigUI : ConfigBaseUI, IUCUIConfigModifyState
    {
        #region members

        /// <summary>
        /// Replaced as a whole by each successful SetConfigSettings; every other member reads it or
        /// its module list.
        /// </summary>
        private ConfigData _data = new ConfigData();
        /// <summary>
        /// Only stored here; the read-only state takes effect through the pump block.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// These backing delegates are null while nothing is subscribed, so each firing method
        /// checks for null before invoking.
        /// </summary>
        private DriverRequestEventHandler _driverRequest;
        private LogEntryEventHandler _logEntry;
        private Calvetix.UniversalControl.Types.DirtyEventHandler _dirtyEvent;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextPumpMode;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private PumpTypeUI _pumpTypeUI;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates _pumpTypeUI, which SetParantForm
        /// and AdjustSize then use.
        /// </summary>
        public ConfigUI()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // 親のFormを渡す
            _pumpTypeUI.SetParantForm(this);

            // UIの大きさをダイナミックに決める
            AdjustSize();
        }

        #region IUCUIConfigBase メンバ
        /// <summary>
        /// The string is encoded as UTF-16 bytes before deserializing. Only
        /// InvalidOperationException, which the serializer uses to wrap XML errors, is caught and
        /// logged; other failures propagate unlogged. When deserializing fails, _data keeps its
        /// previous value and the UI is not refreshed.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            //Stringからxmlのオブジェクト取得
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // The same serializer is used by GetConfigSettings, so loaded and saved XML share one
            // schema.
            XmlSerializer xmls = ConfigData.Serializer;

            try
            {
                _data = (ConfigData)xmls.Deserialize(ms);
            }
            catch (InvalidOperationException e)
            {
                // The same English text goes in as both the localized and the English message.
                NotifyLogEntry("error configuration XML",
                                "error configuration XML"
                                );
                // The ArgumentException wraps the serializer's exception, and UpdateUI below is
                // skipped.
                throw ExceptionHelper.CreateArgumentException(
                    "error configuration XML", e, true);
            }

            //　UIの更新
            UpdateUI();
        }

        /// <summary>
        /// Throws before _data is touched when validation fails, so an invalid edit never reaches
        /// the output string.
        /// </summary>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // 入力の検証
            if (!this.ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException(
                      "ValidateConfigSettings is failed", true);
            }

            // Pulls the current UI values into _data first; without it the XML would repeat
            // whatever was last loaded.
            GetConfigData();

            //set XML string
            XmlSerializer xmls = ConfigData.Serializer;
            // XmlSerializer writing to a StringWriter declares UTF-16 encoding, which matches the
            // Encoding.Unicode bytes that SetConfigSettings reads.
            StringWriter sw = new StringWriter();
            xmls.Serialize(sw, _data);
            xmlConfigSettings = sw.ToString();
        }

        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // A new ConnectionInfo is built and initialized on every call, independent of _data.
            Calvetix.BELRARO.DataHelper.ConnectionInfo conectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            conectionInfo.InitializeData();
            connectionInfo = conectionInfo;

        }

        /// <summary>
        /// Incoming connection info is ignored.
        /// </summary>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
        }

        public void ShowHelp()
        {
            ShowHelp(this);
        }
        #endregion

        /// <summary>
        /// Returns false when there is no device config; otherwise the result is whatever the pump
        /// block's ValidateData returns.
        /// </summary>
        public bool ValidateConfigSettings()
        {
            if ( !_data.HasDeviceConfig)
            {
                return false;
            }

            // DataSourceのValidate
            bool isValid = true;

            // PumpブロックのValidateチェック
            isValid = _pumpTypeUI.ValidateData();

            return isValid;
        }

        #region IUCUIConfigBaseEvents メンバ

        public event DriverRequestEventHandler DriverRequest
        {
            add { this._driverRequest += value; }
            remove { this._driverRequest -= value; }
        }

        public event LogEntryEventHandler LogEntry
        {
            add { this._logEntry += value; }
            remove { this._logEntry -= value; }
        }
        #endregion

        private void FireDriverRequest(string[] identifiers,
                        IUCDriverRequest[] driverRequestList)
        {
            if (this._driverRequest != null)
            {
                // The array goes by ref so handlers may replace it; nothing happens when there are
                // no subscribers.
                this._driverRequest(identifiers, ref driverRequestList);
            }
        }

        #region IUCUIConfigModifyState メンバ

        public bool IsDirty()
        {
            // Dirtiness is judged by the pump block against the module list currently held in
            // _data.
            return _pumpTypeUI.IsDirty(_data.ModuleConfigDataList);
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _pumpTypeUI.SetReadOnlyMode(_isReadOnly);
        }

        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent
        {
            add { this._dirtyEvent += value; }
            remove { this._dirtyEvent -= value; }
        }
        #endregion

        #region 画面描画関係メソッド
        /// <summary>
        /// Refreshes the base panels, the mode text box and the pump block from _data, in that
        /// order.
        /// </summary>
        private void UpdateUI()
        {
            // UIの更新
            base.UpdateUI(_data.HasDeviceConfig);

            // 運転モードの表示
            EnumPumpType pumpType = EnumPumpType.LC30AD;
            // These defaults apply when the module list is null or empty, so LPGE mode then shows
            // QGE text.
            EnumSolenoidValveType valveType = EnumSolenoidValveType.None;

            // 機番毎のモデルを稼動モードに反映する。
            if (_data.ModuleConfigDataList != null &&
                0 < _data.ModuleConfigDataList.Count)
            {
                // Only the first module's model and valve decide the mode text.
                pumpType = _data.ModuleConfigDataList[0].Model;
                valveType = _data.ModuleConfigDataList[0].Valve_Model;
            }

            _ultraTextPumpMode.Text = GetOperationModeShowText(_data.OperationMode, pumpType, valveType );

            // PumpBlockの更新
            _pumpTypeUI.SetPumpData(_data.OperationMode, _data.ModuleConfigDataList);

            // The return value is ignored; the call is made only for its side effects in the pump
            // block.
            this.ValidateConfigSettings();     // アップデートエラーにならないようにチェック
        }
        #endregion

        #region DataSet変格メソッド
        /// <summary>コンフィグ設定</summary>
        private void GetConfigData()
        {
            // PumpのUI情報を反映
            List<ModuleConfigData> configs = _data.ModuleConfigDataList;
            // The list is the same instance _data holds, so values the pump block writes into it
            // land in _data.
            _pumpTypeUI.GetPumpData(ref configs);

        }
        #endregion

        /// <summary>
        /// 稼動モードテキスト取得
        /// </summary>
        /// <param name="operationMode">運転モード</param>
        /// <param name="pumpType">ポンプモデル</param>
        /// <param name="valveType">電磁弁モデル</param>
        /// <returns></returns>
        private string GetOperationModeShowText(
            Calvetix.BELRARO.CBM20A.CommonData.PumpMode operationMode,
            EnumPumpType pumpType, EnumSolenoidValveType valveType)
        {
            // Maps the mode to a display name. LPGE is special: with an LC30AD pump and an FCV15AL
            // valve it shows QGE, and with LC30AD plus None it shows LPGE. Unlisted modes give an
            // empty string.
            string Text = "";
            if (operationMode == PumpMode.ISO)
            {
                Text = ComponentName.ISO;
            }
            else if (operationMode == PumpMode.BGE)
            {
                Text = ComponentName.BGE;
            }
            else if (operationMode == PumpMode.TGE)
            {
                Text = ComponentName.TGE;
            }
            else if (operationMode == PumpMode.LPGE)
            {
                if ((pumpType == EnumPumpType.LC30AD) && (valveType == EnumSolenoidValveType.FCV15AL))
                {
                    Text = ComponentName.QGE;
                }
                else
                {
                    Text = ComponentName.LPGE;
                }
            }
            else
            {
                Text = string.Empty;
            }

            return Text;
        }

        /// <summary>
        /// X-4-13 Dirtyフラグのイベント通知を接続する
        /// </summary>
        public void FireDirtyFlag()
        {
            // No-op when nobody is subscribed to DirtyEvent.
            if (this._dirtyEvent != null)
            {
                this._dirtyEvent();
            }
        }

        /// <summary>
        /// コンテキストヘルプ表示
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override bool ShowHelp(Control parent)
        {
            // ヘルプ情報が無い時にはBASEを呼出す
            if (!_data.HasDeviceConfig)
            {
                // Without device config the base class shows its generic help.
                return base.ShowHelp(this);
            }

            // IDを指定して直接呼出す
            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_Pump_Pump);
        }

        /// <summary>
        /// Creates error event data and fires the LogEntry event handler.
        /// </summary>
        /// <param name="localizedMessage">The string that is passed into the
        /// exception.</param>
        /// <param name="enMessage"></param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // 英語メッセージでログ出力する   
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            // The DriverLogger entry above is written even when no LogEntry handler is attached.
            if (this._logEntry == null)
            {
                return;
            }

            this._logEntry(localizedMessage, enMessage);
        }

        /// <summary>
        /// キーボードのF1キーが押されたときに呼ばれる。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="hlpevent">HelpEventArgs</param>
        private void ConfigUI_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // コンテキストヘルプの表示
            Control parent = sender as Control;
            // The override always shows help against this control, so a null parent from a
            // non-Control sender does no harm.
            hlpevent.Handled = ShowHelp(parent);
        }

        /// <summary>
        /// Runs when the pump block reports a new solenoid valve and updates the mode text without
        /// a full UpdateUI.
        /// </summary>
        private void _pumpTypeUI_ChangedValveType(object sender, PumpConfigUI.ChangedSolenoidValveTypeEventArgs e)
        {
            // 稼動モード取得
            if ((_data.SystemPumpMode == PumpMode.LPGE) &&
                (_data.OperationMode == PumpMode.LPGE))
            {
                // ３連ポンプ構成＋LPGモードは変更を有効にする。
                _ultraTextPumpMode.Text = GetOperationModeShowText(_data.OperationMode, _data.ModuleConfigDataList[0].Model, e.SolenoidValve);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no container components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextPumpMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._pumpTypeUI = new PumpTypeUI();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPumpMode)).BeginInit();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextPumpMode);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraLabel);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraPanel);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabel.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabel, "_ultraLabel");
            this._ultraLabel.Name = "_ultraLabel";
            // 
            // _ultraTextPumpMode
            // 
            resources.ApplyResources(this._ultraTextPumpMode, "_ultraTextPumpMode");
            this._ultraTextPumpMode.Name = "_ultraTextPumpMode";
            this._ultraTextPumpMode.ReadOnly = true;
            // 
            // _ultraPanel
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._pumpTypeUI);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _pumpTypeUI
            // 
            resources.ApplyResources(this._pumpTypeUI, "_pumpTypeUI");
            this._pumpTypeUI.Name = "_pumpTypeUI";
            this._pumpTypeUI.ChangedValveType += new System.EventHandler<PumpConfigUI.ChangedSolenoidValveTypeEventArgs>(this._pumpTypeUI_ChangedValveType);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextPumpMode)).EndInit();
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
