namespace Calvetix.ChromeleonGCDriver.CMMethodEditor {
	public partial class MethodEditorUI {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this._refleshTimer = new System.Windows.Forms.Timer( this.components );
			this._panelLoading = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// _refleshTimer
			// 
			this._refleshTimer.Enabled = true;
			this._refleshTimer.Interval = 500;
			this._refleshTimer.Tick += new System.EventHandler( this._refleshTimer_Tick );
			// 
			// _panelLoading
			// 
			this._panelLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelLoading.Location = new System.Drawing.Point( 0, 0 );
			this._panelLoading.Name = "_panelLoading";
			this._panelLoading.Size = new System.Drawing.Size( 150, 150 );
			this._panelLoading.TabIndex = 1;
			// 
			// MethodEditorUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this._panelLoading );
			this.Name = "MethodEditorUI";
			this.Load += new System.EventHandler( this.MethodEditorUI_Load );
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Timer _refleshTimer;
		private System.Windows.Forms.Panel _panelLoading;
	}
}
