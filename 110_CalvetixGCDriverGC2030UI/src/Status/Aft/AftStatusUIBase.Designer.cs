using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI.Status.Common;

namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
	/// <summary>
	/// AFTタイルのステータス表示UIです。
	/// </summary>
	public partial class AftStatusUIBase : StatusTileBase
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			_devicePanel.ClientArea.SuspendLayout();
			_devicePanel.SuspendLayout();
			_contentsPanel.ClientArea.SuspendLayout();
			_contentsPanel.SuspendLayout();
			_statusPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// AftStatusUIBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "AftStatusUIBase";
			_devicePanel.ClientArea.ResumeLayout(false);
			_devicePanel.ResumeLayout(false);
			_contentsPanel.ClientArea.ResumeLayout(false);
			_contentsPanel.ResumeLayout(false);
			_statusPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
