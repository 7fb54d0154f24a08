using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.FLD.Properties;
namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
	partial class L_FldNormalTile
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_FldNormalTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.lampControl = new Calvetix.LCDriver.CBM20A.FLD.L_LampControl();
            this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
            this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.wavelengthControl1 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.L_Det_RF_N;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // lampControl
            // 
            this.lampControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControlAndParameterEditable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "LampMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lampControl, "lampControl");
            this.lampControl.Mode = 0;
            this.lampControl.Name = "lampControl";
            this.lampControl.Click += new System.EventHandler(this.lampControl_Click);
            // 
            // ultraButtonZero
            // 
            this.ultraButtonZero.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance1.Image = global::Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.L_Det_Zero_N;
            this.ultraButtonZero.Appearance = appearance1;
            this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.HotTrackAppearance = appearance2;
            this.ultraButtonZero.ImageSize = new System.Drawing.Size(39, 35);
            resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
            this.ultraButtonZero.Name = "ultraButtonZero";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.PressedAppearance = appearance3;
            this.ultraButtonZero.ShowFocusRect = false;
            this.ultraButtonZero.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
            this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
            // 
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal1, "monitSignal1");
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-3, 0);
            this.monitSignal1.LabelSize = new System.Drawing.Size(71, 33);
            this.monitSignal1.Name = "monitSignal1";
            // 
            // wavelengthControl1
            // 
            this.wavelengthControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl1.DataBindings.Add(new System.Windows.Forms.Binding("EmText", this.bindingSource, "Em1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.wavelengthControl1.DataBindings.Add(new System.Windows.Forms.Binding("ExText", this.bindingSource, "Ex1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.wavelengthControl1.EmText = "000";
            this.wavelengthControl1.ExText = "000";
            resources.ApplyResources(this.wavelengthControl1, "wavelengthControl1");
            this.wavelengthControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl1.Name = "wavelengthControl1";
            this.wavelengthControl1.Selected = false;
            this.wavelengthControl1.Click += new System.EventHandler(this.wavelengthControl1_Click);
            // 
            // L_FldNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.wavelengthControl1);
            this.Controls.Add(this.monitSignal1);
            this.Controls.Add(this.ultraButtonZero);
            this.Controls.Add(this.lampControl);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "L_FldNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private UltraLabel ultraLabelModelName;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraPictureBox ultraPictureBox1;
        private UltraButton ultraButtonZero;
        private MonitControl monitSignal1;
        private L_WavelengthControl wavelengthControl1;
        private L_LampControl lampControl;
    }
}
