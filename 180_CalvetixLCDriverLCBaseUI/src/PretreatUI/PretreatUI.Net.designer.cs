namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class PretreatUI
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboPretreat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraPanelPretreat = new Infragistics.Win.Misc.UltraPanel();
            this._reagentUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatReagentUI();
            Calvetix.LCDriver.LCBaseUI.UIData.PretreatReagentUIData pretreatReagentUIData1 = new Calvetix.LCDriver.LCBaseUI.UIData.PretreatReagentUIData();
            this._dilutionUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatDilutionUI();
            this._programUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatProgramUI();
            this._standardUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatStandardUI();
            this._coinjectionUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatCoInjectionUI();
            this._overlapUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.OverlapUI();
            this._ultraGroupTray = new Infragistics.Win.Misc.UltraGroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelControlVial = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPretreat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._ultraPanelPretreat.ClientArea.SuspendLayout();
            this._ultraPanelPretreat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupTray)).BeginInit();
            this._ultraGroupTray.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this._ultraPanelControlVial.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelMode
            // 
            resources.ApplyResources(this._ultraLabelMode, "_ultraLabelMode");
            this._ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // _ultraComboPretreat
            // 
            this._ultraComboPretreat.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PretreatMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPretreat.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "ReadOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPretreat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPretreat, "_ultraComboPretreat");
            this._ultraComboPretreat.Name = "_ultraComboPretreat";
            this._ultraComboPretreat.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this._ultraComboPretreat_BeforeDropDown);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LCBaseUI.UIData.PretreatUIViewModel);
            // 
            // _ultraPanelPretreat
            // 
            appearance1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this._ultraPanelPretreat.Appearance = appearance1;
            resources.ApplyResources(this._ultraPanelPretreat, "_ultraPanelPretreat");
            this._ultraPanelPretreat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelPretreat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelPretreat.ClientArea
            // 
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._reagentUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._dilutionUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._programUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._standardUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._coinjectionUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._overlapUI);
            this._ultraPanelPretreat.Name = "_ultraPanelPretreat";
            // 
            // _reagentUI
            // 
            resources.ApplyResources(this._reagentUI, "_reagentUI");
            this._reagentUI.Name = "_reagentUI";
            pretreatReagentUIData1.Comment = null;
            pretreatReagentUIData1.ControlEnabled = true;
            pretreatReagentUIData1.MixingCountText = null;
            pretreatReagentUIData1.MixingVolumeText = null;
            pretreatReagentUIData1.MixingWaitTimeText = null;
            pretreatReagentUIData1.ProgramEnabled = false;
            pretreatReagentUIData1.ReadOnly = false;
            pretreatReagentUIData1.Reagent1TrayNumberEnabled = false;
            pretreatReagentUIData1.Reagent1TrayNumberText = null;
            pretreatReagentUIData1.Reagent1Use = false;
            pretreatReagentUIData1.Reagent1VialNumberEnabled = false;
            pretreatReagentUIData1.Reagent1VialNumberText = null;
            pretreatReagentUIData1.Reagent1VolumeEnabled = false;
            pretreatReagentUIData1.Reagent1VolumeText = null;
            pretreatReagentUIData1.Reagent2TrayNumberEnabled = false;
            pretreatReagentUIData1.Reagent2TrayNumberText = null;
            pretreatReagentUIData1.Reagent2Use = false;
            pretreatReagentUIData1.Reagent2VialNumberEnabled = false;
            pretreatReagentUIData1.Reagent2VialNumberText = null;
            pretreatReagentUIData1.Reagent2VolumeEnabled = false;
            pretreatReagentUIData1.Reagent2VolumeText = null;
            pretreatReagentUIData1.Reagent3TrayNumberEnabled = false;
            pretreatReagentUIData1.Reagent3TrayNumberText = null;
            pretreatReagentUIData1.Reagent3Use = false;
            pretreatReagentUIData1.Reagent3VialNumberEnabled = false;
            pretreatReagentUIData1.Reagent3VialNumberText = null;
            pretreatReagentUIData1.Reagent3VolumeEnabled = false;
            pretreatReagentUIData1.Reagent3VolumeText = null;
            pretreatReagentUIData1.SourceVial = Calvetix.LCDriver.CommonData.PretreatData.EnumSourceVialMode.Auto;
            pretreatReagentUIData1.SourceVialNumberEnabled = false;
            pretreatReagentUIData1.SourceVialNumberText = null;
            pretreatReagentUIData1.SourceVialOffsetEnabled = false;
            pretreatReagentUIData1.SourceVialOffsetText = null;
            pretreatReagentUIData1.SourceVialTrayNumberEnabled = false;
            pretreatReagentUIData1.SourceVialTrayNumberText = null;
            pretreatReagentUIData1.SourceVialVolumeText = null;
            pretreatReagentUIData1.UseMixingUpperAir = false;
            this._reagentUI.PretreatReagentUIData = pretreatReagentUIData1;
            this._reagentUI.ProgramUI = null;
            // 
            // _dilutionUI
            // 
            this._dilutionUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dilutionUI.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._dilutionUI, "_dilutionUI");
            this._dilutionUI.Name = "_dilutionUI";
            this._dilutionUI.ProgramUI = null;
            // 
            // _programUI
            // 
            this._programUI.IsDirty = false;
            resources.ApplyResources(this._programUI, "_programUI");
            this._programUI.Name = "_programUI";
            // 
            // _standardUI
            // 
            this._standardUI.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._standardUI, "_standardUI");
            this._standardUI.Name = "_standardUI";
            // 
            // _overlapUI
            // 
            this._overlapUI.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._overlapUI, "_overlapUI");
            this._overlapUI.Name = "_overlapUI";
            // 
            // _coinjectionUI
            // 
            resources.ApplyResources(this._coinjectionUI, "_coinjectionUI");
            this._coinjectionUI.Name = "_coinjectionUI";
            // 
            // _ultraGroupTray
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this._ultraGroupTray.Appearance = appearance2;
            this._ultraGroupTray.Controls.Add(this._flowLayoutPanel);
            this._ultraGroupTray.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupTray, "_ultraGroupTray");
            this._ultraGroupTray.Name = "_ultraGroupTray";
            // 
            // _flowLayoutPanel
            // 
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraPanelControlVial);
            this._flowLayoutPanel.Controls.Add(this._tableLayoutPanel);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraPanelControlVial
            // 
            resources.ApplyResources(this._ultraPanelControlVial, "_ultraPanelControlVial");
            this._ultraPanelControlVial.Name = "_ultraPanelControlVial";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // PretreatUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._ultraGroupTray);
            this.Controls.Add(this._ultraPanelPretreat);
            this.Controls.Add(this._ultraComboPretreat);
            this.Controls.Add(this._ultraLabelMode);
            this.DoubleBuffered = true;
            this.Name = "PretreatUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PretreatUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPretreat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._ultraPanelPretreat.ClientArea.ResumeLayout(false);
            this._ultraPanelPretreat.ClientArea.PerformLayout();
            this._ultraPanelPretreat.ResumeLayout(false);
            this._ultraPanelPretreat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupTray)).EndInit();
            this._ultraGroupTray.ResumeLayout(false);
            this._ultraGroupTray.PerformLayout();
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this._ultraPanelControlVial.ResumeLayout(false);
            this._ultraPanelControlVial.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelMode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPretreat;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPretreat;
        private PretreatProgramUI _programUI;
        private PretreatStandardUI _standardUI;
        private PretreatDilutionUI _dilutionUI;
        private PretreatReagentUI _reagentUI;
        private PretreatCoInjectionUI _coinjectionUI;
        private OverlapUI _overlapUI;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupTray;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelControlVial;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
