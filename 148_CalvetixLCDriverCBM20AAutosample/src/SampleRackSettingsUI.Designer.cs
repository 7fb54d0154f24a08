namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class SampleRackSettingsUI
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleRackSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelPlate = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboPlateR = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboPlateM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboPlateL = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelPlateR = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPlateM = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPlateL = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRackStack = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelStackANsUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStackANs = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelStackBNsUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStackBNs = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelStackCNsUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStackCNs = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelStackDNsUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStackDNs = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelSampleRackNsUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericSampleRackNs = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelNeedleStroke = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboStackA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboStackB = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboStackC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboStackD = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSampleRack = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelSampleRack = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelNeedleStroke = new Infragistics.Win.Misc.UltraPanel();
            this._needleStrokeCommonUI = new Calvetix.LCDriver.CBM20A.CommonUI.NeedleStrokeCommonUI();
            this._ultraCheckSpecifyRack = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this._ultraPanelPlate.ClientArea.SuspendLayout();
            this._ultraPanelPlate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateL)).BeginInit();
            this._ultraPanelRackStack.ClientArea.SuspendLayout();
            this._ultraPanelRackStack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackANs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackBNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackCNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackDNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSampleRackNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSampleRack)).BeginInit();
            this._ultraPanelNeedleStroke.ClientArea.SuspendLayout();
            this._ultraPanelNeedleStroke.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSpecifyRack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanel.Appearance = appearance1;
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._ultraPanelPlate);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraPanelRackStack);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraPanelNeedleStroke);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraCheckSpecifyRack);
            this._ultraPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraPanelPlate
            // 
            resources.ApplyResources(this._ultraPanelPlate, "_ultraPanelPlate");
            this._ultraPanelPlate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelPlate.ClientArea
            // 
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraComboPlateR);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraComboPlateM);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraComboPlateL);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraLabelPlateR);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraLabelPlateM);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraLabelPlateL);
            this._ultraPanelPlate.Name = "_ultraPanelPlate";
            // 
            // _ultraComboPlateR
            // 
            this._ultraComboPlateR.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPlateR, "_ultraComboPlateR");
            this._ultraComboPlateR.Name = "_ultraComboPlateR";
            this._ultraComboPlateR.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboPlateM
            // 
            this._ultraComboPlateM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPlateM, "_ultraComboPlateM");
            this._ultraComboPlateM.Name = "_ultraComboPlateM";
            this._ultraComboPlateM.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboPlateL
            // 
            this._ultraComboPlateL.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPlateL, "_ultraComboPlateL");
            this._ultraComboPlateL.Name = "_ultraComboPlateL";
            this._ultraComboPlateL.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraLabelPlateR
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelPlateR.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelPlateR, "_ultraLabelPlateR");
            this._ultraLabelPlateR.Name = "_ultraLabelPlateR";
            // 
            // _ultraLabelPlateM
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelPlateM.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelPlateM, "_ultraLabelPlateM");
            this._ultraLabelPlateM.Name = "_ultraLabelPlateM";
            // 
            // _ultraLabelPlateL
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelPlateL.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelPlateL, "_ultraLabelPlateL");
            this._ultraLabelPlateL.Name = "_ultraLabelPlateL";
            // 
            // _ultraPanelRackStack
            // 
            resources.ApplyResources(this._ultraPanelRackStack, "_ultraPanelRackStack");
            this._ultraPanelRackStack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelRackStack.ClientArea
            // 
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackANsUnit);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraNumericStackANs);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackBNsUnit);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraNumericStackBNs);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackCNsUnit);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraNumericStackCNs);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackDNsUnit);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraNumericStackDNs);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelSampleRackNsUnit);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraNumericSampleRackNs);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelNeedleStroke);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraComboStackA);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraComboStackB);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraComboStackC);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraComboStackD);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraComboSampleRack);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelSampleRack);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackA);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackD);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackB);
            this._ultraPanelRackStack.ClientArea.Controls.Add(this._ultraLabelStackC);
            this._ultraPanelRackStack.Name = "_ultraPanelRackStack";
            // 
            // _ultraLabelStackANsUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelStackANsUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelStackANsUnit, "_ultraLabelStackANsUnit");
            this._ultraLabelStackANsUnit.Name = "_ultraLabelStackANsUnit";
            // 
            // _ultraNumericStackANs
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericStackANs.Appearance = appearance6;
            this._ultraNumericStackANs.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStackANs, "_ultraNumericStackANs");
            this._ultraNumericStackANs.MaskInput = "-nn";
            this._ultraNumericStackANs.MaxValue = null;
            this._ultraNumericStackANs.MinValue = null;
            this._ultraNumericStackANs.Name = "_ultraNumericStackANs";
            this._ultraNumericStackANs.PromptChar = ' ';
            this._ultraNumericStackANs.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStackANs.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStackANs.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelStackBNsUnit
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelStackBNsUnit.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelStackBNsUnit, "_ultraLabelStackBNsUnit");
            this._ultraLabelStackBNsUnit.Name = "_ultraLabelStackBNsUnit";
            // 
            // _ultraNumericStackBNs
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericStackBNs.Appearance = appearance8;
            this._ultraNumericStackBNs.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStackBNs, "_ultraNumericStackBNs");
            this._ultraNumericStackBNs.MaskInput = "-nn";
            this._ultraNumericStackBNs.MaxValue = null;
            this._ultraNumericStackBNs.MinValue = null;
            this._ultraNumericStackBNs.Name = "_ultraNumericStackBNs";
            this._ultraNumericStackBNs.PromptChar = ' ';
            this._ultraNumericStackBNs.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStackBNs.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStackBNs.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelStackCNsUnit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelStackCNsUnit.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelStackCNsUnit, "_ultraLabelStackCNsUnit");
            this._ultraLabelStackCNsUnit.Name = "_ultraLabelStackCNsUnit";
            // 
            // _ultraNumericStackCNs
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericStackCNs.Appearance = appearance10;
            this._ultraNumericStackCNs.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStackCNs, "_ultraNumericStackCNs");
            this._ultraNumericStackCNs.MaskInput = "-nn";
            this._ultraNumericStackCNs.MaxValue = null;
            this._ultraNumericStackCNs.MinValue = null;
            this._ultraNumericStackCNs.Name = "_ultraNumericStackCNs";
            this._ultraNumericStackCNs.PromptChar = ' ';
            this._ultraNumericStackCNs.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStackCNs.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStackCNs.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelStackDNsUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelStackDNsUnit.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelStackDNsUnit, "_ultraLabelStackDNsUnit");
            this._ultraLabelStackDNsUnit.Name = "_ultraLabelStackDNsUnit";
            // 
            // _ultraNumericStackDNs
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraNumericStackDNs.Appearance = appearance12;
            this._ultraNumericStackDNs.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStackDNs, "_ultraNumericStackDNs");
            this._ultraNumericStackDNs.MaskInput = "-nn";
            this._ultraNumericStackDNs.MaxValue = null;
            this._ultraNumericStackDNs.MinValue = null;
            this._ultraNumericStackDNs.Name = "_ultraNumericStackDNs";
            this._ultraNumericStackDNs.PromptChar = ' ';
            this._ultraNumericStackDNs.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStackDNs.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStackDNs.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelSampleRackNsUnit
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelSampleRackNsUnit.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelSampleRackNsUnit, "_ultraLabelSampleRackNsUnit");
            this._ultraLabelSampleRackNsUnit.Name = "_ultraLabelSampleRackNsUnit";
            // 
            // _ultraNumericSampleRackNs
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericSampleRackNs.Appearance = appearance14;
            this._ultraNumericSampleRackNs.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSampleRackNs, "_ultraNumericSampleRackNs");
            this._ultraNumericSampleRackNs.MaskInput = "-nn";
            this._ultraNumericSampleRackNs.MaxValue = null;
            this._ultraNumericSampleRackNs.MinValue = null;
            this._ultraNumericSampleRackNs.Name = "_ultraNumericSampleRackNs";
            this._ultraNumericSampleRackNs.PromptChar = ' ';
            this._ultraNumericSampleRackNs.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSampleRackNs.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSampleRackNs.VisibleChanged += new System.EventHandler(this.Numeric_VisibleChanged);
            this._ultraNumericSampleRackNs.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelNeedleStroke
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraLabelNeedleStroke.Appearance = appearance15;
            resources.ApplyResources(this._ultraLabelNeedleStroke, "_ultraLabelNeedleStroke");
            this._ultraLabelNeedleStroke.Name = "_ultraLabelNeedleStroke";
            // 
            // _ultraComboStackA
            // 
            this._ultraComboStackA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStackA, "_ultraComboStackA");
            this._ultraComboStackA.Name = "_ultraComboStackA";
            this._ultraComboStackA.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboStackB
            // 
            this._ultraComboStackB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStackB, "_ultraComboStackB");
            this._ultraComboStackB.Name = "_ultraComboStackB";
            this._ultraComboStackB.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboStackC
            // 
            this._ultraComboStackC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStackC, "_ultraComboStackC");
            this._ultraComboStackC.Name = "_ultraComboStackC";
            this._ultraComboStackC.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboStackD
            // 
            this._ultraComboStackD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStackD, "_ultraComboStackD");
            this._ultraComboStackD.Name = "_ultraComboStackD";
            this._ultraComboStackD.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSampleRack
            // 
            this._ultraComboSampleRack.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSampleRack, "_ultraComboSampleRack");
            this._ultraComboSampleRack.MaxDropDownItems = 9;
            this._ultraComboSampleRack.Name = "_ultraComboSampleRack";
            this._ultraComboSampleRack.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraLabelSampleRack
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraLabelSampleRack.Appearance = appearance16;
            resources.ApplyResources(this._ultraLabelSampleRack, "_ultraLabelSampleRack");
            this._ultraLabelSampleRack.Name = "_ultraLabelSampleRack";
            // 
            // _ultraLabelStackA
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraLabelStackA.Appearance = appearance17;
            resources.ApplyResources(this._ultraLabelStackA, "_ultraLabelStackA");
            this._ultraLabelStackA.Name = "_ultraLabelStackA";
            // 
            // _ultraLabelStackD
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraLabelStackD.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelStackD, "_ultraLabelStackD");
            this._ultraLabelStackD.Name = "_ultraLabelStackD";
            // 
            // _ultraLabelStackB
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance19, "appearance19");
            this._ultraLabelStackB.Appearance = appearance19;
            resources.ApplyResources(this._ultraLabelStackB, "_ultraLabelStackB");
            this._ultraLabelStackB.Name = "_ultraLabelStackB";
            // 
            // _ultraLabelStackC
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraLabelStackC.Appearance = appearance20;
            resources.ApplyResources(this._ultraLabelStackC, "_ultraLabelStackC");
            this._ultraLabelStackC.Name = "_ultraLabelStackC";
            // 
            // _ultraPanelNeedleStroke
            // 
            resources.ApplyResources(this._ultraPanelNeedleStroke, "_ultraPanelNeedleStroke");
            this._ultraPanelNeedleStroke.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelNeedleStroke.ClientArea
            // 
            this._ultraPanelNeedleStroke.ClientArea.Controls.Add(this._needleStrokeCommonUI);
            this._ultraPanelNeedleStroke.Name = "_ultraPanelNeedleStroke";
            // 
            // _needleStrokeCommonUI
            // 
            this._needleStrokeCommonUI.HasRackChanger = false;
            resources.ApplyResources(this._needleStrokeCommonUI, "_needleStrokeCommonUI");
            this._needleStrokeCommonUI.Name = "_needleStrokeCommonUI";
            this._needleStrokeCommonUI.RackData = null;
            this._needleStrokeCommonUI.StackA = null;
            this._needleStrokeCommonUI.StackB = null;
            this._needleStrokeCommonUI.StackC = null;
            this._needleStrokeCommonUI.StackD = null;
            this._needleStrokeCommonUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._needleStrokeCommonUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // _ultraCheckSpecifyRack
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSpecifyRack.Appearance = appearance21;
            this._ultraCheckSpecifyRack.Checked = true;
            this._ultraCheckSpecifyRack.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckSpecifyRack, "_ultraCheckSpecifyRack");
            this._ultraCheckSpecifyRack.Name = "_ultraCheckSpecifyRack";
            this._ultraCheckSpecifyRack.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSpecifyRack_ValidateCheckState);
            this._ultraCheckSpecifyRack.CheckedChanged += new System.EventHandler(this._ultraCheckSpecifyRack_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SampleRackSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanel);
            this.Name = "SampleRackSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.SampleRackSettingsUI_EnabledChanged);
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            this._ultraPanelPlate.ClientArea.ResumeLayout(false);
            this._ultraPanelPlate.ClientArea.PerformLayout();
            this._ultraPanelPlate.ResumeLayout(false);
            this._ultraPanelPlate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateL)).EndInit();
            this._ultraPanelRackStack.ClientArea.ResumeLayout(false);
            this._ultraPanelRackStack.ClientArea.PerformLayout();
            this._ultraPanelRackStack.ResumeLayout(false);
            this._ultraPanelRackStack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackANs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackBNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackCNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStackDNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSampleRackNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStackD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSampleRack)).EndInit();
            this._ultraPanelNeedleStroke.ClientArea.ResumeLayout(false);
            this._ultraPanelNeedleStroke.ResumeLayout(false);
            this._ultraPanelNeedleStroke.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSpecifyRack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSpecifyRack;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRackStack;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStackA;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStackB;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStackC;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStackD;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSampleRack;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSampleRack;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackA;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackD;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackB;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNeedleStroke;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSampleRackNs;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSampleRackNsUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackANsUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStackANs;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackBNsUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStackBNs;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackCNsUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStackCNs;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackDNsUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStackDNs;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPlate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPlateR;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPlateM;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPlateL;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPlateR;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPlateM;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPlateL;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelNeedleStroke;
        private Calvetix.LCDriver.CBM20A.CommonUI.NeedleStrokeCommonUI _needleStrokeCommonUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
    }
}
