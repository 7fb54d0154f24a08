namespace Calvetix.LCDriver.CBM20A.SystemController
{
    partial class SimpleMethodUI
    {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>デザイナー サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelStopTime;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraNumericStopTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelStopTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.icon_CBM;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(_ultraLabelStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraNumericStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(_ultraLabelTimeUnit);
            // 
            // _ultraPanelMain
            // 
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelStopTime
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelStopTime.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelStopTime, "_ultraLabelStopTime");
            _ultraLabelStopTime.Name = "_ultraLabelStopTime";
            // 
            // _ultraLabelTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelTimeUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraNumericStopTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericStopTime.Appearance = appearance2;
            this._ultraNumericStopTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStopTime, "_ultraNumericStopTime");
            this._ultraNumericStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericStopTime.MaxValue = null;
            this._ultraNumericStopTime.MinValue = null;
            this._ultraNumericStopTime.Name = "_ultraNumericStopTime";
            this._ultraNumericStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStopTime.PromptChar = ' ';
            this._ultraNumericStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStopTime.ValueChanged += new System.EventHandler(this._ultraNumericStopTime_ValueChanged);
            this._ultraNumericStopTime.Enter += new System.EventHandler(this._ultraNumericStopTime_Enter);
            this._ultraNumericStopTime.Leave += new System.EventHandler(this._ultraNumericStopTime_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.icon_CBM;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
