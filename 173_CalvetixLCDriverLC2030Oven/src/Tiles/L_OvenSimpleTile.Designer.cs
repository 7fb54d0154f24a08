using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
	/// <summary>
	/// カラムオーブンシンプルタイル
	/// </summary>
	public class L_OvenSimpleTile : TileBase
	{
		#region 内部変数/新規作成

		private System.ComponentModel.IContainer components;
		private UltraPictureBox _ultraPictureBox1;
		private UltraLabel _ultraLabel1;
		private UltraLabel _ultraLabel2;
		private CBM20A.CommonUI.MonitControl _monitOvenTemp;
		private CBM20A.CommonUI.ParamControl _paramOvenTemp;

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public L_OvenSimpleTile()
		{
			InitializeComponent();
		}

		#endregion

		#region イベント

		/// <summary>
		/// 目標オーブン温度クリック.
		/// </summary>
		private void paramOvenTemp_Click(object sender, System.EventArgs e)
		{
			this.OvenTemp_Click(sender, e);
		}

		#endregion

		#region 設計ツールが生成したコード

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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_OvenSimpleTile));
			this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._monitOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this._paramOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraPictureBox1
			// 
			this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.L_O_Oven_N;
			resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
			this._ultraPictureBox1.Name = "_ultraPictureBox1";
			this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
			// 
			// _ultraLabel1
			// 
			resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
			this._ultraLabel1.Name = "_ultraLabel1";
			// 
			// _ultraLabel2
			// 
			resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
			this._ultraLabel2.Name = "_ultraLabel2";
			// 
			// _monitOvenTemp
			// 
			this._monitOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._monitOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._monitOvenTemp, "_monitOvenTemp");
			this._monitOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._monitOvenTemp.LabelLocation = new System.Drawing.Point(-6, -4);
			this._monitOvenTemp.LabelSize = new System.Drawing.Size(87, 43);
			this._monitOvenTemp.Name = "_monitOvenTemp";
			// 
			// _paramOvenTemp
			// 
			this._paramOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._paramOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramOvenTemp, "_paramOvenTemp");
			this._paramOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._paramOvenTemp.InnerMargin = 1;
			this._paramOvenTemp.LabelLocation = new System.Drawing.Point(16, -3);
			this._paramOvenTemp.LabelSize = new System.Drawing.Size(48, 35);
			this._paramOvenTemp.Name = "_paramOvenTemp";
			this._paramOvenTemp.Selected = false;
			this._paramOvenTemp.Click += new System.EventHandler(this.paramOvenTemp_Click);
			// 
			// L_OvenSimpleTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this._paramOvenTemp);
			this.Controls.Add(this._monitOvenTemp);
			this.Controls.Add(this._ultraLabel2);
			this.Controls.Add(this._ultraLabel1);
			this.Controls.Add(this._ultraPictureBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "L_OvenSimpleTile";
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
