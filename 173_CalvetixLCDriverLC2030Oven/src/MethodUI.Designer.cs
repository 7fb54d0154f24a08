namespace Calvetix.LCDriver.LC2030.Oven {
	partial class MethodUI {
		/// <summary>
		///     必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///     使用中のリソースをすべてクリーンアップします。</summary>
		/// <param name="disposing">
		///     マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		///     デザイナ サポートに必要なメソッドです。</summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this._ultraGroupBoxValve = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraTextDirection = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._ultraTextValveL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraGroupBoxColumnOven = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraLabelTeperatureLimit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraCheckUseOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraNumericLimitTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraLabelOvenTemperature = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelLimitTemperature = new Infragistics.Win.Misc.UltraLabel();
			this._ultraNumericOvenTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraLabelOvenTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._ultraPanelMain.ClientArea.SuspendLayout();
			this._ultraPanelMain.SuspendLayout();
			this._ultraPanelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).BeginInit();
			this._ultraGroupBoxValve.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextDirection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).BeginInit();
			this._ultraGroupBoxColumnOven.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraPictureDeviceIcon
			// 
			this._ultraPictureDeviceIcon.Image = Calvetix.LCDriver.LC2030.Oven.Properties.Resources.MethodUI_Oven;
			// 
			// _ultraPanelMain.ClientArea
			// 
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxColumnOven);
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxValve);
			// 
			// _ultraExpandableTimeProgramUI
			// 
			this._ultraExpandableTimeProgramUI.Expanded = false;
			// 
			// _ultraGroupBoxValve
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxValve.Appearance = appearance1;
			this._ultraGroupBoxValve.Controls.Add(this._ultraTextDirection);
			this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveL);
			this._ultraGroupBoxValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBoxValve, "_ultraGroupBoxValve");
			this._ultraGroupBoxValve.Name = "_ultraGroupBoxValve";
			// 
			// _ultraTextDirection
			// 
			this._ultraTextDirection.ButtonsRight.Add(dropDownEditorButton1);
			this._ultraTextDirection.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ValveDirectionText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraTextDirection, "_ultraTextDirection");
			this._ultraTextDirection.Name = "_ultraTextDirection";
			this._ultraTextDirection.ReadOnly = true;
			this._ultraTextDirection.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Oven.MethodUIData);
			this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
			// 
			// _ultraTextValveL
			// 
			this._ultraTextValveL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ValveName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraTextValveL, "_ultraTextValveL");
			this._ultraTextValveL.Name = "_ultraTextValveL";
			this._ultraTextValveL.ReadOnly = true;
			this._ultraTextValveL.TabStop = false;
			// 
			// _ultraGroupBoxColumnOven
			// 
			appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBoxColumnOven.Appearance = appearance9;
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelTeperatureLimit);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraCheckUseOven);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraNumericLimitTemperature);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelOvenTemperature);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelLimitTemperature);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraNumericOvenTemperature);
			this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelOvenTemperatureUnit);
			this._ultraGroupBoxColumnOven.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBoxColumnOven, "_ultraGroupBoxColumnOven");
			this._ultraGroupBoxColumnOven.Name = "_ultraGroupBoxColumnOven";
			// 
			// _ultraLabelTeperatureLimit
			// 
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance2, "appearance2");
			this._ultraLabelTeperatureLimit.Appearance = appearance2;
			resources.ApplyResources(this._ultraLabelTeperatureLimit, "_ultraLabelTeperatureLimit");
			this._ultraLabelTeperatureLimit.Name = "_ultraLabelTeperatureLimit";
			// 
			// _ultraCheckUseOven
			// 
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckUseOven.Appearance = appearance3;
			this._ultraCheckUseOven.Checked = true;
			this._ultraCheckUseOven.CheckState = System.Windows.Forms.CheckState.Checked;
			this._ultraCheckUseOven.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "UseColumnOven", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraCheckUseOven, "_ultraCheckUseOven");
			this._ultraCheckUseOven.Name = "_ultraCheckUseOven";
			this._ultraCheckUseOven.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseOven_ValidateCheckState);
			this._ultraCheckUseOven.CheckedValueChanged += new System.EventHandler(this._ultraCheckUseOven_CheckedChanged);
			// 
			// _ultraNumericLimitTemperature
			// 
			resources.ApplyResources(appearance4, "appearance4");
			this._ultraNumericLimitTemperature.Appearance = appearance4;
			this._ultraNumericLimitTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaximumTemperatureLimit", true));
			this._ultraNumericLimitTemperature.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericLimitTemperature, "_ultraNumericLimitTemperature");
			this._ultraNumericLimitTemperature.MaskInput = "nnn";
			this._ultraNumericLimitTemperature.MaxLength = 15;
			this._ultraNumericLimitTemperature.MaxValue = null;
			this._ultraNumericLimitTemperature.MinValue = null;
			this._ultraNumericLimitTemperature.Name = "_ultraNumericLimitTemperature";
			this._ultraNumericLimitTemperature.PromptChar = ' ';
			this._ultraNumericLimitTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraLabelOvenTemperature
			// 
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5, "appearance5");
			this._ultraLabelOvenTemperature.Appearance = appearance5;
			resources.ApplyResources(this._ultraLabelOvenTemperature, "_ultraLabelOvenTemperature");
			this._ultraLabelOvenTemperature.Name = "_ultraLabelOvenTemperature";
			// 
			// _ultraLabelLimitTemperature
			// 
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance6, "appearance6");
			this._ultraLabelLimitTemperature.Appearance = appearance6;
			resources.ApplyResources(this._ultraLabelLimitTemperature, "_ultraLabelLimitTemperature");
			this._ultraLabelLimitTemperature.Name = "_ultraLabelLimitTemperature";
			// 
			// _ultraNumericOvenTemperature
			// 
			resources.ApplyResources(appearance7, "appearance7");
			this._ultraNumericOvenTemperature.Appearance = appearance7;
			this._ultraNumericOvenTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Temperature", true));
			this._ultraNumericOvenTemperature.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericOvenTemperature, "_ultraNumericOvenTemperature");
			this._ultraNumericOvenTemperature.MaskInput = "nnn";
			this._ultraNumericOvenTemperature.MaxLength = 15;
			this._ultraNumericOvenTemperature.MaxValue = null;
			this._ultraNumericOvenTemperature.MinValue = null;
			this._ultraNumericOvenTemperature.Name = "_ultraNumericOvenTemperature";
			this._ultraNumericOvenTemperature.PromptChar = ' ';
			this._ultraNumericOvenTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraLabelOvenTemperatureUnit
			// 
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance8, "appearance8");
			this._ultraLabelOvenTemperatureUnit.Appearance = appearance8;
			resources.ApplyResources(this._ultraLabelOvenTemperatureUnit, "_ultraLabelOvenTemperatureUnit");
			this._ultraLabelOvenTemperatureUnit.Name = "_ultraLabelOvenTemperatureUnit";
			// 
			// _ultraPopupControlContainer
			// 
			this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
			this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			this._errorProvider.DataSource = this._bindingSource;
			// 
			// MethodUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.HeaderIcon = Calvetix.LCDriver.LC2030.Oven.Properties.Resources.MethodUI_Oven;
			this.Load += new System.EventHandler(this.MethodUI_Load);
			this.Name = "MethodUI";
			this._ultraPanelMain.ClientArea.ResumeLayout(false);
			this._ultraPanelMain.ResumeLayout(false);
			this._ultraPanelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).EndInit();
			this._ultraGroupBoxValve.ResumeLayout(false);
			this._ultraGroupBoxValve.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextDirection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).EndInit();
			this._ultraGroupBoxColumnOven.ResumeLayout(false);
			this._ultraGroupBoxColumnOven.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxValve;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDirection;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveL;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxColumnOven;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelTeperatureLimit;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseOven;
		private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericLimitTemperature;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperature;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelLimitTemperature;
		private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericOvenTemperature;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperatureUnit;
		private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.BindingSource _bindingSource;
	}
}
