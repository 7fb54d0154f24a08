namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class SystemCheckUI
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelInjection;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRotorHPvalveR;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelStatorHPvalveR;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRotorLPvalveR;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelStatorLPvalveR;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePump;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSecUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraNumericInjection = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericHighPressureRotor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericHighPressureStator = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericLowPressureRotor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericLowPressureStator = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericRinsePumpTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelLowPressureStator = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelRinsePumpTime = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelInjection = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelHighPressureRotor = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelLowPressureRotor = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelHighPressureStator = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelInjection = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRotorHPvalveR = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelStatorHPvalveR = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRotorLPvalveR = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelStatorLPvalveR = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRinsePump = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSecUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericHighPressureRotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericHighPressureStator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLowPressureRotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLowPressureStator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsePumpTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this._ultraPanelLowPressureStator.ClientArea.SuspendLayout();
            this._ultraPanelLowPressureStator.SuspendLayout();
            this._ultraPanelRinsePumpTime.ClientArea.SuspendLayout();
            this._ultraPanelRinsePumpTime.SuspendLayout();
            this._ultraPanelInjection.ClientArea.SuspendLayout();
            this._ultraPanelInjection.SuspendLayout();
            this._ultraPanelHighPressureRotor.ClientArea.SuspendLayout();
            this._ultraPanelHighPressureRotor.SuspendLayout();
            this._ultraPanelLowPressureRotor.ClientArea.SuspendLayout();
            this._ultraPanelLowPressureRotor.SuspendLayout();
            this._ultraPanelHighPressureStator.ClientArea.SuspendLayout();
            this._ultraPanelHighPressureStator.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this.tableLayoutPanel1);
            // 
            // _ultraLabelInjection
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelInjection.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelInjection, "_ultraLabelInjection");
            _ultraLabelInjection.Name = "_ultraLabelInjection";
            // 
            // _ultraLabelRotorHPvalveR
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelRotorHPvalveR.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelRotorHPvalveR, "_ultraLabelRotorHPvalveR");
            _ultraLabelRotorHPvalveR.Name = "_ultraLabelRotorHPvalveR";
            // 
            // _ultraLabelStatorHPvalveR
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelStatorHPvalveR.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelStatorHPvalveR, "_ultraLabelStatorHPvalveR");
            _ultraLabelStatorHPvalveR.Name = "_ultraLabelStatorHPvalveR";
            // 
            // _ultraLabelRotorLPvalveR
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelRotorLPvalveR.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelRotorLPvalveR, "_ultraLabelRotorLPvalveR");
            _ultraLabelRotorLPvalveR.Name = "_ultraLabelRotorLPvalveR";
            // 
            // _ultraLabelStatorLPvalveR
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelStatorLPvalveR.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelStatorLPvalveR, "_ultraLabelStatorLPvalveR");
            _ultraLabelStatorLPvalveR.Name = "_ultraLabelStatorLPvalveR";
            // 
            // _ultraLabelRinsePump
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelRinsePump.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelRinsePump, "_ultraLabelRinsePump");
            _ultraLabelRinsePump.Name = "_ultraLabelRinsePump";
            // 
            // _ultraLabelSecUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSecUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSecUnit, "_ultraLabelSecUnit");
            _ultraLabelSecUnit.Name = "_ultraLabelSecUnit";
            // 
            // _ultraNumericInjection
            // 
            resources.ApplyResources(this._ultraNumericInjection, "_ultraNumericInjection");
            this._ultraNumericInjection.Name = "_ultraNumericInjection";
            this._ultraNumericInjection.PromptChar = ' ';
            this._ultraNumericInjection.SpinIncrement = 0;
            this._ultraNumericInjection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericInjection.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericInjection.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericHighPressureRotor
            // 
            resources.ApplyResources(this._ultraNumericHighPressureRotor, "_ultraNumericHighPressureRotor");
            this._ultraNumericHighPressureRotor.Name = "_ultraNumericHighPressureRotor";
            this._ultraNumericHighPressureRotor.PromptChar = ' ';
            this._ultraNumericHighPressureRotor.SpinIncrement = 0;
            this._ultraNumericHighPressureRotor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericHighPressureRotor.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericHighPressureRotor.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericHighPressureStator
            // 
            resources.ApplyResources(this._ultraNumericHighPressureStator, "_ultraNumericHighPressureStator");
            this._ultraNumericHighPressureStator.Name = "_ultraNumericHighPressureStator";
            this._ultraNumericHighPressureStator.PromptChar = ' ';
            this._ultraNumericHighPressureStator.SpinIncrement = 0;
            this._ultraNumericHighPressureStator.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericHighPressureStator.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericHighPressureStator.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericLowPressureRotor
            // 
            resources.ApplyResources(this._ultraNumericLowPressureRotor, "_ultraNumericLowPressureRotor");
            this._ultraNumericLowPressureRotor.Name = "_ultraNumericLowPressureRotor";
            this._ultraNumericLowPressureRotor.PromptChar = ' ';
            this._ultraNumericLowPressureRotor.SpinIncrement = 0;
            this._ultraNumericLowPressureRotor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLowPressureRotor.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLowPressureRotor.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericLowPressureStator
            // 
            resources.ApplyResources(this._ultraNumericLowPressureStator, "_ultraNumericLowPressureStator");
            this._ultraNumericLowPressureStator.Name = "_ultraNumericLowPressureStator";
            this._ultraNumericLowPressureStator.PromptChar = ' ';
            this._ultraNumericLowPressureStator.SpinIncrement = 0;
            this._ultraNumericLowPressureStator.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLowPressureStator.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLowPressureStator.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericRinsePumpTime
            // 
            resources.ApplyResources(this._ultraNumericRinsePumpTime, "_ultraNumericRinsePumpTime");
            this._ultraNumericRinsePumpTime.Name = "_ultraNumericRinsePumpTime";
            this._ultraNumericRinsePumpTime.PromptChar = ' ';
            this._ultraNumericRinsePumpTime.SpinIncrement = 0;
            this._ultraNumericRinsePumpTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRinsePumpTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericRinsePumpTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelLowPressureStator, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelRinsePumpTime, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelInjection, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelHighPressureRotor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelLowPressureRotor, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._ultraPanelHighPressureStator, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _ultraPanelLowPressureStator.ClientArea
            // 
            this._ultraPanelLowPressureStator.ClientArea.Controls.Add(this._ultraNumericLowPressureStator);
            this._ultraPanelLowPressureStator.ClientArea.Controls.Add(_ultraLabelStatorLPvalveR);
            // 
            // _ultraPanelLowPressureStator
            // 
            resources.ApplyResources(this._ultraPanelLowPressureStator, "_ultraPanelLowPressureStator");
            this._ultraPanelLowPressureStator.Name = "_ultraPanelLowPressureStator";
            // 
            // _ultraPanelRinsePumpTime.ClientArea
            // 
            this._ultraPanelRinsePumpTime.ClientArea.Controls.Add(this._ultraNumericRinsePumpTime);
            this._ultraPanelRinsePumpTime.ClientArea.Controls.Add(_ultraLabelSecUnit);
            this._ultraPanelRinsePumpTime.ClientArea.Controls.Add(_ultraLabelRinsePump);
            // 
            // _ultraPanelRinsePumpTime
            // 
            resources.ApplyResources(this._ultraPanelRinsePumpTime, "_ultraPanelRinsePumpTime");
            this._ultraPanelRinsePumpTime.Name = "_ultraPanelRinsePumpTime";
            // 
            // _ultraPanelInjection.ClientArea
            // 
            this._ultraPanelInjection.ClientArea.Controls.Add(_ultraLabelInjection);
            this._ultraPanelInjection.ClientArea.Controls.Add(this._ultraNumericInjection);
            // 
            // _ultraPanelInjection
            // 
            resources.ApplyResources(this._ultraPanelInjection, "_ultraPanelInjection");
            this._ultraPanelInjection.Name = "_ultraPanelInjection";
            // 
            // _ultraPanelHighPressureRotor.ClientArea
            // 
            this._ultraPanelHighPressureRotor.ClientArea.Controls.Add(_ultraLabelRotorHPvalveR);
            this._ultraPanelHighPressureRotor.ClientArea.Controls.Add(this._ultraNumericHighPressureRotor);
            // 
            // _ultraPanelHighPressureRotor
            // 
            resources.ApplyResources(this._ultraPanelHighPressureRotor, "_ultraPanelHighPressureRotor");
            this._ultraPanelHighPressureRotor.Name = "_ultraPanelHighPressureRotor";
            // 
            // _ultraPanelLowPressureRotor.ClientArea
            // 
            this._ultraPanelLowPressureRotor.ClientArea.Controls.Add(this._ultraNumericLowPressureRotor);
            this._ultraPanelLowPressureRotor.ClientArea.Controls.Add(_ultraLabelRotorLPvalveR);
            // 
            // _ultraPanelLowPressureRotor
            // 
            resources.ApplyResources(this._ultraPanelLowPressureRotor, "_ultraPanelLowPressureRotor");
            this._ultraPanelLowPressureRotor.Name = "_ultraPanelLowPressureRotor";
            // 
            // _ultraPanelHighPressureStator.ClientArea
            // 
            this._ultraPanelHighPressureStator.ClientArea.Controls.Add(this._ultraNumericHighPressureStator);
            this._ultraPanelHighPressureStator.ClientArea.Controls.Add(_ultraLabelStatorHPvalveR);
            // 
            // _ultraPanelHighPressureStator
            // 
            resources.ApplyResources(this._ultraPanelHighPressureStator, "_ultraPanelHighPressureStator");
            this._ultraPanelHighPressureStator.Name = "_ultraPanelHighPressureStator";
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericHighPressureRotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericHighPressureStator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLowPressureRotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLowPressureStator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsePumpTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this._ultraPanelLowPressureStator.ClientArea.ResumeLayout(false);
            this._ultraPanelLowPressureStator.ClientArea.PerformLayout();
            this._ultraPanelLowPressureStator.ResumeLayout(false);
            this._ultraPanelRinsePumpTime.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePumpTime.ClientArea.PerformLayout();
            this._ultraPanelRinsePumpTime.ResumeLayout(false);
            this._ultraPanelInjection.ClientArea.ResumeLayout(false);
            this._ultraPanelInjection.ClientArea.PerformLayout();
            this._ultraPanelInjection.ResumeLayout(false);
            this._ultraPanelHighPressureRotor.ClientArea.ResumeLayout(false);
            this._ultraPanelHighPressureRotor.ClientArea.PerformLayout();
            this._ultraPanelHighPressureRotor.ResumeLayout(false);
            this._ultraPanelLowPressureRotor.ClientArea.ResumeLayout(false);
            this._ultraPanelLowPressureRotor.ClientArea.PerformLayout();
            this._ultraPanelLowPressureRotor.ResumeLayout(false);
            this._ultraPanelHighPressureStator.ClientArea.ResumeLayout(false);
            this._ultraPanelHighPressureStator.ClientArea.PerformLayout();
            this._ultraPanelHighPressureStator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericInjection;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericRinsePumpTime;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericLowPressureStator;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericLowPressureRotor;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericHighPressureStator;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericHighPressureRotor;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInjection;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHighPressureRotor;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinsePumpTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLowPressureStator;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLowPressureRotor;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHighPressureStator;
    }
}
