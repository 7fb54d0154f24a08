namespace Calvetix.LCDriver.CBM20A.FLD
{
	partial class AdvancedUI
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckAutoZero = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraPanelAdvanced.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraCheckAutoZero);
            this._ultraPanelAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            // 
            // _ultraCheckAutoZero
            // 
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;

			this._ultraCheckAutoZero.Appearance = appearance1;
            this._ultraCheckAutoZero.Checked = true;
            this._ultraCheckAutoZero.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutoZero, "_ultraCheckAutoZero");
            this._ultraCheckAutoZero.Name = "_ultraCheckAutoZero";
            this._ultraCheckAutoZero.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckAutoZero.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraPanelAdvanced);
            this.MinimumSize = new System.Drawing.Size(313, 40);
            this.Name = "AdvancedUI";
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            this._ultraPanelAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _ultraPanelAdvanced;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutoZero;

	}
}
