namespace Calvetix.LCDriver.CBM20A.RID {
	partial class ConfigUI {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this._ultraCheckUseRecycleValve = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraCheckUseFlowSelectionBlock = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
			this._ultraPanelCommon.ClientArea.SuspendLayout();
			this._ultraPanelCommon.SuspendLayout();
			this._ultraPanelGeneral.ClientArea.SuspendLayout();
			this._ultraPanelGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseFlowSelectionBlock)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraButtonSystemCheck
			// 
			resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
			this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
			// 
			// _ultraTextSerialNumber
			// 
			this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
			// 
			// _ultraTextUnitID
			// 
			this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
			// 
			// _ultraPanelGeneral.ClientArea
			// 
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraCheckUseRecycleValve);
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraCheckUseFlowSelectionBlock);
			// 
			// _ultraPanelGeneral
			// 
			resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
			// 
			// _ultraCheckUseRecycleValve
			// 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckUseRecycleValve.Appearance = appearance1;
			resources.ApplyResources(this._ultraCheckUseRecycleValve, "_ultraCheckUseRecycleValve");
			this._ultraCheckUseRecycleValve.Name = "_ultraCheckUseRecycleValve";
			this._ultraCheckUseRecycleValve.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseRecycleValve_ValidateCheckState);
			this._ultraCheckUseRecycleValve.CheckedChanged += new System.EventHandler(this._ultraCheckUseRecycleValve_CheckedChanged);
			// 
			// _ultraCheckUseFlowSelectionBlock
			// 
			resources.ApplyResources(this._ultraCheckUseFlowSelectionBlock, "_ultraCheckUseFlowSelectionBlock");
			this._ultraCheckUseFlowSelectionBlock.Name = "_ultraCheckUseFlowSelectionBlock";
			this._ultraCheckUseFlowSelectionBlock.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseFlowSelectionBlock_ValidateCheckState);
			this._ultraCheckUseFlowSelectionBlock.CheckedChanged += new System.EventHandler(this._ultraCheckUseFlowSelectionBlock_CheckedChanged);
			// 
			// ConfigUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(550, 133);
			this.Name = "ConfigUI";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
			this._ultraPanelCommon.ClientArea.ResumeLayout(false);
			this._ultraPanelCommon.ClientArea.PerformLayout();
			this._ultraPanelCommon.ResumeLayout(false);
			this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
			this._ultraPanelGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseFlowSelectionBlock)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseRecycleValve;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseFlowSelectionBlock;
	}
}
