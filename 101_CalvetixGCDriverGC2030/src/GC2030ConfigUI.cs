/*
 * A WinForms control that edits the device configuration data through a tree UI and exposes it to
 * the host through the parent-config interfaces. The base class holds the data and the root UI
 * passed to it in the constructor. Every external notification follows the same round trip:
 * CreateUIData takes the current UI state, one section is changed, and SetConfigSettings pushes
 * the whole data back. The install-info button is shown only when the optional demo-mode setting
 * is on, and its dialog result is applied through the same round trip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.GCInstallInfoUI.ForDriver;

namespace Calvetix.GCDriver.GC2030
{///<summary>
 ///コンフィグ情報表示コントロール
 ///</summary>
 ///<remarks>
 ///</remarks>
  public class GC2030ConfigUI : GCZConfigDataUI, IParentDeviceConfig, IParentConfigHSS, IParentConfigAPC, IParentConfig
  {// UIは親子を再帰的につなげて参照しあい、変更の整合性をとりながら増減可能とするために、ツリー構造の作りになっている。
      #region Constructor
      ///<summary>
      ///コンストラクタ
      ///</summary>
      ///<remarks>
      ///</remarks>
    public GC2030ConfigUI()
        : base(new GCZConfigData(),
               new GC2030ConfigViewModelFactory(),
               new GC2030Logger())
    {
        // InitializeComponent must run first, because SetUI needs the _configTreeUI instance that
        // it creates.
        InitializeComponent();
        //必ず画面を構成するインスタンスを生成してから、IRootDataUIを渡す
        base.SetUI(_configTreeUI);
        //テスト用メニュー表示判定
        GC2030OptionalSettings optSetting = new GC2030OptionalSettings();
        // The install-info button stays hidden unless demo mode is set in the optional settings.
        _btInstallInfo.Visible = optSetting.DemoMode;

    }
    #endregion Constructor

    #region Dispose
    /// <summary>
    /// Disposeメソッド
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
    /// <remarks>コントロールのリソースを解放します。</remarks>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion Dispose

    #region Windows Form Designer generated code
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    /// <remarks><b>注意：</b>このメソッドの内容をコード エディタで変更しないでください。</remarks>
    private void InitializeComponent()
    {
        this._configTreeUI = new Calvetix.GCDriver.GC2030UI.Config.ConfigTreeUI();
        this._btInstallInfo = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // _configTreeUI
        // 
        this._configTreeUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
        this._configTreeUI.Location = new System.Drawing.Point(0, 3);
        this._configTreeUI.Name = "_configTreeUI";
        this._configTreeUI.Size = new System.Drawing.Size(587, 476);
        this._configTreeUI.TabIndex = 0;
        // 
        // _btInstallInfo
        // 
        this._btInstallInfo.Location = new System.Drawing.Point(143, 6);
        this._btInstallInfo.Name = "_btInstallInfo";
        this._btInstallInfo.Size = new System.Drawing.Size(44, 23);
        this._btInstallInfo.TabIndex = 1;
        this._btInstallInfo.Text = "...";
        this._btInstallInfo.UseVisualStyleBackColor = true;
        this._btInstallInfo.Click += new System.EventHandler(this._btInstallInfo_Click);
        // 
        // GC2030ConfigUI
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this._btInstallInfo);
        this.Controls.Add(this._configTreeUI);
        this.Name = "GC2030ConfigUI";
        this.Size = new System.Drawing.Size(590, 482);
        this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GC2030ConfigUI_HelpRequested);
        this.ResumeLayout(false);

    }
    #endregion

        #region Component Designer generated code
        private IContainer components = null;
        #endregion

        #region IConfig
        ///<summary>
        ///ツリー情報を格納している最上位Config
        ///</summary>
        private ConfigTreeUI _configTreeUI;

        ///<summary>
        ///インストール情報表示ボタン
        ///</summary>
        private System.Windows.Forms.Button _btInstallInfo;
        #endregion //IConfig

        #region ヘルプ
        ///<summary>
        ///ヘルプ表示処理
        ///</summary>
        ///<remarks>
        ///PluginConfig.cs内から、UIからヘルプ表示のキックのため。
        ///</remarks>
        public override void ShowHelp()
        {
            // The help topic for the main configuration page is opened with this control as its
            // owner.
            GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_Main);
        }
        #endregion

        #region メソッド
        #region IGCConfig--------------------------
        /// <summary>
        /// DevCfg.xmlデータを取得するメソッド
        /// </summary>
        /// <returns>コンフィグデータ</returns>
        ///<remarks>
        ///IMethodConfigの継承メソッド
        ///</remarks>
        public  GCZConfigData GetConfigData()
        {
            // The config data is built by the base class from what the UI currently shows.
            return base.CreateUIData();
        }

        ///<summary>
        ///DevCfg.xmlセット処理
        ///</summary>
        ///<param name="configData">DevCfg.xmlデータ</param>
        ///<remarks>
        ///IMethodConfigの継承メソッド
        ///</remarks>
        public  void SetConfigData(GCZConfigData configData)
        {
            // The new data is applied first. After that, the button can only be switched on here,
            // never hidden, so visibility set earlier by demo mode stays as it is.
            base.SetConfigSettings(configData);

            //optional
            GC2030OptionalSettings optSetting = new GC2030OptionalSettings();
            if (optSetting.DemoMode)
            {
                _btInstallInfo.Visible = true;
            }
        }
        #endregion IGCConfig------------------------

        #region IMethodConfig本体の拡張
        ///<summary>
        ///拡張設定追加処理(IMethodConfig本体のAPI)
        ///</summary>
        public void AddExtension(IExtensionConfig extension)
        {
            // The call is forwarded only when the root UI implements IParentDeviceConfig.
            // Otherwise it returns quietly and raises no error.
            IParentDeviceConfig parent = base.RootDataUI as IParentDeviceConfig;
            if (parent == null)
            {
                return;
            }
            parent.AddExtension(extension);
        }

        ///<summary>
        ///拡張設定削除処理(IMethodConfig本体のAPI)
        ///</summary>
        public void RemoveExtension(EDllID dllID)
        {
            // As with AddExtension, this does nothing when the root UI does not implement the
            // interface.
            IParentDeviceConfig parent = base.RootDataUI as IParentDeviceConfig;
            if (parent == null)
            {
                return;
            }
            parent.RemoveExtension(dllID);
        }

        #endregion //IMethodConfig本体の拡張

        #region 外部シグナリング
        ///<summary>
        ///外部シグナリング通知処理(IParentConfigHSSのAPI)
        ///</summary>
        public void NotifyTransferLineType(EExtHSSTransferLineType transferLineType)
        {
            // Every transfer line type other than Long is mapped to Normal, so a new external value
            // falls back to Normal.
            EHSSTransferLineType converted = transferLineType == EExtHSSTransferLineType.Long ? EHSSTransferLineType.Long : EHSSTransferLineType.Normal;

            // Building from the UI first keeps all of the user's other current edits. Writing back
            // then refreshes the UI with the changed transfer line type.
            GCZConfigData configData = this.CreateUIData();
            configData.Modules.GCAutoSamplers.ExtHSS.TransferLineType.UpdateByEnum(converted);
            this.SetConfigSettings(configData);
        }

        ///<summary>
        ///外部シグナリング通知処理(IParentConfigHSSのAPI)
        ///</summary>
        public void NotifyNeedleCheckGasPressure(bool enabled, double pressure)
        {
            // Both needle-check values are changed on one snapshot, so the UI is refreshed once
            // with a matching pair.
            GCZConfigData configData = this.CreateUIData();

            configData.Modules.GCAutoSamplers.ExtHSS.EnableNeedleCheck.UpdateByBoolValue(enabled);
            configData.Modules.GCAutoSamplers.ExtHSS.NeedleCheckPressure.UpdateByDoubleValue(pressure);

            this.SetConfigSettings(configData);
        }
        #endregion //外部シグナリング

        #region 動的変更対応
        ///<summary>
        ///APCことを通知処理(IParentConfigAPCのAPI)
        ///</summary>
        public void NotifyAPCPurpose(EExtAPCPort apcPort, EExtAPCPurpose apcPurpose)
        {
            GCZConfigData configData = this.CreateUIData();

            // SetAPCNo records the purpose for the given port in the external HSS section. The
            // rest of the data is whatever the UI currently holds.
            configData.Modules.GCAutoSamplers.ExtHSS.SetAPCNo(apcPort, apcPurpose);

            this.SetConfigSettings(configData);
        }
        #endregion //動的変更対応

        private void _btInstallInfo_Click(object sender, EventArgs e)
        {
            // The dialog works on a snapshot of the current UI data. Changes are applied and sent
            // back through SetConfigData only on OK, so Cancel leaves the UI untouched.
            GCZConfigData configData = CreateUIData();

            InstallInfoLauncher launcher = new InstallInfoLauncher(configData);
            if (DialogResult.OK == launcher.ShowDialog(false))
            {
                launcher.ApplyTo(configData);

                SetConfigData(configData);
            }
        }


        #endregion メソッド

        public override bool ValidateConfigSettings()
        {
            // Validity is decided entirely by the tree UI.
            return _configTreeUI.ValidateUI();
        }

        private void GC2030ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Pressing F1 on the control leads to the same ShowHelp that the host calls.
            ShowHelp();
        }
    }
}
