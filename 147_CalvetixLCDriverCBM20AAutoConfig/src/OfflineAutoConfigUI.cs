/*
 * Hosts a compact virtual-mode auto-configuration editor for one offline system type and exposes
 * it to the host through the auto-configuration interfaces. The constructors store the system
 * type, build the designer layout and then call Initialize. Initialize picks the matching data and
 * UI-data creators, builds the model and the editor and the interface that wraps it, and docks the
 * editor. Outgoing XML is an AutoConfigUIData marked Offline. It combines connection info,
 * resolved through a system-specific interface, with the editor's virtual configuration data.
 * Incoming XML goes the opposite way, and the editor's dirty changes are relayed to subscribers of
 * DirtyEvent.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.DataHelper;
using System.Xml.Serialization;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// オフライン用の「Auto configuration」のGUIクラス
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public class OfflineAutoConfigUI : UserControl, IUCUIAutoConfigModifyState, IUCUIAutoConfigModifyStateEvents
    {
        /// <summary>
        /// The editor control, the interface wrapped around it, and the system type that selects
        /// the creators and connection-info interface.
        /// </summary>
        IAutoConfigurationUI                _autoConfigUI;
        IAutoConfigurationIF                _autoConfigIF;
        OfflineSystemType                   _systemType;

        private IContainer components;

        #region コンストラクタ ---------------------------------------------

        /// <summary>
        /// <see cref="OfflineAutoConfigUI" /> のインスタンスを初期化します。
        /// </summary>
        public OfflineAutoConfigUI()
        {
            // The parameterless constructor defaults to the Calvetix system type; _systemType must
            // be set before Initialize reads it.
            _systemType = OfflineSystemType.Calvetix;

            InitializeComponent();

            Initialize();
        }
        #endregion

        /// <summary>
        /// <see cref="OfflineAutoConfigUI" /> のインスタンスを初期化します。
        /// </summary>
        /// <param name="systemType">システムタイプ</param>
        public OfflineAutoConfigUI(OfflineSystemType systemType)
        {
            _systemType = systemType;

            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        protected void Initialize()
        {
            IVirtualAutoConfigurationModel virtualAutoConfigurationModel = null;
            // Each system type pairs a data creator with a UI-data creator of the same family
            // inside the model factory.
            switch (_systemType)
            {
                case OfflineSystemType.Calvetix:
                    virtualAutoConfigurationModel = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
                                                        new CalvetixVirtualAutoConfigDataCreator(),
                                                        new CalvetixVirtualAutoConfigUIDataCreator()));
                    break;
                case OfflineSystemType.OEM2:
                    virtualAutoConfigurationModel = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
                                                        new Oem2VirtualAutoConfigDataCreator(),
                                                        new Oem2VirtualAutoConfigUIDataCreator()));
                    break;
                case OfflineSystemType.Jasper:
                    virtualAutoConfigurationModel = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
                                                        new JasperVirtualAutoConfigDataCreator(),
                                                        new JasperVirtualAutoConfigUIDataCreator()));
                    break;
            }
            
            _autoConfigUI = new Calvetix.LCDriver.CompactVirtualMode.AutoConfigurationUI();
            // The interface wraps the editor, and the model is handed over through the interface
            // rather than directly to the editor.
            _autoConfigIF = new AutoConfigurationIF(_autoConfigUI);
            _autoConfigIF.SetModel(virtualAutoConfigurationModel);
            // Subscribes only after the model is set, so changes made during setup are not
            // relayed.
            _autoConfigUI.DirtyEvent += new System.EventHandler(this.OnDirty);

            (_autoConfigUI as Control).Dock = DockStyle.Fill;
            // The editor fills the whole control, whose size comes from the designer.
            Controls.Add(_autoConfigUI as Control);
        }

        /// <summary>
        /// Passes the editor's EventHandler notification on as the parameterless DirtyEvent.
        /// </summary>
        void OnDirty(object sender, System.EventArgs e)
        {
            FireDirtyEvent();
        }

        #region IUCUIAutoConfigModifyStateの実装 ------------------------------

        #region IUCUIAutoConfigの実装 ------------------------------

        /// <summary>
        /// 自動構成で構築したシステム構成の接続情報を返します。
        /// </summary>
        /// <param name="connectionInfo">接続情報。</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            string ipAddress = "";
            string subnet = "";

            // The editor supplies the address and subnet as strings; turning them into a
            // connection-info object is left to the system-specific interface below.
            _autoConfigIF.GetConnectionInfo(out ipAddress, out subnet);

            IVirtualAutoConfigurationIF vac = null;

            switch(_systemType)
            {
                case OfflineSystemType.Calvetix:
                    vac = new CalvetixVirtualAutoConfigurationIF();
                    break;
                case OfflineSystemType.OEM2:
                    vac = new Oem2VirtualAutoConfigurationIF();
                    break;
                case OfflineSystemType.Jasper:
                    vac = new JasperVirtualAutoConfigurationIF();
                    break;
            }

            // Uses the same system type as Initialize, so the connection info matches the creators
            // chosen for the model.
            vac.GetConnectionInfo(AutoConfigUIData.EnumOption.Offline, ipAddress, subnet, out connectionInfo);
        }

        /// <summary>
        /// ヘルプをコールします。
        /// </summary>
        public void ShowHelp()
        {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration_Offline);
        }

        /// <summary>
        /// Auto configurator information が記載する必要な情報を吸う記載しているかどうかを展示します。
        /// </summary>
        /// <returns>
        /// <para><b>true</b>：情報が記載されています。
        /// <para><b>false</b>：情報が適切に記載されていません。
        /// </returns>
        public bool ValidateAutoConfigInfo()
        {
            // Validity is decided entirely by the editor's own settings check.
            return _autoConfigUI.ValidateSettings();
        }
        #endregion IUCUIAutoConfig メンバ

        #region IUCUIAutoConfigModifyState メンバ

        /// <summary>
        /// 画面表示内容をXML文字列で取得します。
        /// </summary>
        /// <param name="xmlAutoConfigInfo">XML文字列</param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            // Reading the XML clears the dirty state first, so IsDirty reports false afterwards
            // until the next edit.
            _autoConfigUI.ClearDirty();

            IUCConnectionInfo info = null;
            GetConnectionInfo(out info);
            AutoConfigUIData acUIData = new AutoConfigUIData();
            // Only the Address of the resolved connection info is stored in the XML; the subnet is
            // not.
            acUIData.IPAddress = info.Address;
            acUIData.OptionType = AutoConfigUIData.EnumOption.Offline;
            acUIData.VirtualAutoConfigData = _autoConfigIF.GetVirtualAutoConfigurationData();
            try
            {
                // If serialization fails, the caller receives an empty string instead of an
                // exception.
                xmlAutoConfigInfo = XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, acUIData);
            }
            catch (Exception)
            {
                xmlAutoConfigInfo = "";
            }
        }

        /// <summary>
        /// 内容が変更されているかを確認します。
        /// </summary>
        public bool IsDirty()
        {
            return _autoConfigUI.IsDirty();
        }

        /// <summary>
        /// オフライン用のリードオンリーモードを設定します。
        /// </summary>
        /// <param name="readOnly">リードオンリー</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _autoConfigUI.SetReadOnly(readOnly);
        }

        /// <summary>
        /// コンフィグレーションのXMLをコンフィグレーションエディタに渡して
        /// 画面表示内容を更新します。
        /// </summary>
        /// <param name="xmlAutoConfigInfo">コンフィグレーションのXML</param>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            object obj = null;
            try 
            { 
                // A parse exception is swallowed; obj then stays null and the method returns below
                // without changing the editor.
                XmlUtil.TryParse(xmlAutoConfigInfo, AutoConfigUIData.Serializer, out obj); 
            }
            catch(Exception)
            {
            }

            // XML that does not deserialize to AutoConfigUIData is ignored in the same way as
            // unparsable XML.
            var acUIData = obj as AutoConfigUIData;
            if (acUIData == null)
            {
                return;
            }

            IUCConnectionInfo connectionInfo = new UCConnectionInfo();
            connectionInfo.Address = acUIData.IPAddress;
            // SubAddress is a fixed value rather than one read from the XML; SetConnectionInfo
            // passes it to the editor as the subnet.
            connectionInfo.SubAddress = "192.168.100.99";
            SetConnectionInfo(connectionInfo);

            if (_autoConfigUI == null)
            {
                return;
            }
            VirtualAutoConfigurationData vacData = acUIData.VirtualAutoConfigData;
            // Loads the virtual configuration data into the editor; this counts as an edit, which
            // the following ClearDirty resets.
            _autoConfigIF.SetVirtualAutoConfigurationData(vacData);

            // 初期表示時のdirty状態をクリア
            _autoConfigUI.ClearDirty();
        }
        #endregion
        #endregion

        #region IUCUIAutoConfigの実装 ------------------------------

        /// <summary>
        /// 接続情報を<see cref="SetConnectionInfo"/>を設定します。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Only Address and SubAddress are forwarded; Type and Details are ignored.
            _autoConfigIF.SetConnectionInfo(connectionInfo.Address, connectionInfo.SubAddress);
        }
        #endregion

        #region IUCUIAutoConfigModifyStateEvents メンバ

        /// <summary>ドライバー要求イベント</summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// <see cref="DriverRequest"/>ハンドラを起こします。
        /// </summary>
        /// <param name="identifiers">インターフェース/コマンドID リスト。</param>
        /// <param name="driverRequestList"><see cref="DriverRequest"/>イベントで渡されるドライバーリクエストリスト。</param>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber this does nothing, and driverRequestList is returned unchanged.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>システムログ通知イベント</summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// <see cref="LogEntry"/>ハンドラを起こします。
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">エラーメッセージ</param>
        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Does nothing when no handler is attached.
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>Dirty状態変更通知イベント</summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// <see cref="DirtyEvent"/>ハンドラを起こします。
        /// </summary>
        protected void FireDirtyEvent()
        {
            // Does nothing when no handler is attached, so dirty changes are dropped until the
            // host subscribes.
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(); the base class then
            // disposes the child controls, which include the docked editor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup sets only the base size and font scaling; the editor is added later by
        /// Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OfflineAutoConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OfflineAutoConfigUI";
            this.Size = new System.Drawing.Size(300, 320);
            this.ResumeLayout(false);
        }
    }
}
