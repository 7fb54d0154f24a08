namespace Calvetix.BELRARO.CBM20A.FLD
{
	partial class CellTemperatureUI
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelNotice1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellTemperatureUI));
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel3;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelNotice6;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraCheckCellTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericCellTempereature = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelNotice1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelNotice6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTempereature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // appearance1
            // 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance1, "appearance1");
            // 
            // _ultraLabelNotice1
            // 
            _ultraLabelNotice1.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelNotice1, "_ultraLabelNotice1");
            _ultraLabelNotice1.Name = "_ultraLabelNotice1";
            // 
            // appearance2
            // 
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance2, "appearance2");
            // 
            // ultraLabel1
            // 
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "_ultraLabelNotice2");
            ultraLabel1.Name = "_ultraLabelNotice2";
            // 
            // appearance3
            // 
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance3, "appearance3");
            // 
            // ultraLabel2
            // 
            ultraLabel2.Appearance = appearance3;
            resources.ApplyResources(ultraLabel2, "_ultraLabelNotice3");
            ultraLabel2.Name = "_ultraLabelNotice3";
            // 
            // appearance4
            // 
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance4, "appearance4");
            // 
            // ultraLabel3
            // 
            ultraLabel3.Appearance = appearance4;
            resources.ApplyResources(ultraLabel3, "_ultraLabelNotice5");
            ultraLabel3.Name = "_ultraLabelNotice5";
            // 
            // appearance5
            // 
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance5, "appearance5");
            // 
            // ultraLabel4
            // 
            ultraLabel4.Appearance = appearance5;
            resources.ApplyResources(ultraLabel4, "_ultraLabelNotice4");
            ultraLabel4.Name = "_ultraLabelNotice4";
            // 
            // appearance6
            // 
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;

			resources.ApplyResources(appearance6, "appearance6");
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            _ultraLabelCellTemperatureUnit.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            _ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // appearance7
            // 
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;

            // 
            // _ultraLabelNotice6
            // 
            _ultraLabelNotice6.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelNotice6, "_ultraLabelNotice6");
            _ultraLabelNotice6.Name = "_ultraLabelNotice6";
            // 
            // _ultraCheckCellTemperature
            // 
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;

			this._ultraCheckCellTemperature.Appearance = appearance8;
            this._ultraCheckCellTemperature.Checked = true;
            this._ultraCheckCellTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckCellTemperature, "_ultraCheckCellTemperature");
            this._ultraCheckCellTemperature.Name = "_ultraCheckCellTemperature";
            this._ultraCheckCellTemperature.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckCellTemperature.CheckedChanged += new System.EventHandler(this.CheckCellTemperature_CheckedChanged);
            // 
            // appearance9
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericCellTempereature.Appearance = appearance9;
            this._ultraNumericCellTempereature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTempereature, "_ultraNumericCellTempereature");
            this._ultraNumericCellTempereature.MaskInput = "nn";
            this._ultraNumericCellTempereature.MaxValue = null;
            this._ultraNumericCellTempereature.MinValue = null;
            this._ultraNumericCellTempereature.Name = "_ultraNumericCellTempereature";
            this._ultraNumericCellTempereature.PromptChar = ' ';
            this._ultraNumericCellTempereature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCellTempereature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCellTempereature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_ultraLabelNotice6);
            this.Controls.Add(_ultraLabelCellTemperatureUnit);
            this.Controls.Add(this._ultraNumericCellTempereature);
            this.Controls.Add(ultraLabel3);
            this.Controls.Add(ultraLabel4);
            this.Controls.Add(ultraLabel2);
            this.Controls.Add(ultraLabel1);
            this.Controls.Add(_ultraLabelNotice1);
            this.Controls.Add(this._ultraCheckCellTemperature);
            this.Name = "CellTemperatureUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTempereature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCellTemperature;
		private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTempereature;
		private System.Windows.Forms.ErrorProvider _errorProvider;
	}
}
