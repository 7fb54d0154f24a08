#pragma warning disable 1591

namespace Calvetix.LCDriver.VirtualMode
{
    partial class AutoConfigurationUI
    {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label _labelAvailableModule;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfigurationUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._tableLayoutPanelAddModule = new System.Windows.Forms.TableLayoutPanel();
            this._panelModuleList = new System.Windows.Forms.Panel();
            this._tableLayoutPanelModuleList = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutPanelAllModulePortList = new System.Windows.Forms.TableLayoutPanel();
            this._panelAnalogInputPort = new System.Windows.Forms.Panel();
            this._panelAnalogList = new System.Windows.Forms.Panel();
            this._tableLayoutPanelAnalogList = new System.Windows.Forms.TableLayoutPanel();
            this._labelAnalogPort = new System.Windows.Forms.Label();
            this._panelModulePort = new System.Windows.Forms.Panel();
            this._labelPort = new System.Windows.Forms.Label();
            this._panelInternalPort = new System.Windows.Forms.Panel();
            this._panelInternalPortModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelInternalPort = new System.Windows.Forms.TableLayoutPanel();
            this._labelInternalPort = new System.Windows.Forms.Label();
            this._panelSystemControllerModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelSystemControllerModule = new System.Windows.Forms.TableLayoutPanel();
            this._labelSystemController = new System.Windows.Forms.Label();
            this._panelPDAModule = new System.Windows.Forms.Panel();
            this._tableLayoutPanelPDAModule = new System.Windows.Forms.TableLayoutPanel();
            this._tableLayoutOffline = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelSystemController = new Infragistics.Win.Misc.UltraPanel();
            this._ultraMaskedEditIPAddressSyscon = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._ultraLabelSystemControllerIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelPDADetector = new Infragistics.Win.Misc.UltraPanel();
            this._ultraMaskedEditIPAddressPDA = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._ultraLabelPDAIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckPDADetector = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelPortModules = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._moduleAddUI1 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            this._moduleAddUI2 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            this._moduleAddUI3 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            this._moduleAddUI4 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            this._moduleAddUI5 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            this._moduleAddUI6 = new Calvetix.LCDriver.VirtualMode.ModuleAddUI();
            _labelAvailableModule = new System.Windows.Forms.Label();
            this._tableLayoutPanelAddModule.SuspendLayout();
            this._panelModuleList.SuspendLayout();
            this._tableLayoutPanelAllModulePortList.SuspendLayout();
            this._panelAnalogInputPort.SuspendLayout();
            this._panelAnalogList.SuspendLayout();
            this._panelModulePort.SuspendLayout();
            this._panelInternalPort.SuspendLayout();
            this._panelInternalPortModule.SuspendLayout();
            this._panelSystemControllerModule.SuspendLayout();
            this._panelPDAModule.SuspendLayout();
            this._tableLayoutOffline.SuspendLayout();
            this._ultraPanelSystemController.ClientArea.SuspendLayout();
            this._ultraPanelSystemController.SuspendLayout();
            this._ultraPanelPDADetector.ClientArea.SuspendLayout();
            this._ultraPanelPDADetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPDADetector)).BeginInit();
            this._ultraPanelPortModules.ClientArea.SuspendLayout();
            this._ultraPanelPortModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelAvailableModule
            // 
            resources.ApplyResources(_labelAvailableModule, "_labelAvailableModule");
            _labelAvailableModule.Name = "_labelAvailableModule";
            // 
            // _tableLayoutPanelAddModule
            // 
            resources.ApplyResources(this._tableLayoutPanelAddModule, "_tableLayoutPanelAddModule");
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI1, 0, 0);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI2, 0, 1);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI3, 0, 2);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI4, 0, 3);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI5, 0, 4);
            this._tableLayoutPanelAddModule.Controls.Add(this._moduleAddUI6, 0, 5);
            this._tableLayoutPanelAddModule.Name = "_tableLayoutPanelAddModule";
            // 
            // _panelModuleList
            // 
            resources.ApplyResources(this._panelModuleList, "_panelModuleList");
            this._panelModuleList.Controls.Add(this._tableLayoutPanelModuleList);
            this._panelModuleList.Name = "_panelModuleList";
            // 
            // _tableLayoutPanelModuleList
            // 
            resources.ApplyResources(this._tableLayoutPanelModuleList, "_tableLayoutPanelModuleList");
            this._tableLayoutPanelModuleList.Name = "_tableLayoutPanelModuleList";
            this._tableLayoutPanelModuleList.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelModuleList.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _tableLayoutPanelAllModulePortList
            // 
            resources.ApplyResources(this._tableLayoutPanelAllModulePortList, "_tableLayoutPanelAllModulePortList");
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelAnalogInputPort, 0, 3);
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelModulePort, 0, 2);
            this._tableLayoutPanelAllModulePortList.Controls.Add(this._panelInternalPort, 0, 1);
            this._tableLayoutPanelAllModulePortList.Name = "_tableLayoutPanelAllModulePortList";
            // 
            // _panelAnalogInputPort
            // 
            this._panelAnalogInputPort.Controls.Add(this._panelAnalogList);
            this._panelAnalogInputPort.Controls.Add(this._labelAnalogPort);
            resources.ApplyResources(this._panelAnalogInputPort, "_panelAnalogInputPort");
            this._panelAnalogInputPort.Name = "_panelAnalogInputPort";
            // 
            // _panelAnalogList
            // 
            resources.ApplyResources(this._panelAnalogList, "_panelAnalogList");
            this._panelAnalogList.Controls.Add(this._tableLayoutPanelAnalogList);
            this._panelAnalogList.Name = "_panelAnalogList";
            // 
            // _tableLayoutPanelAnalogList
            // 
            resources.ApplyResources(this._tableLayoutPanelAnalogList, "_tableLayoutPanelAnalogList");
            this._tableLayoutPanelAnalogList.Name = "_tableLayoutPanelAnalogList";
            // 
            // _labelAnalogPort
            // 
            resources.ApplyResources(this._labelAnalogPort, "_labelAnalogPort");
            this._labelAnalogPort.Name = "_labelAnalogPort";
            // 
            // _panelModulePort
            // 
            resources.ApplyResources(this._panelModulePort, "_panelModulePort");
            this._panelModulePort.Controls.Add(this._panelModuleList);
            this._panelModulePort.Controls.Add(this._labelPort);
            this._panelModulePort.Name = "_panelModulePort";
            // 
            // _labelPort
            // 
            resources.ApplyResources(this._labelPort, "_labelPort");
            this._labelPort.Name = "_labelPort";
            // 
            // _panelInternalPort
            // 
            this._panelInternalPort.Controls.Add(this._panelInternalPortModule);
            this._panelInternalPort.Controls.Add(this._labelInternalPort);
            resources.ApplyResources(this._panelInternalPort, "_panelInternalPort");
            this._panelInternalPort.Name = "_panelInternalPort";
            // 
            // _panelInternalPortModule
            // 
            resources.ApplyResources(this._panelInternalPortModule, "_panelInternalPortModule");
            this._panelInternalPortModule.Controls.Add(this._tableLayoutPanelInternalPort);
            this._panelInternalPortModule.Name = "_panelInternalPortModule";
            // 
            // _tableLayoutPanelInternalPort
            // 
            resources.ApplyResources(this._tableLayoutPanelInternalPort, "_tableLayoutPanelInternalPort");
            this._tableLayoutPanelInternalPort.Name = "_tableLayoutPanelInternalPort";
            this._tableLayoutPanelInternalPort.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelInternalPort.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _labelInternalPort
            // 
            resources.ApplyResources(this._labelInternalPort, "_labelInternalPort");
            this._labelInternalPort.Name = "_labelInternalPort";
            // 
            // _panelSystemControllerModule
            // 
            this._panelSystemControllerModule.Controls.Add(this._tableLayoutPanelSystemControllerModule);
            resources.ApplyResources(this._panelSystemControllerModule, "_panelSystemControllerModule");
            this._panelSystemControllerModule.Name = "_panelSystemControllerModule";
            // 
            // _tableLayoutPanelSystemControllerModule
            // 
            resources.ApplyResources(this._tableLayoutPanelSystemControllerModule, "_tableLayoutPanelSystemControllerModule");
            this._tableLayoutPanelSystemControllerModule.Name = "_tableLayoutPanelSystemControllerModule";
            this._tableLayoutPanelSystemControllerModule.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            this._tableLayoutPanelSystemControllerModule.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._tableLayoutPanelModuleList_ControlAddedRemoved);
            // 
            // _labelSystemController
            // 
            resources.ApplyResources(this._labelSystemController, "_labelSystemController");
            this._labelSystemController.Name = "_labelSystemController";
            // 
            // _panelPDAModule
            // 
            resources.ApplyResources(this._panelPDAModule, "_panelPDAModule");
            this._panelPDAModule.Controls.Add(this._tableLayoutPanelPDAModule);
            this._panelPDAModule.Name = "_panelPDAModule";
            // 
            // _tableLayoutPanelPDAModule
            // 
            resources.ApplyResources(this._tableLayoutPanelPDAModule, "_tableLayoutPanelPDAModule");
            this._tableLayoutPanelPDAModule.Name = "_tableLayoutPanelPDAModule";
            // 
            // _tableLayoutOffline
            // 
            resources.ApplyResources(this._tableLayoutOffline, "_tableLayoutOffline");
            this._tableLayoutOffline.Controls.Add(this._ultraPanelSystemController, 0, 0);
            this._tableLayoutOffline.Controls.Add(this._ultraPanelPDADetector, 0, 1);
            this._tableLayoutOffline.Controls.Add(this._ultraPanelPortModules, 0, 2);
            this._tableLayoutOffline.Name = "_tableLayoutOffline";
            // 
            // _ultraPanelSystemController
            // 
            // 
            // _ultraPanelSystemController.ClientArea
            // 
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._ultraMaskedEditIPAddressSyscon);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._ultraLabelSystemControllerIPAddress);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._panelSystemControllerModule);
            this._ultraPanelSystemController.ClientArea.Controls.Add(this._labelSystemController);
            resources.ApplyResources(this._ultraPanelSystemController, "_ultraPanelSystemController");
            this._ultraPanelSystemController.Name = "_ultraPanelSystemController";
            // 
            // _ultraMaskedEditIPAddressSyscon
            // 
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this._ultraMaskedEditIPAddressSyscon.Appearance = appearance1;
            this._ultraMaskedEditIPAddressSyscon.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddressSyscon.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
            this._ultraMaskedEditIPAddressSyscon.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this._ultraMaskedEditIPAddressSyscon, "_ultraMaskedEditIPAddressSyscon");
            this._ultraMaskedEditIPAddressSyscon.Name = "_ultraMaskedEditIPAddressSyscon";
            this._ultraMaskedEditIPAddressSyscon.PromptChar = ' ';
            this._ultraMaskedEditIPAddressSyscon.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _ultraLabelSystemControllerIPAddress
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelSystemControllerIPAddress.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelSystemControllerIPAddress, "_ultraLabelSystemControllerIPAddress");
            this._ultraLabelSystemControllerIPAddress.Name = "_ultraLabelSystemControllerIPAddress";
            // 
            // _ultraPanelPDADetector
            // 
            // 
            // _ultraPanelPDADetector.ClientArea
            // 
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraMaskedEditIPAddressPDA);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraLabelPDAIPAddress);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._ultraCheckPDADetector);
            this._ultraPanelPDADetector.ClientArea.Controls.Add(this._panelPDAModule);
            resources.ApplyResources(this._ultraPanelPDADetector, "_ultraPanelPDADetector");
            this._ultraPanelPDADetector.Name = "_ultraPanelPDADetector";
            // 
            // _ultraMaskedEditIPAddressPDA
            // 
            appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this._ultraMaskedEditIPAddressPDA.Appearance = appearance3;
            this._ultraMaskedEditIPAddressPDA.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddressPDA.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
            resources.ApplyResources(this._ultraMaskedEditIPAddressPDA, "_ultraMaskedEditIPAddressPDA");
            this._ultraMaskedEditIPAddressPDA.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            this._ultraMaskedEditIPAddressPDA.Name = "_ultraMaskedEditIPAddressPDA";
            this._ultraMaskedEditIPAddressPDA.PromptChar = ' ';
            this._ultraMaskedEditIPAddressPDA.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _ultraLabelPDAIPAddress
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelPDAIPAddress.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelPDAIPAddress, "_ultraLabelPDAIPAddress");
            this._ultraLabelPDAIPAddress.Name = "_ultraLabelPDAIPAddress";
            // 
            // _ultraCheckPDADetector
            // 
            resources.ApplyResources(this._ultraCheckPDADetector, "_ultraCheckPDADetector");
            this._ultraCheckPDADetector.Name = "_ultraCheckPDADetector";
            this._ultraCheckPDADetector.CheckedChanged += new System.EventHandler(this._ultraCheckPDADetector_CheckedChanged);
            // 
            // _ultraPanelPortModules
            // 
            // 
            // _ultraPanelPortModules.ClientArea
            // 
            this._ultraPanelPortModules.ClientArea.Controls.Add(_labelAvailableModule);
            this._ultraPanelPortModules.ClientArea.Controls.Add(this._tableLayoutPanelAllModulePortList);
            this._ultraPanelPortModules.ClientArea.Controls.Add(this._tableLayoutPanelAddModule);
            resources.ApplyResources(this._ultraPanelPortModules, "_ultraPanelPortModules");
            this._ultraPanelPortModules.Name = "_ultraPanelPortModules";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _moduleAddUI1
            // 
            resources.ApplyResources(this._moduleAddUI1, "_moduleAddUI1");
            this._moduleAddUI1.MaxCount = 0;
            this._moduleAddUI1.ModuleID = 0;
            this._moduleAddUI1.ModuleImage = null;
            this._moduleAddUI1.ModuleName = "";
            this._moduleAddUI1.Name = "_moduleAddUI1";
            this._moduleAddUI1.RemainingCount = 0;
            // 
            // _moduleAddUI2
            // 
            resources.ApplyResources(this._moduleAddUI2, "_moduleAddUI2");
            this._moduleAddUI2.MaxCount = 0;
            this._moduleAddUI2.ModuleID = 0;
            this._moduleAddUI2.ModuleImage = null;
            this._moduleAddUI2.ModuleName = "";
            this._moduleAddUI2.Name = "_moduleAddUI2";
            this._moduleAddUI2.RemainingCount = 0;
            // 
            // _moduleAddUI3
            // 
            resources.ApplyResources(this._moduleAddUI3, "_moduleAddUI3");
            this._moduleAddUI3.MaxCount = 0;
            this._moduleAddUI3.ModuleID = 0;
            this._moduleAddUI3.ModuleImage = null;
            this._moduleAddUI3.ModuleName = "";
            this._moduleAddUI3.Name = "_moduleAddUI3";
            this._moduleAddUI3.RemainingCount = 0;
            // 
            // _moduleAddUI4
            // 
            resources.ApplyResources(this._moduleAddUI4, "_moduleAddUI4");
            this._moduleAddUI4.MaxCount = 0;
            this._moduleAddUI4.ModuleID = 0;
            this._moduleAddUI4.ModuleImage = null;
            this._moduleAddUI4.ModuleName = "";
            this._moduleAddUI4.Name = "_moduleAddUI4";
            this._moduleAddUI4.RemainingCount = 0;
            // 
            // _moduleAddUI5
            // 
            resources.ApplyResources(this._moduleAddUI5, "_moduleAddUI5");
            this._moduleAddUI5.MaxCount = 0;
            this._moduleAddUI5.ModuleID = 0;
            this._moduleAddUI5.ModuleImage = null;
            this._moduleAddUI5.ModuleName = "";
            this._moduleAddUI5.Name = "_moduleAddUI5";
            this._moduleAddUI5.RemainingCount = 0;
            // 
            // _moduleAddUI6
            // 
            resources.ApplyResources(this._moduleAddUI6, "_moduleAddUI6");
            this._moduleAddUI6.MaxCount = 0;
            this._moduleAddUI6.ModuleID = 0;
            this._moduleAddUI6.ModuleImage = null;
            this._moduleAddUI6.ModuleName = "";
            this._moduleAddUI6.Name = "_moduleAddUI6";
            this._moduleAddUI6.RemainingCount = 0;
            // 
            // AutoConfigurationUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutOffline);
            this.Name = "AutoConfigurationUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigurationUI_HelpRequested);
            this._tableLayoutPanelAddModule.ResumeLayout(false);
            this._panelModuleList.ResumeLayout(false);
            this._panelModuleList.PerformLayout();
            this._tableLayoutPanelAllModulePortList.ResumeLayout(false);
            this._tableLayoutPanelAllModulePortList.PerformLayout();
            this._panelAnalogInputPort.ResumeLayout(false);
            this._panelAnalogInputPort.PerformLayout();
            this._panelAnalogList.ResumeLayout(false);
            this._panelAnalogList.PerformLayout();
            this._panelModulePort.ResumeLayout(false);
            this._panelModulePort.PerformLayout();
            this._panelInternalPort.ResumeLayout(false);
            this._panelInternalPort.PerformLayout();
            this._panelInternalPortModule.ResumeLayout(false);
            this._panelInternalPortModule.PerformLayout();
            this._panelSystemControllerModule.ResumeLayout(false);
            this._panelSystemControllerModule.PerformLayout();
            this._panelPDAModule.ResumeLayout(false);
            this._panelPDAModule.PerformLayout();
            this._tableLayoutOffline.ResumeLayout(false);
            this._ultraPanelSystemController.ClientArea.ResumeLayout(false);
            this._ultraPanelSystemController.ClientArea.PerformLayout();
            this._ultraPanelSystemController.ResumeLayout(false);
            this._ultraPanelPDADetector.ClientArea.ResumeLayout(false);
            this._ultraPanelPDADetector.ClientArea.PerformLayout();
            this._ultraPanelPDADetector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPDADetector)).EndInit();
            this._ultraPanelPortModules.ClientArea.ResumeLayout(false);
            this._ultraPanelPortModules.ClientArea.PerformLayout();
            this._ultraPanelPortModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAddModule;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI1;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI2;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI3;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI4;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI5;
        private Calvetix.LCDriver.VirtualMode.ModuleAddUI _moduleAddUI6;
        private System.Windows.Forms.Panel _panelModuleList;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelModuleList;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAllModulePortList;
        private System.Windows.Forms.Panel _panelInternalPort;
        private System.Windows.Forms.Panel _panelInternalPortModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelInternalPort;
        private System.Windows.Forms.Label _labelInternalPort;
        private System.Windows.Forms.Panel _panelSystemControllerModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelSystemControllerModule;
        private System.Windows.Forms.Label _labelSystemController;
        private System.Windows.Forms.Panel _panelModulePort;
        private System.Windows.Forms.Label _labelPort;
        private System.Windows.Forms.Panel _panelPDAModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelPDAModule;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutOffline;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSystemController;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPDADetector;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPortModules;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckPDADetector;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPDAIPAddress;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddressPDA;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddressSyscon;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSystemControllerIPAddress;
        private System.Windows.Forms.Panel _panelAnalogInputPort;
        private System.Windows.Forms.Panel _panelAnalogList;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelAnalogList;
        private System.Windows.Forms.Label _labelAnalogPort;
        private System.Windows.Forms.ErrorProvider _errorProvider;

    }
}

#pragma warning restore 1591
