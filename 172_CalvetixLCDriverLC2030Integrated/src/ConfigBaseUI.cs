using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// データバインディング対応設定UIベースクラス
    /// </summary>
    public partial class ConfigBaseUI : DataBindingBaseUI, IUCUIConfigBase, IUCUIConfigBaseEvents, IUCIFBase, IUCUIConfigModifyState, IUCUIConfigModifyStateEvents
    {
        #region Fields

        /// <summary>
        /// バインディングデータ
        /// </summary>
        protected IBindingConfigUIData _bindingData = null;

        #endregion

        #region Properties

        /// <summary>
        /// バインディングデータ
        /// </summary>
        protected IBindingConfigUIData BindingSource
        {
            // No null check here; the public entry points call CheckBindingData first, so a null
            // value means the screen is unbound and each of them quietly does nothing.
            get
            {
                return this._bindingData;
            }
            set
            {
                this._bindingData = value;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigBaseUI()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Control対応メソッド定義

        #region IUCUIConfigBase メンバ

        /// <summary>
        /// Get the configuration settings of the Control.
        /// </summary>
        /// <param name="xmlConfigSettings">XML-format string the IUControl returns.</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // The host always gets a string back, even when no binding data is set, so it never
            // has to handle null here.
            xmlConfigSettings = "";

            if (!this.CheckBindingData()) return;

            OnGetConfigSettings(out xmlConfigSettings);
        }

        /// <summary>
        /// Get the connection information to the device.
        /// </summary>
        /// <param name="connectionInfo">ConnectionInfo structure representing the connection on the UI.</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // An unbound screen returns null, unlike GetConfigSettings, which returns an empty
            // string.
            connectionInfo = null;

            if (!this.CheckBindingData()) return;

            ConnectionInfo connection;

            this.OnGetConnectionInfo(out connection);

            // A new UCConnectionInfo is built on every call and filled field by field from the
            // binding data's ConnectionInfo. A field added to one type must be copied here and in
            // SetConnectionInfo.
            UCConnectionInfo ucinfo = new UCConnectionInfo();
            ucinfo.Address = connection.Address;
            ucinfo.Details = connection.Details;
            ucinfo.SharedPort = connection.SharedPort;
            ucinfo.SubAddress = connection.SubAddress;
            ucinfo.Type = connection.Type;

            connectionInfo = ucinfo;
        }

        /// <summary>
        /// Sets the configuration settings of the Control.
        /// </summary>
        /// <param name="xmlConfigSettings">Parameter string sent to the IUControl (IUCUIBase).</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            if (!this.CheckBindingData()) return;

            this.OnSetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// Sets the connection information to the device.
        /// </summary>
        /// <param name="connectionInfo">Connection information on the device to be sent to the UI.</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            if (!this.CheckBindingData()) return;

            // A null connection is ignored, so the binding data keeps its previous connection.
            if (connectionInfo == null) return;

            ConnectionInfo connection = new ConnectionInfo();
            connection.Address = connectionInfo.Address;
            connection.Details = connectionInfo.Details;
            connection.SharedPort = connectionInfo.SharedPort;
            connection.SubAddress = connectionInfo.SubAddress;
            connection.Type = connectionInfo.Type;

            this.OnSetConnectionInfo(connection);
        }

        /// <summary>
        /// Shows Help.
        /// </summary>
        public void ShowHelp()
        {
            if (!this.CheckBindingData()) return;

            string siryoIdentifier = this._bindingData.GetHelpID();

            EnumIntegratedLCModel lcModel = this._bindingData.GetModel();

            // OEM models open the OEM help file. Every other model opens the normal help file with
            // the same identifier.
            if (lcModel == EnumIntegratedLCModel.OEM_AB100)
            {
                //ヘルプ表示（OEMファイル参照）
                HelpProcedure.ShowHelp(this, siryoIdentifier, "OEM_AB100");
            }
            else
            {
                //ヘルプ表示（通常ファイル参照）
                HelpProcedure.ShowHelp(this, siryoIdentifier);
            }
        }

        /// <summary>
        /// Check whether the settings on the UI are correct.
        /// </summary>
        /// <returns>true if the settings are correct; false otherwise.</returns>
        public bool ValidateConfigSettings()
        {
            // An unbound screen counts as valid. A host that validates before binding is not
            // blocked.
            if (!this.CheckBindingData()) return true;

            // With false, this runs the validation of the focused control even when AutoValidate
            // is off. A pending edit is then pushed through its binding before the binding data
            // checks the values.
            this.Validate(false);

            return OnValidateConfigSettings();
        }
        #endregion

        #region IUCUIConfigBaseEvents メンバ
        /// <summary>
        /// Notifies the main unit to send a request to the IUControl (IUCUIBase).
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// DriverRequestを発火するメソッド
        /// </summary>
        /// <param name="identifiers">識別子</param>
        /// <param name="driverRequestList">要求情報</param>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Firing with no subscriber is a no-op. A handler may replace driverRequestList
            // through the ref parameter, so the caller must read it after this call.
            if (DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Notifies the main unit of a log entry.
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// LogEntryを発火するメソッド
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">メッセージ</param>
        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
            }
        }
        #endregion

        #endregion

        #region IUCUIConfigModifyState メンバ

        /// <summary>
        /// GLC.NET  Check if anything has been changed on the UI.
        /// </summary>
        /// <returns>true if either one of the data in the UI has been changed; false otherwise.</returns>
        public bool IsDirty()
        {
            // An unbound screen is reported as unchanged, so the host does not prompt to save it.
            if (!this.CheckBindingData()) return false;

            return this.OnIsDirty();
        }

        /// <summary>
        /// GCP.NET  Set to ReadOnly.
        /// </summary>
        /// <param name="readOnly">true to be ReadOnly; false to get out of the condition.</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            if (!this.CheckBindingData()) return;

            this.OnSetReadOnlyMode(readOnly);
        }
        #endregion

        #region IUCUIConfigModifyStateEvents メンバ

        /// <summary>
        /// Notifies the main uit a change of settings has occurred.
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Method that fires DirtyEvent
        /// </summary>
        protected void FireDirtyEvent()
        {
            if (DirtyEvent != null) DirtyEvent();
        }
        #endregion

        #region Overridable Method

        /// <summary>
        /// 通信情報を設定する時に呼ばれる
        /// </summary>
        /// <param name="connectionInfo"></param>
        protected virtual void OnSetConnectionInfo(ConnectionInfo connectionInfo)
        {
            // These overridable steps assume _bindingData is not null. The public methods only
            // call them after CheckBindingData, and a derived class calling them directly must
            // check first.
            this._bindingData.SetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// 通信情報を取得するときに呼ばれる
        /// </summary>
        /// <param name="connectionInfo"></param>
        protected virtual void OnGetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            this._bindingData.GetConnectionInfo(out connectionInfo);
        }

        /// <summary>
        /// xml文字列から画面の値を更新する
        /// </summary>
        /// <param name="xmlConfigSettings">xml文字列</param>
        protected virtual void OnSetConfigSettings(string xmlConfigSettings)
        {
            this._bindingData.Set(xmlConfigSettings);
        }

        /// <summary>
        /// 画面データをXML化して返す
        /// </summary>
        /// <param name="xmlConfigSettings">xml文字列</param>
        protected virtual void OnGetConfigSettings(out string xmlConfigSettings)
        {
            this._bindingData.Get(out xmlConfigSettings);
        }

        /// <summary>
        /// 画面の状態をチェックし、問題があればエラーを返す
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnValidateConfigSettings()
        {
            return this._bindingData.Validate();
        }

        /// <summary>
        /// 状態が変わっているかどうかを返す
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnIsDirty()
        {
            return this._bindingData.IsDirty();
        }

        /// <summary>
        /// 読み取り専用モードを設定する
        /// </summary>
        /// <param name="readOnly"></param>
        protected virtual void OnSetReadOnlyMode(bool readOnly)
        {
            this._bindingData.SetReadonlyMode(readOnly);
        }

        /// <summary>
        /// バインディングデータが設定されているか、チェックする
        /// </summary>
        /// <returns></returns>
        protected bool CheckBindingData()
        {
            return (this._bindingData != null);
        }

        #endregion

        #region Event Procedure

        /// <summary>
        /// UCのロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigBaseUI_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that the runtime style does not override the fonts set at
            // design time.
            if (this.DesignMode)
            {
                return;
            }

            // 画面スタイル（フォント）を設定
            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// ヘルプ表示ボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ConfigBaseUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 on the screen is routed to ShowHelp, which does nothing while no binding data is
            // set.
            this.ShowHelp();
        }

        #endregion

        #region Designer Code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigBaseUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConfigBaseUI";
            this.Size = new System.Drawing.Size(17, 19);
            this.Load += new System.EventHandler(this.ConfigBaseUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigBaseUI_HelpRequested);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
