using System;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class CoInjectionSettingsUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionTiming;
            Infragistics.Win.Appearance _appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoInjectionSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelTrayNumber;
            Infragistics.Win.Appearance _appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelVialNumber;
            Infragistics.Win.Appearance _appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCoinjectedReagents;
            Infragistics.Win.Appearance _appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance8 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxInjectionSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelCoinjectionReagentsVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorReagentVolume = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboInjectionTiming = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericReagentVial = new CalvetixNumericEditor();
            this._ultraNumericReagentTray = new CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelInjectionTiming = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTrayNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelVialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCoinjectedReagents = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxInjectionSettings)).BeginInit();
            this.ultraGroupBoxInjectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorReagentVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboInjectionTiming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagentVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagentTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelInjectionTiming
            // 
            _appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_appearance1, "appearance1");
            _ultraLabelInjectionTiming.Appearance = _appearance1;
            resources.ApplyResources(_ultraLabelInjectionTiming, "_ultraLabelInjectionTiming");
            _ultraLabelInjectionTiming.Name = "_ultraLabelInjectionTiming";
            // 
            // _ultraLabelTrayNumber
            // 
            _appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_appearance2, "appearance2");
            _ultraLabelTrayNumber.Appearance = _appearance2;
            resources.ApplyResources(_ultraLabelTrayNumber, "_ultraLabelTrayNumber");
            _ultraLabelTrayNumber.Name = "_ultraLabelTrayNumber";
            // 
            // _ultraLabelVialNumber
            // 
            _appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_appearance3, "appearance3");
            _ultraLabelVialNumber.Appearance = _appearance3;
            resources.ApplyResources(_ultraLabelVialNumber, "_ultraLabelVialNumber");
            _ultraLabelVialNumber.Name = "_ultraLabelVialNumber";
            // 
            // _ultraLabelCoinjectedReagents
            // 
            _appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_appearance4, "appearance4");
            _ultraLabelCoinjectedReagents.Appearance = _appearance4;
            resources.ApplyResources(_ultraLabelCoinjectedReagents, "_ultraLabelCoinjectedReagents");
            _ultraLabelCoinjectedReagents.Name = "_ultraLabelCoinjectedReagents";
            // 
            // ultraGroupBoxInjectionSettings
            // 
            this.ultraGroupBoxInjectionSettings.Controls.Add(this._ultraLabelCoinjectionReagentsVolume);
            this.ultraGroupBoxInjectionSettings.Controls.Add(this._ultraComboEditorReagentVolume);
            this.ultraGroupBoxInjectionSettings.Controls.Add(_ultraLabelInjectionTiming);
            this.ultraGroupBoxInjectionSettings.Controls.Add(this._ultraComboInjectionTiming);
            this.ultraGroupBoxInjectionSettings.Controls.Add(_ultraLabelTrayNumber);
            this.ultraGroupBoxInjectionSettings.Controls.Add(_ultraLabelVialNumber);
            this.ultraGroupBoxInjectionSettings.Controls.Add(this._ultraNumericReagentVial);
            this.ultraGroupBoxInjectionSettings.Controls.Add(this._ultraNumericReagentTray);
            this.ultraGroupBoxInjectionSettings.Controls.Add(_ultraLabelCoinjectedReagents);
            resources.ApplyResources(this.ultraGroupBoxInjectionSettings, "ultraGroupBoxInjectionSettings");
            this.ultraGroupBoxInjectionSettings.Name = "ultraGroupBoxInjectionSettings";
            // 
            // _ultraLabelCoinjectionReagentsVolume
            // 
            resources.ApplyResources(_appearance5, "appearance5");
            this._ultraLabelCoinjectionReagentsVolume.Appearance = _appearance5;
            resources.ApplyResources(this._ultraLabelCoinjectionReagentsVolume, "_ultraLabelCoinjectionReagentsVolume");
            this._ultraLabelCoinjectionReagentsVolume.Name = "_ultraLabelCoinjectionReagentsVolume";
            // 
            // _ultraComboEditorReagentVolume
            // 
            resources.ApplyResources(_appearance6, "appearance6");
            this._ultraComboEditorReagentVolume.Appearance = _appearance6;
            this._ultraComboEditorReagentVolume.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "ReagentVolumeText", true));
            resources.ApplyResources(this._ultraComboEditorReagentVolume, "_ultraComboEditorReagentVolume");
            this._ultraComboEditorReagentVolume.Name = "_ultraComboEditorReagentVolume";
            this._ultraComboEditorReagentVolume.ValueChanged += new System.EventHandler(this._ultraComboEditorReagentVolume_ValueChanged);
            this._ultraComboEditorReagentVolume.Validated += new System.EventHandler(this._ultraComboEditorReagentVolume_Validated);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LCBaseUI.UIData.PretreatCoInjectionUIData);
            // 
            // _ultraComboInjectionTiming
            // 
            this._ultraComboInjectionTiming.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "CoInjectionTiming", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboInjectionTiming.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboInjectionTiming, "_ultraComboInjectionTiming");
            this._ultraComboInjectionTiming.Name = "_ultraComboInjectionTiming";
            // 
            // _ultraNumericReagentVial
            // 
            resources.ApplyResources(_appearance7, "appearance7");
            this._ultraNumericReagentVial.Appearance = _appearance7;
            this._ultraNumericReagentVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ReagentVialText", true));
            this._ultraNumericReagentVial.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReagentVial, "_ultraNumericReagentVial");
            this._ultraNumericReagentVial.MaxLength = 15;
            this._ultraNumericReagentVial.MaxValue = null;
            this._ultraNumericReagentVial.MinValue = null;
            this._ultraNumericReagentVial.Name = "_ultraNumericReagentVial";
            this._ultraNumericReagentVial.PromptChar = ' ';
            this._ultraNumericReagentVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericReagentTray
            // 
            resources.ApplyResources(_appearance8, "appearance8");
            this._ultraNumericReagentTray.Appearance = _appearance8;
            this._ultraNumericReagentTray.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ReagentTrayText", true));
            this._ultraNumericReagentTray.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReagentTray, "_ultraNumericReagentTray");
            this._ultraNumericReagentTray.MaxLength = 15;
            this._ultraNumericReagentTray.MaxValue = null;
            this._ultraNumericReagentTray.MinValue = null;
            this._ultraNumericReagentTray.Name = "_ultraNumericReagentTray";
            this._ultraNumericReagentTray.PromptChar = ' ';
            this._ultraNumericReagentTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // CoInjectionSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBoxInjectionSettings);
            this.Name = "CoInjectionSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxInjectionSettings)).EndInit();
            this.ultraGroupBoxInjectionSettings.ResumeLayout(false);
            this.ultraGroupBoxInjectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorReagentVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboInjectionTiming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagentVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagentTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxInjectionSettings;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboInjectionTiming;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCoinjectionReagentsVolume;
        private CalvetixNumericEditor _ultraNumericReagentVial;
        private CalvetixNumericEditor _ultraNumericReagentTray;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorReagentVolume;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
