namespace Calvetix.GCDriver.GC2030UI
{
    partial class GCZSystemCheckUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。その他の場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCZSystemCheckUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraGroupBoxCheckOption = new Infragistics.Win.Misc.UltraGroupBox();
            this._chkGCCheck = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkConsumables = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._ultraExpandableGroupBoxDetail = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraGroupBoxGCCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this._chkDetIgnite = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkFlowCtrlTest = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkFlowADC = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkDetHighVoltage = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkDetADC = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkPrimPressure = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkEnvironment = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkFlowROM = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkECDCellFrequency = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkDetROM = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkCPU = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkDCVoltage = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkHeatSensor = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._ultraGroupBoxConsumables = new Infragistics.Win.Misc.UltraGroupBox();
            this._chkAOCSyringe = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkCRG = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkInsert = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkSeptum = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkFan = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._chkLCD = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheckOption)).BeginInit();
            this._ultraGroupBoxCheckOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGroupBoxDetail)).BeginInit();
            this._ultraExpandableGroupBoxDetail.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGCCheck)).BeginInit();
            this._ultraGroupBoxGCCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxConsumables)).BeginInit();
            this._ultraGroupBoxConsumables.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraGroupBoxCheckOption
            // 
            resources.ApplyResources(this._ultraGroupBoxCheckOption, "_ultraGroupBoxCheckOption");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraGroupBoxCheckOption.Appearance = appearance1;
            this._ultraGroupBoxCheckOption.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsVista;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraGroupBoxCheckOption.ContentAreaAppearance = appearance2;
            this._ultraGroupBoxCheckOption.Controls.Add(this._chkGCCheck);
            this._ultraGroupBoxCheckOption.Controls.Add(this._chkConsumables);
            this._ultraGroupBoxCheckOption.Controls.Add(this._ultraExpandableGroupBoxDetail);
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraGroupBoxCheckOption.HeaderAppearance = appearance12;
            this._ultraGroupBoxCheckOption.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ultraGroupBoxCheckOption.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraGroupBoxCheckOption.Name = "_ultraGroupBoxCheckOption";
            // 
            // _chkGCCheck
            // 
            resources.ApplyResources(this._chkGCCheck, "_chkGCCheck");
            this._chkGCCheck.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkGCCheck.DisplayNameFormat = "";
            this._chkGCCheck.DisplayString = "GC check";
            this._chkGCCheck.ID = null;
            this._chkGCCheck.Name = "_chkGCCheck";
            this._chkGCCheck.ReadOnly = false;
            // 
            // _chkConsumables
            // 
            resources.ApplyResources(this._chkConsumables, "_chkConsumables");
            this._chkConsumables.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkConsumables.DisplayNameFormat = "";
            this._chkConsumables.DisplayString = "Consumables check";
            this._chkConsumables.ID = null;
            this._chkConsumables.Name = "_chkConsumables";
            this._chkConsumables.ReadOnly = false;
            // 
            // _ultraExpandableGroupBoxDetail
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxDetail, "_ultraExpandableGroupBoxDetail");
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraExpandableGroupBoxDetail.Appearance = appearance3;
            this._ultraExpandableGroupBoxDetail.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsVista;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraExpandableGroupBoxDetail.ContentAreaAppearance = appearance4;
            this._ultraExpandableGroupBoxDetail.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this._ultraExpandableGroupBoxDetail.ExpandedSize = new System.Drawing.Size(450, 245);
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraExpandableGroupBoxDetail.HeaderAppearance = appearance11;
            this._ultraExpandableGroupBoxDetail.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ultraExpandableGroupBoxDetail.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraExpandableGroupBoxDetail.Name = "_ultraExpandableGroupBoxDetail";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._ultraGroupBoxGCCheck);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._ultraGroupBoxConsumables);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _ultraGroupBoxGCCheck
            // 
            resources.ApplyResources(this._ultraGroupBoxGCCheck, "_ultraGroupBoxGCCheck");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraGroupBoxGCCheck.Appearance = appearance5;
            this._ultraGroupBoxGCCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsVista;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraGroupBoxGCCheck.ContentAreaAppearance = appearance6;
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkDetIgnite);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkFlowCtrlTest);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkFlowADC);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkDetHighVoltage);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkDetADC);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkPrimPressure);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkEnvironment);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkFlowROM);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkECDCellFrequency);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkDetROM);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkCPU);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkDCVoltage);
            this._ultraGroupBoxGCCheck.Controls.Add(this._chkHeatSensor);
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraGroupBoxGCCheck.HeaderAppearance = appearance7;
            this._ultraGroupBoxGCCheck.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ultraGroupBoxGCCheck.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraGroupBoxGCCheck.Name = "_ultraGroupBoxGCCheck";
            // 
            // _chkDetIgnite
            // 
            resources.ApplyResources(this._chkDetIgnite, "_chkDetIgnite");
            this._chkDetIgnite.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDetIgnite.DisplayNameFormat = "";
            this._chkDetIgnite.DisplayString = "Detector ignite action";
            this._chkDetIgnite.ID = null;
            this._chkDetIgnite.Name = "_chkDetIgnite";
            this._chkDetIgnite.ReadOnly = false;
            // 
            // _chkFlowCtrlTest
            // 
            resources.ApplyResources(this._chkFlowCtrlTest, "_chkFlowCtrlTest");
            this._chkFlowCtrlTest.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkFlowCtrlTest.DisplayNameFormat = "";
            this._chkFlowCtrlTest.DisplayString = "Flow control test";
            this._chkFlowCtrlTest.ID = null;
            this._chkFlowCtrlTest.Name = "_chkFlowCtrlTest";
            this._chkFlowCtrlTest.ReadOnly = false;
            // 
            // _chkFlowADC
            // 
            resources.ApplyResources(this._chkFlowADC, "_chkFlowADC");
            this._chkFlowADC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkFlowADC.DisplayNameFormat = "";
            this._chkFlowADC.DisplayString = "Flow control ADC";
            this._chkFlowADC.ID = null;
            this._chkFlowADC.Name = "_chkFlowADC";
            this._chkFlowADC.ReadOnly = false;
            // 
            // _chkDetHighVoltage
            // 
            resources.ApplyResources(this._chkDetHighVoltage, "_chkDetHighVoltage");
            this._chkDetHighVoltage.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDetHighVoltage.DisplayNameFormat = "";
            this._chkDetHighVoltage.DisplayString = "Detector high voltage";
            this._chkDetHighVoltage.ID = null;
            this._chkDetHighVoltage.Name = "_chkDetHighVoltage";
            this._chkDetHighVoltage.ReadOnly = false;
            // 
            // _chkDetADC
            // 
            resources.ApplyResources(this._chkDetADC, "_chkDetADC");
            this._chkDetADC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDetADC.DisplayNameFormat = "";
            this._chkDetADC.DisplayString = "Detector ADC";
            this._chkDetADC.ID = null;
            this._chkDetADC.Name = "_chkDetADC";
            this._chkDetADC.ReadOnly = false;
            // 
            // _chkPrimPressure
            // 
            resources.ApplyResources(this._chkPrimPressure, "_chkPrimPressure");
            this._chkPrimPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkPrimPressure.DisplayNameFormat = "";
            this._chkPrimPressure.DisplayString = "Primary pressure";
            this._chkPrimPressure.ID = null;
            this._chkPrimPressure.Name = "_chkPrimPressure";
            this._chkPrimPressure.ReadOnly = false;
            // 
            // _chkEnvironment
            // 
            resources.ApplyResources(this._chkEnvironment, "_chkEnvironment");
            this._chkEnvironment.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkEnvironment.DisplayNameFormat = "";
            this._chkEnvironment.DisplayString = "Environment";
            this._chkEnvironment.ID = null;
            this._chkEnvironment.Name = "_chkEnvironment";
            this._chkEnvironment.ReadOnly = false;
            // 
            // _chkFlowROM
            // 
            resources.ApplyResources(this._chkFlowROM, "_chkFlowROM");
            this._chkFlowROM.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkFlowROM.DisplayNameFormat = "";
            this._chkFlowROM.DisplayString = "Flow control ROM";
            this._chkFlowROM.ID = null;
            this._chkFlowROM.Name = "_chkFlowROM";
            this._chkFlowROM.ReadOnly = false;
            // 
            // _chkECDCellFrequency
            // 
            resources.ApplyResources(this._chkECDCellFrequency, "_chkECDCellFrequency");
            this._chkECDCellFrequency.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkECDCellFrequency.DisplayNameFormat = "";
            this._chkECDCellFrequency.DisplayString = "ECD cell frequency";
            this._chkECDCellFrequency.ID = null;
            this._chkECDCellFrequency.Name = "_chkECDCellFrequency";
            this._chkECDCellFrequency.ReadOnly = false;
            // 
            // _chkDetROM
            // 
            resources.ApplyResources(this._chkDetROM, "_chkDetROM");
            this._chkDetROM.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDetROM.DisplayNameFormat = "";
            this._chkDetROM.DisplayString = "Detector ROM";
            this._chkDetROM.ID = null;
            this._chkDetROM.Name = "_chkDetROM";
            this._chkDetROM.ReadOnly = false;
            // 
            // _chkCPU
            // 
            resources.ApplyResources(this._chkCPU, "_chkCPU");
            this._chkCPU.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkCPU.DisplayNameFormat = "";
            this._chkCPU.DisplayString = "CPU";
            this._chkCPU.ID = null;
            this._chkCPU.Name = "_chkCPU";
            this._chkCPU.ReadOnly = false;
            // 
            // _chkDCVoltage
            // 
            resources.ApplyResources(this._chkDCVoltage, "_chkDCVoltage");
            this._chkDCVoltage.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkDCVoltage.DisplayNameFormat = "";
            this._chkDCVoltage.DisplayString = "DC voltage";
            this._chkDCVoltage.ID = null;
            this._chkDCVoltage.Name = "_chkDCVoltage";
            this._chkDCVoltage.ReadOnly = false;
            // 
            // _chkHeatSensor
            // 
            resources.ApplyResources(this._chkHeatSensor, "_chkHeatSensor");
            this._chkHeatSensor.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkHeatSensor.DisplayNameFormat = "";
            this._chkHeatSensor.DisplayString = "Heat sensor";
            this._chkHeatSensor.ID = null;
            this._chkHeatSensor.Name = "_chkHeatSensor";
            this._chkHeatSensor.ReadOnly = false;
            // 
            // _ultraGroupBoxConsumables
            // 
            resources.ApplyResources(this._ultraGroupBoxConsumables, "_ultraGroupBoxConsumables");
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraGroupBoxConsumables.Appearance = appearance8;
            this._ultraGroupBoxConsumables.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.WindowsVista;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraGroupBoxConsumables.ContentAreaAppearance = appearance9;
            this._ultraGroupBoxConsumables.Controls.Add(this._chkAOCSyringe);
            this._ultraGroupBoxConsumables.Controls.Add(this._chkCRG);
            this._ultraGroupBoxConsumables.Controls.Add(this._chkInsert);
            this._ultraGroupBoxConsumables.Controls.Add(this._chkSeptum);
            this._ultraGroupBoxConsumables.Controls.Add(this._chkFan);
            this._ultraGroupBoxConsumables.Controls.Add(this._chkLCD);
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraGroupBoxConsumables.HeaderAppearance = appearance10;
            this._ultraGroupBoxConsumables.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ultraGroupBoxConsumables.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraGroupBoxConsumables.Name = "_ultraGroupBoxConsumables";
            // 
            // _chkAOCSyringe
            // 
            resources.ApplyResources(this._chkAOCSyringe, "_chkAOCSyringe");
            this._chkAOCSyringe.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkAOCSyringe.DisplayNameFormat = "";
            this._chkAOCSyringe.DisplayString = "Aoc syringe";
            this._chkAOCSyringe.ID = null;
            this._chkAOCSyringe.Name = "_chkAOCSyringe";
            this._chkAOCSyringe.ReadOnly = false;
            // 
            // _chkCRG
            // 
            resources.ApplyResources(this._chkCRG, "_chkCRG");
            this._chkCRG.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkCRG.DisplayNameFormat = "";
            this._chkCRG.DisplayString = "CRG";
            this._chkCRG.ID = null;
            this._chkCRG.Name = "_chkCRG";
            this._chkCRG.ReadOnly = false;
            // 
            // _chkInsert
            // 
            resources.ApplyResources(this._chkInsert, "_chkInsert");
            this._chkInsert.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkInsert.DisplayNameFormat = "";
            this._chkInsert.DisplayString = "Insert";
            this._chkInsert.ID = null;
            this._chkInsert.Name = "_chkInsert";
            this._chkInsert.ReadOnly = false;
            // 
            // _chkSeptum
            // 
            resources.ApplyResources(this._chkSeptum, "_chkSeptum");
            this._chkSeptum.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkSeptum.DisplayNameFormat = "";
            this._chkSeptum.DisplayString = "Septum";
            this._chkSeptum.ID = null;
            this._chkSeptum.Name = "_chkSeptum";
            this._chkSeptum.ReadOnly = false;
            // 
            // _chkFan
            // 
            resources.ApplyResources(this._chkFan, "_chkFan");
            this._chkFan.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkFan.DisplayNameFormat = "";
            this._chkFan.DisplayString = "Fan motor";
            this._chkFan.ID = null;
            this._chkFan.Name = "_chkFan";
            this._chkFan.ReadOnly = false;
            // 
            // _chkLCD
            // 
            resources.ApplyResources(this._chkLCD, "_chkLCD");
            this._chkLCD.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._chkLCD.DisplayNameFormat = "";
            this._chkLCD.DisplayString = "LCD backlight";
            this._chkLCD.ID = null;
            this._chkLCD.Name = "_chkLCD";
            this._chkLCD.ReadOnly = false;
            // 
            // GCZSystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBoxCheckOption);
            this.Name = "GCZSystemCheckUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxCheckOption)).EndInit();
            this._ultraGroupBoxCheckOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGroupBoxDetail)).EndInit();
            this._ultraExpandableGroupBoxDetail.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxGCCheck)).EndInit();
            this._ultraGroupBoxGCCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxConsumables)).EndInit();
            this._ultraGroupBoxConsumables.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxCheckOption;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableGroupBoxDetail;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxGCCheck;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxConsumables;
        private GCUIControl.BoolCheckBoxUI _chkLCD;
        private GCUIControl.BoolCheckBoxUI _chkAOCSyringe;
        private GCUIControl.BoolCheckBoxUI _chkCRG;
        private GCUIControl.BoolCheckBoxUI _chkInsert;
        private GCUIControl.BoolCheckBoxUI _chkSeptum;
        private GCUIControl.BoolCheckBoxUI _chkFan;
        private GCUIControl.BoolCheckBoxUI _chkFlowCtrlTest;
        private GCUIControl.BoolCheckBoxUI _chkFlowADC;
        private GCUIControl.BoolCheckBoxUI _chkDetHighVoltage;
        private GCUIControl.BoolCheckBoxUI _chkDetADC;
        private GCUIControl.BoolCheckBoxUI _chkPrimPressure;
        private GCUIControl.BoolCheckBoxUI _chkEnvironment;
        private GCUIControl.BoolCheckBoxUI _chkFlowROM;
        private GCUIControl.BoolCheckBoxUI _chkECDCellFrequency;
        private GCUIControl.BoolCheckBoxUI _chkDetROM;
        private GCUIControl.BoolCheckBoxUI _chkCPU;
        private GCUIControl.BoolCheckBoxUI _chkDCVoltage;
        private GCUIControl.BoolCheckBoxUI _chkHeatSensor;
        private GCUIControl.BoolCheckBoxUI _chkDetIgnite;
        private GCUIControl.BoolCheckBoxUI _chkGCCheck;
        private GCUIControl.BoolCheckBoxUI _chkConsumables;
    }
}
