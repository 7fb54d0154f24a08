using System.ComponentModel;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using System.Drawing;

namespace Calvetix.BELRARO.CBM20A.FLD
{
	partial class AdvancedUI
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckAutoZero = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelAdvanced
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAdvanced.Appearance = appearance2;
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraPanelAdvanced.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAdvanced.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraCheckAutoZero);
            this._ultraPanelAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            // 
            // _ultraCheckAutoZero
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAutoZero.Appearance = appearance1;
            this._ultraCheckAutoZero.Checked = true;
            this._ultraCheckAutoZero.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutoZero, "_ultraCheckAutoZero");
            this._ultraCheckAutoZero.Name = "_ultraCheckAutoZero";
            this._ultraCheckAutoZero.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckAutoZero.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelAdvanced);
            this.Name = "AdvancedUI";
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            this._ultraPanelAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
  
        private UltraPanel _ultraPanelAdvanced;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutoZero;
	}
}
