namespace Calvetix.LCDriver.LC2030.Autosampler
{
	partial class AdvancedRinseSettingsUI
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedRinseSettingsUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			this._ultraLabelRinseSpeed = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelRinseSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraNumericRinseSpeed = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._bindingSource = new System.Windows.Forms.BindingSource( this.components );
			this._ultraLabelVolume = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraNumericRinseVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraLabelRinseSolutionName = new Infragistics.Win.Misc.UltraLabel();
			this._ultraTextRinseSolutionName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer( this.components );
			this._errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
			( (System.ComponentModel.ISupportInitialize)( this._ultraNumericRinseSpeed ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._bindingSource ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._ultraNumericRinseVolume ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._ultraTextRinseSolutionName ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._errorProvider ) ).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabelRinseSpeed
			// 
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources( appearance3, "appearance1" );
			this._ultraLabelRinseSpeed.Appearance = appearance3;
			resources.ApplyResources( this._ultraLabelRinseSpeed, "_ultraLabelRinseSpeed" );
			this._ultraLabelRinseSpeed.Name = "_ultraLabelRinseSpeed";
			// 
			// _ultraLabelRinseSpeedUnit
			// 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources( appearance1, "appearance2" );
			this._ultraLabelRinseSpeedUnit.Appearance = appearance1;
			resources.ApplyResources( this._ultraLabelRinseSpeedUnit, "_ultraLabelRinseSpeedUnit" );
			this._ultraLabelRinseSpeedUnit.MinimumSize = new System.Drawing.Size( 29, 21 );
			this._ultraLabelRinseSpeedUnit.Name = "_ultraLabelRinseSpeedUnit";
			// 
			// _ultraNumericRinseSpeed
			// 
			resources.ApplyResources( appearance2, "appearance3" );
			this._ultraNumericRinseSpeed.Appearance = appearance2;
			this._ultraNumericRinseSpeed.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this._bindingSource, "RinsingSpeed", true ) );
			this._ultraNumericRinseSpeed.IsRoundDigit = false;
			resources.ApplyResources( this._ultraNumericRinseSpeed, "_ultraNumericRinseSpeed" );
			this._ultraNumericRinseSpeed.MaskInput = "nn.n";
			this._ultraNumericRinseSpeed.MaxLength = 15;
			this._ultraNumericRinseSpeed.MaxValue = null;
			this._ultraNumericRinseSpeed.MinValue = null;
			this._ultraNumericRinseSpeed.Name = "_ultraNumericRinseSpeed";
			this._ultraNumericRinseSpeed.PromptChar = ' ';
			this._ultraNumericRinseSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof( Calvetix.LCDriver.LC2030.Autosampler.MethodUIData );
			// 
			// _ultraLabelVolume
			// 
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources( appearance4, "appearance4" );
			this._ultraLabelVolume.Appearance = appearance4;
			resources.ApplyResources( this._ultraLabelVolume, "_ultraLabelVolume" );
			this._ultraLabelVolume.Name = "_ultraLabelVolume";
			// 
			// _ultraLabelRinseVolumeUnit
			// 
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources( appearance5, "appearance5" );
			this._ultraLabelRinseVolumeUnit.Appearance = appearance5;
			resources.ApplyResources( this._ultraLabelRinseVolumeUnit, "_ultraLabelRinseVolumeUnit" );
			this._ultraLabelRinseVolumeUnit.MinimumSize = new System.Drawing.Size( 29, 21 );
			this._ultraLabelRinseVolumeUnit.Name = "_ultraLabelRinseVolumeUnit";
			// 
			// _ultraNumericRinseVolume
			// 
			resources.ApplyResources( appearance6, "appearance6" );
			this._ultraNumericRinseVolume.Appearance = appearance6;
			this._ultraNumericRinseVolume.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this._bindingSource, "InternalRinse_RinseVolume", true ) );
			this._ultraNumericRinseVolume.IsRoundDigit = false;
			resources.ApplyResources( this._ultraNumericRinseVolume, "_ultraNumericRinseVolume" );
			this._ultraNumericRinseVolume.MaskInput = "nn.n";
			this._ultraNumericRinseVolume.MaxLength = 15;
			this._ultraNumericRinseVolume.MaxValue = null;
			this._ultraNumericRinseVolume.MinValue = null;
			this._ultraNumericRinseVolume.Name = "_ultraNumericRinseVolume";
			this._ultraNumericRinseVolume.PromptChar = ' ';
			this._ultraNumericRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _ultraLabelRinseSolutionName
			// 
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources( appearance7, "appearance7" );
			this._ultraLabelRinseSolutionName.Appearance = appearance7;
			resources.ApplyResources( this._ultraLabelRinseSolutionName, "_ultraLabelRinseSolutionName" );
			this._ultraLabelRinseSolutionName.Name = "_ultraLabelRinseSolutionName";
			// 
			// _ultraTextRinseSolutionName
			// 
			resources.ApplyResources( this._ultraTextRinseSolutionName, "_ultraTextRinseSolutionName" );
			this._ultraTextRinseSolutionName.ButtonsRight.Add( dropDownEditorButton1 );
			this._ultraTextRinseSolutionName.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this._bindingSource, "RinseSolutionName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged ) );
			this._ultraTextRinseSolutionName.MaxLength = 49;
			this._ultraTextRinseSolutionName.Name = "_ultraTextRinseSolutionName";
			this._ultraTextRinseSolutionName.ReadOnly = true;
			this._ultraTextRinseSolutionName.ShowOverflowIndicator = true;
			this._ultraTextRinseSolutionName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler( this.MobilePhase_EditorButtonClick );
			// 
			// _ultraPopupControlContainer
			// 
			this._ultraPopupControlContainer.Opened += new System.EventHandler( this._ultraPopupControlContainer_Opened );
			this._ultraPopupControlContainer.Closed += new System.EventHandler( this._ultraPopupControlContainer_Closed );
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			this._errorProvider.DataSource = this._bindingSource;
			// 
			// AdvancedRinseSettingsUI
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this._ultraTextRinseSolutionName );
			this.Controls.Add( this._ultraLabelRinseSolutionName );
			this.Controls.Add( this._ultraLabelVolume );
			this.Controls.Add( this._ultraLabelRinseVolumeUnit );
			this.Controls.Add( this._ultraNumericRinseVolume );
			this.Controls.Add( this._ultraLabelRinseSpeed );
			this.Controls.Add( this._ultraLabelRinseSpeedUnit );
			this.Controls.Add( this._ultraNumericRinseSpeed );
			this.Name = "AdvancedRinseSettingsUI";
			( (System.ComponentModel.ISupportInitialize)( this._ultraNumericRinseSpeed ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._bindingSource ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._ultraNumericRinseVolume ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._ultraTextRinseSolutionName ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._errorProvider ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSpeed;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSpeedUnit;
		private Calvetix.LCDriver
				.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinseSpeed;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelVolume;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolumeUnit;
		private Calvetix.LCDriver
				.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinseVolume;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSolutionName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinseSolutionName;
		private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.BindingSource _bindingSource;
	}
}
