/*
 * Lays out the form's controls inside the inherited _ultraPanelMain. There are three rounded
 * panels: degassing unit (name box and mode combo), solenoid valve (label and mode box), and
 * valves (name and position boxes for A to D). The position and mode boxes are read-only and carry
 * a drop-down button whose EditorButtonClick opens a popup. The popup container's Opened and
 * Closed events go to handlers in SimpleMethodUI. Sizes, positions and texts come from the
 * resource file through ApplyResources.
 */
namespace Calvetix.BELRARO.TORSALIA.Subcontroller
{
    partial class SimpleMethodUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// SetConfigSettings and PlaceValvePanel hide and move these panels at run time. The
        /// UpdateValvePanel, UpdateDegassingUnitPanel and UpdateSolenoidValvePanel methods fill the
        /// boxes.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDegassingUnit;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoidValve;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitName;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelvalve;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonA;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveA;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the error provider and the popup container, so disposing it
            // releases both before the base control is disposed.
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelSyringeUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSolenoodValve;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveD;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveC;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveB;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveA;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValve;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton3 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton4 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton5 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraPanelDegassingUnit = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelSolenoidValve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextValveMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelValveUnitName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelvalve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextValvePositonD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelSyringeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSolenoodValve = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveD = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveC = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveB = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveA = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValve = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelDegassingUnit.ClientArea.SuspendLayout();
            this._ultraPanelDegassingUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).BeginInit();
            this._ultraPanelSolenoidValve.ClientArea.SuspendLayout();
            this._ultraPanelSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).BeginInit();
            this._ultraPanelvalve.ClientArea.SuspendLayout();
            this._ultraPanelvalve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.TORSALIA.Subcontroller.Properties.Resources.icon_subcon;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelDegassingUnit);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelSolenoidValve);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelvalve);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraExpandableTimeProgramUI.Expanded = false;
            this._ultraExpandableTimeProgramUI.ExpandedSize = new System.Drawing.Size(676, 503);
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelSyringeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSyringeUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSyringeUnit, "_ultraLabelSyringeUnit");
            _ultraLabelSyringeUnit.Name = "_ultraLabelSyringeUnit";
            // 
            // _ultraLabelSolenoodValve
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelSolenoodValve.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelSolenoodValve, "_ultraLabelSolenoodValve");
            _ultraLabelSolenoodValve.Name = "_ultraLabelSolenoodValve";
            // 
            // _ultraLabelValveD
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelValveD.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelValveD, "_ultraLabelValveD");
            _ultraLabelValveD.Name = "_ultraLabelValveD";
            // 
            // _ultraLabelValveC
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelValveC.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelValveC, "_ultraLabelValveC");
            _ultraLabelValveC.Name = "_ultraLabelValveC";
            // 
            // _ultraLabelValveB
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelValveB.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelValveB, "_ultraLabelValveB");
            _ultraLabelValveB.Name = "_ultraLabelValveB";
            // 
            // _ultraLabelValveA
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelValveA.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelValveA, "_ultraLabelValveA");
            _ultraLabelValveA.Name = "_ultraLabelValveA";
            // 
            // _ultraLabelValve
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelValve.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelValve, "_ultraLabelValve");
            _ultraLabelValve.Name = "_ultraLabelValve";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraPanelDegassingUnit
            // 
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelDegassingUnit.Appearance = appearance15;
            this._ultraPanelDegassingUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelDegassingUnit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded2;
            // 
            // _ultraPanelDegassingUnit.ClientArea
            // 
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraTextDegassingUnit);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(_ultraLabelSyringeUnit);
            this._ultraPanelDegassingUnit.ClientArea.Controls.Add(this._ultraComboDegassingUnit);
            this._ultraPanelDegassingUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelDegassingUnit, "_ultraPanelDegassingUnit");
            this._ultraPanelDegassingUnit.Name = "_ultraPanelDegassingUnit";
            // 
            // _ultraTextDegassingUnit
            // 
            resources.ApplyResources(this._ultraTextDegassingUnit, "_ultraTextDegassingUnit");
            this._ultraTextDegassingUnit.Name = "_ultraTextDegassingUnit";
            this._ultraTextDegassingUnit.ReadOnly = true;
            this._ultraTextDegassingUnit.TabStop = false;
            // 
            // _ultraComboDegassingUnit
            // 
            this._ultraComboDegassingUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboDegassingUnit, "_ultraComboDegassingUnit");
            this._ultraComboDegassingUnit.Name = "_ultraComboDegassingUnit";
            this._ultraComboDegassingUnit.ValueChanged += new System.EventHandler(this._ultraCombo_ValueChanged);
            // 
            // _ultraPanelSolenoidValve
            // 
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelSolenoidValve.Appearance = appearance16;
            this._ultraPanelSolenoidValve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelSolenoidValve.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded2;
            // 
            // _ultraPanelSolenoidValve.ClientArea
            // 
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(this._ultraTextValveMode);
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(this._ultraLabelValveUnitName);
            this._ultraPanelSolenoidValve.ClientArea.Controls.Add(_ultraLabelSolenoodValve);
            this._ultraPanelSolenoidValve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelSolenoidValve, "_ultraPanelSolenoidValve");
            this._ultraPanelSolenoidValve.Name = "_ultraPanelSolenoidValve";
            // 
            // _ultraTextValveMode
            // 
            this._ultraTextValveMode.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraTextValveMode, "_ultraTextValveMode");
            this._ultraTextValveMode.Name = "_ultraTextValveMode";
            this._ultraTextValveMode.ReadOnly = true;
            this._ultraTextValveMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValveMode_EditorButtonClick);
            // 
            // _ultraLabelValveUnitName
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance4");
            this._ultraLabelValveUnitName.Appearance = appearance17;
            resources.ApplyResources(this._ultraLabelValveUnitName, "_ultraLabelValveUnitName");
            this._ultraLabelValveUnitName.Name = "_ultraLabelValveUnitName";
            // 
            // _ultraPanelvalve
            // 
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelvalve.Appearance = appearance18;
            this._ultraPanelvalve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelvalve.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded2;
            // 
            // _ultraPanelvalve.ClientArea
            // 
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonC);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonB);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveC);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveD);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonA);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveC);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveB);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveA);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveB);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveA);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValve);
            this._ultraPanelvalve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelvalve, "_ultraPanelvalve");
            this._ultraPanelvalve.Name = "_ultraPanelvalve";
            // 
            // _ultraTextValvePositonD
            // 
            this._ultraTextValvePositonD.ButtonsRight.Add(dropDownEditorButton2);
            resources.ApplyResources(this._ultraTextValvePositonD, "_ultraTextValvePositonD");
            this._ultraTextValvePositonD.Name = "_ultraTextValvePositonD";
            this._ultraTextValvePositonD.ReadOnly = true;
            this._ultraTextValvePositonD.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonD_EditorButtonClick);
            // 
            // _ultraTextValvePositonC
            // 
            this._ultraTextValvePositonC.ButtonsRight.Add(dropDownEditorButton3);
            resources.ApplyResources(this._ultraTextValvePositonC, "_ultraTextValvePositonC");
            this._ultraTextValvePositonC.Name = "_ultraTextValvePositonC";
            this._ultraTextValvePositonC.ReadOnly = true;
            this._ultraTextValvePositonC.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonC_EditorButtonClick);
            // 
            // _ultraTextValveD
            // 
            resources.ApplyResources(this._ultraTextValveD, "_ultraTextValveD");
            this._ultraTextValveD.Name = "_ultraTextValveD";
            this._ultraTextValveD.ReadOnly = true;
            this._ultraTextValveD.TabStop = false;
            // 
            // _ultraTextValvePositonB
            // 
            this._ultraTextValvePositonB.ButtonsRight.Add(dropDownEditorButton4);
            resources.ApplyResources(this._ultraTextValvePositonB, "_ultraTextValvePositonB");
            this._ultraTextValvePositonB.Name = "_ultraTextValvePositonB";
            this._ultraTextValvePositonB.ReadOnly = true;
            this._ultraTextValvePositonB.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonB_EditorButtonClick);
            // 
            // _ultraTextValveC
            // 
            resources.ApplyResources(this._ultraTextValveC, "_ultraTextValveC");
            this._ultraTextValveC.Name = "_ultraTextValveC";
            this._ultraTextValveC.ReadOnly = true;
            this._ultraTextValveC.TabStop = false;
            // 
            // _ultraTextValvePositonA
            // 
            this._ultraTextValvePositonA.ButtonsRight.Add(dropDownEditorButton5);
            resources.ApplyResources(this._ultraTextValvePositonA, "_ultraTextValvePositonA");
            this._ultraTextValvePositonA.Name = "_ultraTextValvePositonA";
            this._ultraTextValvePositonA.ReadOnly = true;
            this._ultraTextValvePositonA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonA_EditorButtonClick);
            // 
            // _ultraTextValveB
            // 
            resources.ApplyResources(this._ultraTextValveB, "_ultraTextValveB");
            this._ultraTextValveB.Name = "_ultraTextValveB";
            this._ultraTextValveB.ReadOnly = true;
            this._ultraTextValveB.TabStop = false;
            // 
            // _ultraTextValveA
            // 
            resources.ApplyResources(this._ultraTextValveA, "_ultraTextValveA");
            this._ultraTextValveA.Name = "_ultraTextValveA";
            this._ultraTextValveA.ReadOnly = true;
            this._ultraTextValveA.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.TORSALIA.Subcontroller.Properties.Resources.icon_subcon;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelDegassingUnit.ClientArea.ResumeLayout(false);
            this._ultraPanelDegassingUnit.ClientArea.PerformLayout();
            this._ultraPanelDegassingUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDegassingUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDegassingUnit)).EndInit();
            this._ultraPanelSolenoidValve.ClientArea.ResumeLayout(false);
            this._ultraPanelSolenoidValve.ClientArea.PerformLayout();
            this._ultraPanelSolenoidValve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).EndInit();
            this._ultraPanelvalve.ClientArea.ResumeLayout(false);
            this._ultraPanelvalve.ClientArea.PerformLayout();
            this._ultraPanelvalve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveA)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
