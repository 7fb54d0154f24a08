namespace Calvetix.GCDriver.GC2030UI.Config
{
    partial class InjUIContents
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjUIContents));
            this._pnlInj = new Infragistics.Win.Misc.UltraPanel();
            this._pnlCarFlow = new Infragistics.Win.Misc.UltraPanel();
            this._grpCarFlow = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlPrimPress = new Infragistics.Win.Misc.UltraPanel();
            this._edropFlowPrimPress = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._strFlowSlot = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowPort = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strFlowType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlHeater = new Infragistics.Win.Misc.UltraPanel();
            this._grpHeater = new Infragistics.Win.Misc.UltraGroupBox();
            this._dblHeaterMaxTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._strHeaterType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._strHeaterPort = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlSystemCheck = new Infragistics.Win.Misc.UltraPanel();
            this._btnSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this._pnlRefGas = new Infragistics.Win.Misc.UltraPanel();
            this._edropRefGas = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlCarGas = new Infragistics.Win.Misc.UltraPanel();
            this._edropCarGas = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlMode = new Infragistics.Win.Misc.UltraPanel();
            this._edropMode = new Calvetix.GCDriver.GCUIControl.EnumDropDownUI();
            this._pnlType = new Infragistics.Win.Misc.UltraPanel();
            this._strType = new Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI();
            this._pnlName = new Infragistics.Win.Misc.UltraPanel();
            this._strName = new Calvetix.GCDriver.GCUIControl.StringUI();
            this._pnlInj.ClientArea.SuspendLayout();
            this._pnlInj.SuspendLayout();
            this._pnlCarFlow.ClientArea.SuspendLayout();
            this._pnlCarFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpCarFlow)).BeginInit();
            this._grpCarFlow.SuspendLayout();
            this._pnlPrimPress.ClientArea.SuspendLayout();
            this._pnlPrimPress.SuspendLayout();
            this._pnlHeater.ClientArea.SuspendLayout();
            this._pnlHeater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpHeater)).BeginInit();
            this._grpHeater.SuspendLayout();
            this._pnlSystemCheck.ClientArea.SuspendLayout();
            this._pnlSystemCheck.SuspendLayout();
            this._pnlRefGas.ClientArea.SuspendLayout();
            this._pnlRefGas.SuspendLayout();
            this._pnlCarGas.ClientArea.SuspendLayout();
            this._pnlCarGas.SuspendLayout();
            this._pnlMode.ClientArea.SuspendLayout();
            this._pnlMode.SuspendLayout();
            this._pnlType.ClientArea.SuspendLayout();
            this._pnlType.SuspendLayout();
            this._pnlName.ClientArea.SuspendLayout();
            this._pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlInj
            // 
            this._pnlInj.ClientArea.Controls.Add(this._pnlCarFlow);
            this._pnlInj.ClientArea.Controls.Add(this._pnlHeater);
            this._pnlInj.ClientArea.Controls.Add(this._pnlSystemCheck);
            this._pnlInj.ClientArea.Controls.Add(this._pnlRefGas);
            this._pnlInj.ClientArea.Controls.Add(this._pnlCarGas);
            this._pnlInj.ClientArea.Controls.Add(this._pnlMode);
            this._pnlInj.ClientArea.Controls.Add(this._pnlType);
            this._pnlInj.ClientArea.Controls.Add(this._pnlName);
            resources.ApplyResources(this._pnlInj, "_pnlInj");
            this._pnlInj.Name = "_pnlInj";
            // 
            // _pnlCarFlow
            // 
            this._pnlCarFlow.ClientArea.Controls.Add(this._grpCarFlow);
            resources.ApplyResources(this._pnlCarFlow, "_pnlCarFlow");
            this._pnlCarFlow.Name = "_pnlCarFlow";
            // 
            // _grpCarFlow
            // 
            this._grpCarFlow.Controls.Add(this._pnlPrimPress);
            this._grpCarFlow.Controls.Add(this._strFlowSlot);
            this._grpCarFlow.Controls.Add(this._strFlowPort);
            this._grpCarFlow.Controls.Add(this._strFlowType);
            resources.ApplyResources(this._grpCarFlow, "_grpCarFlow");
            this._grpCarFlow.Name = "_grpCarFlow";
            // 
            // _pnlPrimPress
            // 
            this._pnlPrimPress.ClientArea.Controls.Add(this._edropFlowPrimPress);
            resources.ApplyResources(this._pnlPrimPress, "_pnlPrimPress");
            this._pnlPrimPress.Name = "_pnlPrimPress";
            // 
            // _edropFlowPrimPress
            // 
            this._edropFlowPrimPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropFlowPrimPress.ComboBoxWidth = 118;
            this._edropFlowPrimPress.DisplayString = "Primary pressure:";
            this._edropFlowPrimPress.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._edropFlowPrimPress.ID = null;
            this._edropFlowPrimPress.LabelWidth = 140;
            resources.ApplyResources(this._edropFlowPrimPress, "_edropFlowPrimPress");
            this._edropFlowPrimPress.Name = "_edropFlowPrimPress";
            this._edropFlowPrimPress.ReadOnly = false;
            // 
            // _strFlowSlot
            // 
            this._strFlowSlot.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowSlot.DisplayString = "Slot:";
            this._strFlowSlot.ID = null;
            this._strFlowSlot.LabelWidth = 140;
            resources.ApplyResources(this._strFlowSlot, "_strFlowSlot");
            this._strFlowSlot.Name = "_strFlowSlot";
            this._strFlowSlot.ReadOnly = true;
            this._strFlowSlot.TextBoxWidth = 100;
            // 
            // _strFlowPort
            // 
            this._strFlowPort.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowPort.DisplayString = "Zone:";
            this._strFlowPort.ID = null;
            this._strFlowPort.LabelWidth = 140;
            resources.ApplyResources(this._strFlowPort, "_strFlowPort");
            this._strFlowPort.Name = "_strFlowPort";
            this._strFlowPort.ReadOnly = true;
            this._strFlowPort.TextBoxWidth = 100;
            // 
            // _strFlowType
            // 
            this._strFlowType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strFlowType.DisplayString = "Flow unit type:";
            this._strFlowType.ID = null;
            this._strFlowType.LabelWidth = 140;
            resources.ApplyResources(this._strFlowType, "_strFlowType");
            this._strFlowType.Name = "_strFlowType";
            this._strFlowType.ReadOnly = true;
            this._strFlowType.TextBoxWidth = 100;
            // 
            // _pnlHeater
            // 
            this._pnlHeater.ClientArea.Controls.Add(this._grpHeater);
            resources.ApplyResources(this._pnlHeater, "_pnlHeater");
            this._pnlHeater.Name = "_pnlHeater";
            // 
            // _grpHeater
            // 
            this._grpHeater.Controls.Add(this._dblHeaterMaxTemp);
            this._grpHeater.Controls.Add(this._strHeaterType);
            this._grpHeater.Controls.Add(this._strHeaterPort);
            resources.ApplyResources(this._grpHeater, "_grpHeater");
            this._grpHeater.Name = "_grpHeater";
            // 
            // _dblHeaterMaxTemp
            // 
            this._dblHeaterMaxTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblHeaterMaxTemp.DisplayString = "Maximum temperature:";
            this._dblHeaterMaxTemp.ID = null;
            this._dblHeaterMaxTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblHeaterMaxTemp, "_dblHeaterMaxTemp");
            this._dblHeaterMaxTemp.Name = "_dblHeaterMaxTemp";
            this._dblHeaterMaxTemp.ReadOnly = false;
            this._dblHeaterMaxTemp.TextBoxWidth = 60;
            // 
            // _strHeaterType
            // 
            this._strHeaterType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strHeaterType.DisplayString = "Type:";
            this._strHeaterType.ID = null;
            this._strHeaterType.LabelWidth = 140;
            resources.ApplyResources(this._strHeaterType, "_strHeaterType");
            this._strHeaterType.Name = "_strHeaterType";
            this._strHeaterType.ReadOnly = true;
            this._strHeaterType.TextBoxWidth = 100;
            // 
            // _strHeaterPort
            // 
            this._strHeaterPort.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strHeaterPort.DisplayString = "Zone:";
            this._strHeaterPort.ID = null;
            this._strHeaterPort.LabelWidth = 140;
            resources.ApplyResources(this._strHeaterPort, "_strHeaterPort");
            this._strHeaterPort.Name = "_strHeaterPort";
            this._strHeaterPort.ReadOnly = true;
            this._strHeaterPort.TextBoxWidth = 100;
            // 
            // _pnlSystemCheck
            // 
            this._pnlSystemCheck.ClientArea.Controls.Add(this._btnSystemCheck);
            resources.ApplyResources(this._pnlSystemCheck, "_pnlSystemCheck");
            this._pnlSystemCheck.Name = "_pnlSystemCheck";
            // 
            // _btnSystemCheck
            // 
            resources.ApplyResources(this._btnSystemCheck, "_btnSystemCheck");
            this._btnSystemCheck.Name = "_btnSystemCheck";
            this._btnSystemCheck.Click += new System.EventHandler(this._btnSystemCheck_Click);
            // 
            // _pnlRefGas
            // 
            this._pnlRefGas.ClientArea.Controls.Add(this._edropRefGas);
            resources.ApplyResources(this._pnlRefGas, "_pnlRefGas");
            this._pnlRefGas.Name = "_pnlRefGas";
            // 
            // _edropRefGas
            // 
            this._edropRefGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropRefGas.ComboBoxWidth = 60;
            this._edropRefGas.DisplayString = "Reference gas:";
            this._edropRefGas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._edropRefGas.ID = null;
            this._edropRefGas.LabelWidth = 120;
            resources.ApplyResources(this._edropRefGas, "_edropRefGas");
            this._edropRefGas.Name = "_edropRefGas";
            this._edropRefGas.ReadOnly = false;
            // 
            // _pnlCarGas
            // 
            this._pnlCarGas.ClientArea.Controls.Add(this._edropCarGas);
            resources.ApplyResources(this._pnlCarGas, "_pnlCarGas");
            this._pnlCarGas.Name = "_pnlCarGas";
            // 
            // _edropCarGas
            // 
            this._edropCarGas.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropCarGas.ComboBoxWidth = 60;
            this._edropCarGas.DisplayString = "Carrier gas:";
            this._edropCarGas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._edropCarGas.ID = null;
            this._edropCarGas.LabelWidth = 120;
            resources.ApplyResources(this._edropCarGas, "_edropCarGas");
            this._edropCarGas.Name = "_edropCarGas";
            this._edropCarGas.ReadOnly = false;
            // 
            // _pnlMode
            // 
            this._pnlMode.ClientArea.Controls.Add(this._edropMode);
            resources.ApplyResources(this._pnlMode, "_pnlMode");
            this._pnlMode.Name = "_pnlMode";
            // 
            // _edropMode
            // 
            this._edropMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._edropMode.ComboBoxWidth = 100;
            this._edropMode.DisplayString = "Mode:";
            this._edropMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._edropMode.ID = null;
            this._edropMode.LabelWidth = 120;
            resources.ApplyResources(this._edropMode, "_edropMode");
            this._edropMode.Name = "_edropMode";
            this._edropMode.ReadOnly = false;
            // 
            // _pnlType
            // 
            this._pnlType.ClientArea.Controls.Add(this._strType);
            resources.ApplyResources(this._pnlType, "_pnlType");
            this._pnlType.Name = "_pnlType";
            // 
            // _strType
            // 
            this._strType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strType.DisplayString = "Injection unit type:";
            this._strType.ID = null;
            this._strType.LabelWidth = 120;
            resources.ApplyResources(this._strType, "_strType");
            this._strType.Name = "_strType";
            this._strType.ReadOnly = true;
            this._strType.TextBoxWidth = 100;
            // 
            // _pnlName
            // 
            this._pnlName.ClientArea.Controls.Add(this._strName);
            resources.ApplyResources(this._pnlName, "_pnlName");
            this._pnlName.Name = "_pnlName";
            // 
            // _strName
            // 
            this._strName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._strName.DisplayString = "Name:";
            this._strName.ID = null;
            this._strName.LabelWidth = 120;
            resources.ApplyResources(this._strName, "_strName");
            this._strName.Name = "_strName";
            this._strName.ReadOnly = false;
            this._strName.TextBoxWidth = 100;
            // 
            // InjUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlInj);
            this.Name = "InjUIContents";
            resources.ApplyResources(this, "$this");
            this._pnlInj.ClientArea.ResumeLayout(false);
            this._pnlInj.ResumeLayout(false);
            this._pnlCarFlow.ClientArea.ResumeLayout(false);
            this._pnlCarFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpCarFlow)).EndInit();
            this._grpCarFlow.ResumeLayout(false);
            this._pnlPrimPress.ClientArea.ResumeLayout(false);
            this._pnlPrimPress.ResumeLayout(false);
            this._pnlHeater.ClientArea.ResumeLayout(false);
            this._pnlHeater.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpHeater)).EndInit();
            this._grpHeater.ResumeLayout(false);
            this._pnlSystemCheck.ClientArea.ResumeLayout(false);
            this._pnlSystemCheck.ResumeLayout(false);
            this._pnlRefGas.ClientArea.ResumeLayout(false);
            this._pnlRefGas.ResumeLayout(false);
            this._pnlCarGas.ClientArea.ResumeLayout(false);
            this._pnlCarGas.ResumeLayout(false);
            this._pnlMode.ClientArea.ResumeLayout(false);
            this._pnlMode.ResumeLayout(false);
            this._pnlType.ClientArea.ResumeLayout(false);
            this._pnlType.ResumeLayout(false);
            this._pnlName.ClientArea.ResumeLayout(false);
            this._pnlName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _pnlInj;
        private Infragistics.Win.Misc.UltraPanel _pnlCarGas;
        private Infragistics.Win.Misc.UltraPanel _pnlMode;
        private Infragistics.Win.Misc.UltraPanel _pnlType;
        private Infragistics.Win.Misc.UltraPanel _pnlName;
        private Infragistics.Win.Misc.UltraPanel _pnlRefGas;
        private Infragistics.Win.Misc.UltraPanel _pnlSystemCheck;
        private Infragistics.Win.Misc.UltraPanel _pnlCarFlow;
        private Infragistics.Win.Misc.UltraPanel _pnlHeater;
        private Infragistics.Win.Misc.UltraButton _btnSystemCheck;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropRefGas;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropCarGas;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropMode;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strType;
        private Calvetix.GCDriver.GCUIControl.StringUI _strName;
        private Infragistics.Win.Misc.UltraGroupBox _grpCarFlow;
        private Infragistics.Win.Misc.UltraGroupBox _grpHeater;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblHeaterMaxTemp;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strHeaterType;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strHeaterPort;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropFlowPrimPress;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowSlot;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowPort;
        private Calvetix.GCDriver.GC2030UI.Config.UIControl.StringLabelUI _strFlowType;
        private Infragistics.Win.Misc.UltraPanel _pnlPrimPress;
    }
}
