namespace Calvetix.GCDriver.GCInstallInfoUI.General
{
    internal partial class GCZGeneralControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance01 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance02 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance03 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance04 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance05 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance06 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance07 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance08 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance09 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this._ultraLabelGCROMVer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorGCROMVer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraGroupBoxCRG = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEditorINJ2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorCRGOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupBoxHePurifier = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelHe2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelHe1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorHe2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboEditorHe1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraGroupBoxGC = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraButtonPresetValuesForMultiColumnGC = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextEditorGCSerialNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelGCSerialNo = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelGCType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorGCType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraTextEditorSamplerROMVer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextEditorAOC2ROMVer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelSamplerROMVer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorAOC1ROMVer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelAOC2ROMVer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAOC1ROMVer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxRelay = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraOptionSetRelay = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxAOC = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxECDMaxTemp = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraOptionSetECDMaxTemp = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraGroupBoxMaxPressure = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelMaxPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorMaxPressure = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorGCROMVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCRG)).BeginInit();
            this._ultraGroupBoxCRG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorINJ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorCRGOven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxHePurifier)).BeginInit();
            this._ultraGroupBoxHePurifier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorHe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorHe1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGC)).BeginInit();
            this._ultraGroupBoxGC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorGCSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorGCType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorSamplerROMVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorAOC2ROMVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorAOC1ROMVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRelay)).BeginInit();
            this._ultraGroupBoxRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAOC)).BeginInit();
            this._ultraGroupBoxAOC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxECDMaxTemp)).BeginInit();
            this._ultraGroupBoxECDMaxTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetECDMaxTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxMaxPressure)).BeginInit();
            this._ultraGroupBoxMaxPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorMaxPressure)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelGCROMVer
            // 
            appearance01.TextVAlignAsString = "Middle";
            this._ultraLabelGCROMVer.Appearance = appearance01;
            this._ultraLabelGCROMVer.Location = new System.Drawing.Point(16, 73);
            this._ultraLabelGCROMVer.Name = "_ultraLabelGCROMVer";
            this._ultraLabelGCROMVer.Size = new System.Drawing.Size(90, 23);
            this._ultraLabelGCROMVer.TabIndex = 0;
            this._ultraLabelGCROMVer.Text = "ROM version:";
            this._ultraLabelGCROMVer.Click += new System.EventHandler(this._ultraLabelGCROMVer_Click);
            // 
            // _ultraTextEditorGCROMVer
            // 
            this._ultraTextEditorGCROMVer.Location = new System.Drawing.Point(112, 73);
            this._ultraTextEditorGCROMVer.Name = "_ultraTextEditorGCROMVer";
            this._ultraTextEditorGCROMVer.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorGCROMVer.TabIndex = 1;
            // 
            // _ultraGroupBoxCRG
            // 
            this._ultraGroupBoxCRG.Controls.Add(this._ultraCheckEditorINJ2);
            this._ultraGroupBoxCRG.Controls.Add(this._ultraCheckEditorCRGOven);
            this._ultraGroupBoxCRG.Location = new System.Drawing.Point(274, 3);
            this._ultraGroupBoxCRG.Name = "_ultraGroupBoxCRG";
            this._ultraGroupBoxCRG.Size = new System.Drawing.Size(232, 74);
            this._ultraGroupBoxCRG.TabIndex = 2;
            this._ultraGroupBoxCRG.Text = "CRG";
            // 
            // _ultraCheckEditorINJ2
            // 
            this._ultraCheckEditorINJ2.Location = new System.Drawing.Point(6, 45);
            this._ultraCheckEditorINJ2.Name = "_ultraCheckEditorINJ2";
            this._ultraCheckEditorINJ2.Size = new System.Drawing.Size(120, 20);
            this._ultraCheckEditorINJ2.TabIndex = 0;
            this._ultraCheckEditorINJ2.Text = "INJ2";
            // 
            // _ultraCheckEditorCRGOven
            // 
            this._ultraCheckEditorCRGOven.Location = new System.Drawing.Point(6, 19);
            this._ultraCheckEditorCRGOven.Name = "_ultraCheckEditorCRGOven";
            this._ultraCheckEditorCRGOven.Size = new System.Drawing.Size(120, 20);
            this._ultraCheckEditorCRGOven.TabIndex = 0;
            this._ultraCheckEditorCRGOven.Text = "Column oven";
            // 
            // _ultraGroupBoxHePurifier
            // 
            this._ultraGroupBoxHePurifier.Controls.Add(this._ultraLabelHe2);
            this._ultraGroupBoxHePurifier.Controls.Add(this.ultraLabel2);
            this._ultraGroupBoxHePurifier.Controls.Add(this._ultraLabelHe1);
            this._ultraGroupBoxHePurifier.Controls.Add(this._ultraComboEditorHe2);
            this._ultraGroupBoxHePurifier.Controls.Add(this._ultraComboEditorHe1);
            this._ultraGroupBoxHePurifier.Location = new System.Drawing.Point(272, 83);
            this._ultraGroupBoxHePurifier.Name = "_ultraGroupBoxHePurifier";
            this._ultraGroupBoxHePurifier.Size = new System.Drawing.Size(234, 74);
            this._ultraGroupBoxHePurifier.TabIndex = 3;
            this._ultraGroupBoxHePurifier.Text = "He purifier";
            // 
            // _ultraLabelHe2
            // 
            appearance02.TextVAlignAsString = "Middle";
            this._ultraLabelHe2.Appearance = appearance02;
            this._ultraLabelHe2.Location = new System.Drawing.Point(8, 45);
            this._ultraLabelHe2.Name = "_ultraLabelHe2";
            this._ultraLabelHe2.Size = new System.Drawing.Size(28, 23);
            this._ultraLabelHe2.TabIndex = 2;
            this._ultraLabelHe2.Text = "He2:";
            // 
            // ultraLabel2
            // 
            appearance03.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance03;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(28, 23);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "He1:";
            // 
            // _ultraLabelHe1
            // 
            appearance04.TextVAlignAsString = "Middle";
            this._ultraLabelHe1.Appearance = appearance04;
            this._ultraLabelHe1.Location = new System.Drawing.Point(8, 19);
            this._ultraLabelHe1.Name = "_ultraLabelHe1";
            this._ultraLabelHe1.Size = new System.Drawing.Size(28, 23);
            this._ultraLabelHe1.TabIndex = 2;
            this._ultraLabelHe1.Text = "He1";
            // 
            // _ultraComboEditorHe2
            // 
            this._ultraComboEditorHe2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboEditorHe2.Location = new System.Drawing.Point(42, 45);
            this._ultraComboEditorHe2.Name = "_ultraComboEditorHe2";
            this._ultraComboEditorHe2.Size = new System.Drawing.Size(118, 21);
            this._ultraComboEditorHe2.TabIndex = 1;
            // 
            // _ultraComboEditorHe1
            // 
            this._ultraComboEditorHe1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboEditorHe1.Location = new System.Drawing.Point(42, 18);
            this._ultraComboEditorHe1.Name = "_ultraComboEditorHe1";
            this._ultraComboEditorHe1.Size = new System.Drawing.Size(118, 21);
            this._ultraComboEditorHe1.TabIndex = 1;
            // 
            // _ultraGroupBoxGC
            // 
            this._ultraGroupBoxGC.Controls.Add(this._ultraButtonPresetValuesForMultiColumnGC);
            this._ultraGroupBoxGC.Controls.Add(this._ultraTextEditorGCSerialNo);
            this._ultraGroupBoxGC.Controls.Add(this._ultraTextEditorGCROMVer);
            this._ultraGroupBoxGC.Controls.Add(this._ultraLabelGCSerialNo);
            this._ultraGroupBoxGC.Controls.Add(this._ultraLabelGCType);
            this._ultraGroupBoxGC.Controls.Add(this._ultraComboEditorGCType);
            this._ultraGroupBoxGC.Controls.Add(this._ultraLabelGCROMVer);
            this._ultraGroupBoxGC.Location = new System.Drawing.Point(12, 3);
            this._ultraGroupBoxGC.Name = "_ultraGroupBoxGC";
            this._ultraGroupBoxGC.Size = new System.Drawing.Size(254, 131);
            this._ultraGroupBoxGC.TabIndex = 4;
            this._ultraGroupBoxGC.Text = "GC";
            // 
            // _ultraButtonPresetValuesForMultiColumnGC
            // 
            this._ultraButtonPresetValuesForMultiColumnGC.Location = new System.Drawing.Point(16, 46);
            this._ultraButtonPresetValuesForMultiColumnGC.Name = "_ultraButtonPresetValuesForMultiColumnGC";
            this._ultraButtonPresetValuesForMultiColumnGC.Size = new System.Drawing.Size(210, 23);
            this._ultraButtonPresetValuesForMultiColumnGC.TabIndex = 2;
            this._ultraButtonPresetValuesForMultiColumnGC.Text = "Preset values for Multi column GC";
            this._ultraButtonPresetValuesForMultiColumnGC.Click += new System.EventHandler(this._ultraButtonPresetValuesForMultiColumnGC_Click);
            // 
            // _ultraTextEditorGCSerialNo
            // 
            this._ultraTextEditorGCSerialNo.Location = new System.Drawing.Point(112, 100);
            this._ultraTextEditorGCSerialNo.Name = "_ultraTextEditorGCSerialNo";
            this._ultraTextEditorGCSerialNo.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorGCSerialNo.TabIndex = 1;
            this._ultraTextEditorGCSerialNo.ValueChanged += new System.EventHandler(this._ultraTextEditorGCSerialNo_ValueChanged);
            // 
            // _ultraLabelGCSerialNo
            // 
            appearance05.TextVAlignAsString = "Middle";
            this._ultraLabelGCSerialNo.Appearance = appearance05;
            this._ultraLabelGCSerialNo.Location = new System.Drawing.Point(16, 98);
            this._ultraLabelGCSerialNo.Name = "_ultraLabelGCSerialNo";
            this._ultraLabelGCSerialNo.Size = new System.Drawing.Size(90, 23);
            this._ultraLabelGCSerialNo.TabIndex = 0;
            this._ultraLabelGCSerialNo.Text = "Serial number:";
            this._ultraLabelGCSerialNo.Click += new System.EventHandler(this._ultraLabelGCSerialNo_Click);
            // 
            // _ultraLabelGCType
            // 
            appearance06.TextVAlignAsString = "Middle";
            this._ultraLabelGCType.Appearance = appearance06;
            this._ultraLabelGCType.Location = new System.Drawing.Point(16, 19);
            this._ultraLabelGCType.Name = "_ultraLabelGCType";
            this._ultraLabelGCType.Size = new System.Drawing.Size(90, 23);
            this._ultraLabelGCType.TabIndex = 0;
            this._ultraLabelGCType.Text = "Type:";
            // 
            // _ultraComboEditorGCType
            // 
            this._ultraComboEditorGCType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboEditorGCType.Location = new System.Drawing.Point(112, 19);
            this._ultraComboEditorGCType.Name = "_ultraComboEditorGCType";
            this._ultraComboEditorGCType.Size = new System.Drawing.Size(118, 21);
            this._ultraComboEditorGCType.TabIndex = 1;
            // 
            // _ultraTextEditorSamplerROMVer
            // 
            this._ultraTextEditorSamplerROMVer.Location = new System.Drawing.Point(67, 73);
            this._ultraTextEditorSamplerROMVer.Name = "_ultraTextEditorSamplerROMVer";
            this._ultraTextEditorSamplerROMVer.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorSamplerROMVer.TabIndex = 1;
            // 
            // _ultraTextEditorAOC2ROMVer
            // 
            this._ultraTextEditorAOC2ROMVer.Location = new System.Drawing.Point(67, 46);
            this._ultraTextEditorAOC2ROMVer.Name = "_ultraTextEditorAOC2ROMVer";
            this._ultraTextEditorAOC2ROMVer.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorAOC2ROMVer.TabIndex = 1;
            // 
            // _ultraLabelSamplerROMVer
            // 
            appearance07.TextVAlignAsString = "Middle";
            this._ultraLabelSamplerROMVer.Appearance = appearance07;
            this._ultraLabelSamplerROMVer.Location = new System.Drawing.Point(6, 73);
            this._ultraLabelSamplerROMVer.Name = "_ultraLabelSamplerROMVer";
            this._ultraLabelSamplerROMVer.Size = new System.Drawing.Size(55, 23);
            this._ultraLabelSamplerROMVer.TabIndex = 0;
            this._ultraLabelSamplerROMVer.Text = "Sampler:";
            // 
            // _ultraTextEditorAOC1ROMVer
            // 
            this._ultraTextEditorAOC1ROMVer.Location = new System.Drawing.Point(67, 19);
            this._ultraTextEditorAOC1ROMVer.Name = "_ultraTextEditorAOC1ROMVer";
            this._ultraTextEditorAOC1ROMVer.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorAOC1ROMVer.TabIndex = 1;
            // 
            // _ultraLabelAOC2ROMVer
            // 
            appearance08.TextVAlignAsString = "Middle";
            this._ultraLabelAOC2ROMVer.Appearance = appearance08;
            this._ultraLabelAOC2ROMVer.Location = new System.Drawing.Point(6, 46);
            this._ultraLabelAOC2ROMVer.Name = "_ultraLabelAOC2ROMVer";
            this._ultraLabelAOC2ROMVer.Size = new System.Drawing.Size(55, 23);
            this._ultraLabelAOC2ROMVer.TabIndex = 0;
            this._ultraLabelAOC2ROMVer.Text = "AOC2:";
            // 
            // _ultraLabelAOC1ROMVer
            // 
            appearance09.TextVAlignAsString = "Middle";
            this._ultraLabelAOC1ROMVer.Appearance = appearance09;
            this._ultraLabelAOC1ROMVer.Location = new System.Drawing.Point(6, 19);
            this._ultraLabelAOC1ROMVer.Name = "_ultraLabelAOC1ROMVer";
            this._ultraLabelAOC1ROMVer.Size = new System.Drawing.Size(55, 23);
            this._ultraLabelAOC1ROMVer.TabIndex = 0;
            this._ultraLabelAOC1ROMVer.Text = "AOC1:";
            // 
            // _ultraGroupBoxRelay
            // 
            this._ultraGroupBoxRelay.Controls.Add(this._ultraOptionSetRelay);
            this._ultraGroupBoxRelay.Location = new System.Drawing.Point(274, 163);
            this._ultraGroupBoxRelay.Name = "_ultraGroupBoxRelay";
            this._ultraGroupBoxRelay.Size = new System.Drawing.Size(232, 87);
            this._ultraGroupBoxRelay.TabIndex = 5;
            this._ultraGroupBoxRelay.Text = "Optional Relays";
            // 
            // _ultraOptionSetRelay
            // 
            this._ultraOptionSetRelay.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            appearance13.TextVAlignAsString = "Middle";
            this._ultraOptionSetRelay.ItemAppearance = appearance13;
            valueListItem8.DataValue = 0;
            valueListItem8.DisplayText = "None";
            valueListItem6.DataValue = 3;
            valueListItem6.DisplayText = "A+B";
            valueListItem7.DataValue = 5;
            valueListItem7.DisplayText = "A+C";
            this._ultraOptionSetRelay.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem6,
            valueListItem7});
            this._ultraOptionSetRelay.ItemSpacingVertical = 6;
            this._ultraOptionSetRelay.Location = new System.Drawing.Point(6, 19);
            this._ultraOptionSetRelay.Name = "_ultraOptionSetRelay";
            this._ultraOptionSetRelay.Size = new System.Drawing.Size(152, 62);
            this._ultraOptionSetRelay.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // _ultraGroupBoxAOC
            // 
            this._ultraGroupBoxAOC.Controls.Add(this._ultraTextEditorSamplerROMVer);
            this._ultraGroupBoxAOC.Controls.Add(this._ultraLabelAOC1ROMVer);
            this._ultraGroupBoxAOC.Controls.Add(this._ultraTextEditorAOC2ROMVer);
            this._ultraGroupBoxAOC.Controls.Add(this._ultraLabelAOC2ROMVer);
            this._ultraGroupBoxAOC.Controls.Add(this._ultraLabelSamplerROMVer);
            this._ultraGroupBoxAOC.Controls.Add(this._ultraTextEditorAOC1ROMVer);
            this._ultraGroupBoxAOC.Location = new System.Drawing.Point(12, 140);
            this._ultraGroupBoxAOC.Name = "_ultraGroupBoxAOC";
            this._ultraGroupBoxAOC.Size = new System.Drawing.Size(254, 110);
            this._ultraGroupBoxAOC.TabIndex = 6;
            this._ultraGroupBoxAOC.Text = "AOC ROM version";
            // 
            // _ultraGroupBoxECDMaxTemp
            // 
            this._ultraGroupBoxECDMaxTemp.Controls.Add(this._ultraOptionSetECDMaxTemp);
            this._ultraGroupBoxECDMaxTemp.Location = new System.Drawing.Point(274, 256);
            this._ultraGroupBoxECDMaxTemp.Name = "_ultraGroupBoxECDMaxTemp";
            this._ultraGroupBoxECDMaxTemp.Size = new System.Drawing.Size(232, 47);
            this._ultraGroupBoxECDMaxTemp.TabIndex = 5;
            this._ultraGroupBoxECDMaxTemp.Text = "ECD Max Temperature";
            // 
            // _ultraOptionSetECDMaxTemp
            // 
            this._ultraOptionSetECDMaxTemp.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            appearance10.TextVAlignAsString = "Middle";
            this._ultraOptionSetECDMaxTemp.ItemAppearance = appearance10;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "350°C (Normal)";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "400°C (High)";
            this._ultraOptionSetECDMaxTemp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetECDMaxTemp.ItemSpacingHorizontal = 6;
            this._ultraOptionSetECDMaxTemp.ItemSpacingVertical = 6;
            this._ultraOptionSetECDMaxTemp.Location = new System.Drawing.Point(6, 19);
            this._ultraOptionSetECDMaxTemp.Name = "_ultraOptionSetECDMaxTemp";
            this._ultraOptionSetECDMaxTemp.Size = new System.Drawing.Size(220, 20);
            this._ultraOptionSetECDMaxTemp.TabIndex = 0;
            // 
            // _ultraGroupBoxMaxPressure
            // 
            this._ultraGroupBoxMaxPressure.Controls.Add(this._ultraLabelMaxPressureUnit);
            this._ultraGroupBoxMaxPressure.Controls.Add(this._ultraComboEditorMaxPressure);
            this._ultraGroupBoxMaxPressure.Location = new System.Drawing.Point(14, 256);
            this._ultraGroupBoxMaxPressure.Name = "_ultraGroupBoxMaxPressure";
            this._ultraGroupBoxMaxPressure.Size = new System.Drawing.Size(254, 47);
            this._ultraGroupBoxMaxPressure.TabIndex = 7;
            this._ultraGroupBoxMaxPressure.Text = "Max Pressure";
            // 
            // _ultraLabelMaxPressureUnit
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this._ultraLabelMaxPressureUnit.Appearance = appearance14;
            this._ultraLabelMaxPressureUnit.Location = new System.Drawing.Point(112, 19);
            this._ultraLabelMaxPressureUnit.Name = "_ultraLabelMaxPressureUnit";
            this._ultraLabelMaxPressureUnit.Size = new System.Drawing.Size(69, 21);
            this._ultraLabelMaxPressureUnit.TabIndex = 1;
            this._ultraLabelMaxPressureUnit.Text = "kPa";
            // 
            // _ultraComboEditorMaxPressure
            // 
            this._ultraComboEditorMaxPressure.Location = new System.Drawing.Point(6, 19);
            this._ultraComboEditorMaxPressure.Name = "_ultraComboEditorMaxPressure";
            this._ultraComboEditorMaxPressure.Size = new System.Drawing.Size(100, 21);
            this._ultraComboEditorMaxPressure.TabIndex = 0;
            // 
            // GCZGeneralControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBoxMaxPressure);
            this.Controls.Add(this._ultraGroupBoxAOC);
            this.Controls.Add(this._ultraGroupBoxECDMaxTemp);
            this.Controls.Add(this._ultraGroupBoxRelay);
            this.Controls.Add(this._ultraGroupBoxGC);
            this.Controls.Add(this._ultraGroupBoxHePurifier);
            this.Controls.Add(this._ultraGroupBoxCRG);
            this.Name = "GCZGeneralControl";
            this.Size = new System.Drawing.Size(515, 316);
            this.Load += new System.EventHandler(this.GCZGeneralControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorGCROMVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCRG)).EndInit();
            this._ultraGroupBoxCRG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorINJ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorCRGOven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxHePurifier)).EndInit();
            this._ultraGroupBoxHePurifier.ResumeLayout(false);
            this._ultraGroupBoxHePurifier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorHe2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorHe1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGC)).EndInit();
            this._ultraGroupBoxGC.ResumeLayout(false);
            this._ultraGroupBoxGC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorGCSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorGCType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorSamplerROMVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorAOC2ROMVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorAOC1ROMVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRelay)).EndInit();
            this._ultraGroupBoxRelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAOC)).EndInit();
            this._ultraGroupBoxAOC.ResumeLayout(false);
            this._ultraGroupBoxAOC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxECDMaxTemp)).EndInit();
            this._ultraGroupBoxECDMaxTemp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetECDMaxTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxMaxPressure)).EndInit();
            this._ultraGroupBoxMaxPressure.ResumeLayout(false);
            this._ultraGroupBoxMaxPressure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorMaxPressure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelGCROMVer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorGCROMVer;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxCRG;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorINJ2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorCRGOven;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxHePurifier;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxGC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorAOC2ROMVer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorAOC1ROMVer;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAOC2ROMVer;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAOC1ROMVer;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxRelay;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetRelay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorSamplerROMVer;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplerROMVer;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAOC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorGCSerialNo;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelGCSerialNo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorHe2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorHe1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelHe2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelHe1;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxECDMaxTemp;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetECDMaxTemp;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxMaxPressure;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxPressureUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorMaxPressure;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelGCType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorGCType;
        private Infragistics.Win.Misc.UltraButton _ultraButtonPresetValuesForMultiColumnGC;
    }
}
