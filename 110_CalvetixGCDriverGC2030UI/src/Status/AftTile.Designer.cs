using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	public partial class AftTile
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// コンテンツ表示パネル
		/// </summary>
		private Infragistics.Win.Misc.UltraPanel _contentsPanel;

		/// <summary>
		/// コンポーネントのリソースを解放する
		/// </summary> 
		/// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
			this._contentsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contentsPanel
			// 
			this._contentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contentsPanel.Location = new System.Drawing.Point(0, 0);
			this._contentsPanel.Name = "_contentsPanel";
			this._contentsPanel.Size = new System.Drawing.Size(150, 150);
			this._contentsPanel.TabIndex = 2;
			// 
			// AftTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._contentsPanel);
			this.Name = "AftTile";
			this._contentsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
