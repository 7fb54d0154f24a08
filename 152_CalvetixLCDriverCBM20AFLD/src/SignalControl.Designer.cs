namespace Calvetix.LCDriver.CBM20A.FLD {
    partial class SignalControl {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.ultraPanelR2 = new Infragistics.Win.Misc.UltraPanel();
			this.wavelengthControl4 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl_4ch();
			this.monitSignal4 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.wavelengthControl3 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl_4ch();
			this.monitSignal3 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.ultraLabelCh4_2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelCh4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelR1 = new Infragistics.Win.Misc.UltraPanel();
			this.wavelengthControl2 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl();
			this.monitSignal2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelL2 = new Infragistics.Win.Misc.UltraPanel();
			this.wavelengthControl2_2 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl_4ch();
			this.monitSignal2_2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.wavelengthControl1_2 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl_4ch();
			this.monitSignal1_2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelL1 = new Infragistics.Win.Misc.UltraPanel();
			this.wavelengthControl1 = new Calvetix.LCDriver.CBM20A.FLD.WavelengthControl();
			this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelR2.ClientArea.SuspendLayout();
			this.ultraPanelR2.SuspendLayout();
			this.ultraPanelR1.ClientArea.SuspendLayout();
			this.ultraPanelR1.SuspendLayout();
			this.ultraPanelL2.ClientArea.SuspendLayout();
			this.ultraPanelL2.SuspendLayout();
			this.ultraPanelL1.ClientArea.SuspendLayout();
			this.ultraPanelL1.SuspendLayout();
            this.SuspendLayout();
			#region ultraPanelR2
			// 
			// ultraPanelR2.ClientArea
			// 
			this.ultraPanelR2.ClientArea.Controls.Add(this.wavelengthControl4);
			this.ultraPanelR2.ClientArea.Controls.Add(this.monitSignal4);
			this.ultraPanelR2.ClientArea.Controls.Add(this.wavelengthControl3);
			this.ultraPanelR2.ClientArea.Controls.Add(this.monitSignal3);
			this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabelCh4_2);
			this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabelCh4);
			this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabel7);
			this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanelR2.Location = new System.Drawing.Point(125, 0);
            this.ultraPanelR2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelR2.Name = "ultraPanelR2";
            this.ultraPanelR2.Size = new System.Drawing.Size(125, 41);
            this.ultraPanelR2.TabIndex = 3;
			#region wavelengthControl4
            // 
            // wavelengthControl4
            // 
            this.wavelengthControl4.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl4.EmText = "000";
            this.wavelengthControl4.ExText = "000";
            this.wavelengthControl4.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.wavelengthControl4.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl4.Location = new System.Drawing.Point(67, 20);
            this.wavelengthControl4.Name = "wavelengthControl4";
            this.wavelengthControl4.Selected = false;
            this.wavelengthControl4.Size = new System.Drawing.Size(58, 18);
            this.wavelengthControl4.TabIndex = 7;
            this.wavelengthControl4.Click += new System.EventHandler(this.wavelengthControl4_Click);
			#endregion //wavelengthControl4
			#region monitSignal4
            // 
            // monitSignal4
            // 
            this.monitSignal4.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal4.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.monitSignal4.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal4.LabelLocation = new System.Drawing.Point(-6, -1);
            this.monitSignal4.LabelSize = new System.Drawing.Size(47, 21);
            this.monitSignal4.Location = new System.Drawing.Point(22, 20);
            this.monitSignal4.Name = "monitSignal4";
            this.monitSignal4.Size = new System.Drawing.Size(39, 18);
            this.monitSignal4.TabIndex = 6;
            this.monitSignal4.Text = "000.0";
			#endregion //monitSignal4
			#region wavelengthControl3
            // 
            // wavelengthControl3
            // 
            this.wavelengthControl3.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl3.EmText = "000";
            this.wavelengthControl3.ExText = "000";
            this.wavelengthControl3.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.wavelengthControl3.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl3.Location = new System.Drawing.Point(67, 0);
            this.wavelengthControl3.Name = "wavelengthControl3";
            this.wavelengthControl3.Selected = false;
            this.wavelengthControl3.Size = new System.Drawing.Size(58, 18);
            this.wavelengthControl3.TabIndex = 5;
            this.wavelengthControl3.Click += new System.EventHandler(this.wavelengthControl3_Click);
			#endregion //wavelengthControl3
			#region monitSignal3
            // 
            // monitSignal3
            // 
            this.monitSignal3.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal3.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.monitSignal3.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal3.LabelLocation = new System.Drawing.Point(-6, -1);
            this.monitSignal3.LabelSize = new System.Drawing.Size(47, 21);
            this.monitSignal3.Location = new System.Drawing.Point(22, 0);
            this.monitSignal3.Name = "monitSignal3";
            this.monitSignal3.Size = new System.Drawing.Size(39, 18);
            this.monitSignal3.TabIndex = 4;
            this.monitSignal3.Text = "000.0";
			#endregion //monitSignal3
			#region ultraLabelCh4_2
            // 
            // ultraLabelCh4_2
            // 
            this.ultraLabelCh4_2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelCh4_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelCh4_2.Location = new System.Drawing.Point(60, 21);
            this.ultraLabelCh4_2.Name = "ultraLabelCh4_2";
            this.ultraLabelCh4_2.Size = new System.Drawing.Size(10, 20);
            this.ultraLabelCh4_2.TabIndex = 3;
            this.ultraLabelCh4_2.Text = "/";
			#endregion //ultraLabelCh4_2
			#region ultraLabelCh4
            // 
            // ultraLabelCh4
            // 
            this.ultraLabelCh4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelCh4.Location = new System.Drawing.Point(0, 21);
            this.ultraLabelCh4.Name = "ultraLabelCh4";
            this.ultraLabelCh4.Size = new System.Drawing.Size(26, 17);
            this.ultraLabelCh4.TabIndex = 2;
            this.ultraLabelCh4.Text = "Ch4";
			#endregion //ultraLabelCh4
			#region ultraLabel7
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(60, 1);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(10, 20);
            this.ultraLabel7.TabIndex = 1;
            this.ultraLabel7.Text = "/";
			#endregion //ultraLabel7
			#region ultraLabel8
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(0, 1);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Ch3";
			#endregion //ultraLabel8
			#endregion //ultraPanelR2
			#region ultraPanelR1
			// 
			// ultraPanelR1.ClientArea
			// 
			this.ultraPanelR1.ClientArea.Controls.Add(this.wavelengthControl2);
			this.ultraPanelR1.ClientArea.Controls.Add(this.monitSignal2);
			this.ultraPanelR1.ClientArea.Controls.Add(this.ultraLabel4);
			this.ultraPanelR1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelR1.Location = new System.Drawing.Point(125, 0);
            this.ultraPanelR1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelR1.Name = "ultraPanelR1";
            this.ultraPanelR1.Size = new System.Drawing.Size(125, 41);
            this.ultraPanelR1.TabIndex = 1;
			#region wavelengthControl2
            // 
            // wavelengthControl2
            // 
            this.wavelengthControl2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl2.EmText = "000";
            this.wavelengthControl2.ExText = "000";
            this.wavelengthControl2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.wavelengthControl2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl2.Location = new System.Drawing.Point(55, 16);
            this.wavelengthControl2.Name = "wavelengthControl2";
            this.wavelengthControl2.Selected = false;
            this.wavelengthControl2.Size = new System.Drawing.Size(68, 22);
            this.wavelengthControl2.TabIndex = 3;
            this.wavelengthControl2.Click += new System.EventHandler(this.wavelengthControl2_Click);
			#endregion //wavelengthControl2
			#region monitSignal2
            // 
            // monitSignal2
            // 
            this.monitSignal2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.monitSignal2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal2.LabelLocation = new System.Drawing.Point(-6, 0);
            this.monitSignal2.LabelSize = new System.Drawing.Size(55, 24);
            this.monitSignal2.Location = new System.Drawing.Point(-1, 16);
            this.monitSignal2.Name = "monitSignal2";
            this.monitSignal2.Size = new System.Drawing.Size(48, 22);
            this.monitSignal2.TabIndex = 2;
            this.monitSignal2.Text = "000.0";
			#endregion //monitSignal2
			#region ultraLabel4
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(45, 17);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(10, 20);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "/";
			#endregion //ultraLabel4
			#region ultraLabel1
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Ch2";
			#endregion //ultraLabel1
			#endregion //ultraPanelR1
			#region ultraPanelL2
			// 
			// ultraPanelL2.ClientArea
			// 
			this.ultraPanelL2.ClientArea.Controls.Add(this.wavelengthControl2_2);
			this.ultraPanelL2.ClientArea.Controls.Add(this.monitSignal2_2);
			this.ultraPanelL2.ClientArea.Controls.Add(this.wavelengthControl1_2);
			this.ultraPanelL2.ClientArea.Controls.Add(this.monitSignal1_2);
			this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel10);
			this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel9);
			this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel5);
			this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanelL2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelL2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelL2.Name = "ultraPanelL2";
            this.ultraPanelL2.Size = new System.Drawing.Size(125, 41);
            this.ultraPanelL2.TabIndex = 2;
			#region wavelengthControl2_2
            // 
            // wavelengthControl2_2
            // 
            this.wavelengthControl2_2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl2_2.EmText = "000";
            this.wavelengthControl2_2.ExText = "000";
            this.wavelengthControl2_2.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.wavelengthControl2_2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl2_2.Location = new System.Drawing.Point(67, 20);
            this.wavelengthControl2_2.Name = "wavelengthControl2_2";
            this.wavelengthControl2_2.Selected = false;
            this.wavelengthControl2_2.Size = new System.Drawing.Size(58, 18);
            this.wavelengthControl2_2.TabIndex = 7;
            this.wavelengthControl2_2.Click += new System.EventHandler(this.wavelengthControl2_2_Click);
			#endregion //wavelengthControl2_2
			#region monitSignal2_2
            // 
            // monitSignal2_2
            // 
            this.monitSignal2_2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal2_2.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.monitSignal2_2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal2_2.LabelLocation = new System.Drawing.Point(-6, -1);
            this.monitSignal2_2.LabelSize = new System.Drawing.Size(47, 21);
            this.monitSignal2_2.Location = new System.Drawing.Point(22, 20);
            this.monitSignal2_2.Name = "monitSignal2_2";
            this.monitSignal2_2.Size = new System.Drawing.Size(39, 18);
            this.monitSignal2_2.TabIndex = 6;
            this.monitSignal2_2.Text = "000.0";
			#endregion //monitSignal2_2
			#region wavelengthControl1_2
            // 
            // wavelengthControl1_2
            // 
            this.wavelengthControl1_2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl1_2.EmText = "000";
            this.wavelengthControl1_2.ExText = "000";
            this.wavelengthControl1_2.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.wavelengthControl1_2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl1_2.Location = new System.Drawing.Point(67, 0);
            this.wavelengthControl1_2.Name = "wavelengthControl1_2";
            this.wavelengthControl1_2.Selected = false;
            this.wavelengthControl1_2.Size = new System.Drawing.Size(58, 18);
            this.wavelengthControl1_2.TabIndex = 5;
            this.wavelengthControl1_2.Click += new System.EventHandler(this.wavelengthControl1_2_Click);
			#endregion //wavelengthControl1_2
			#region monitSignal1_2
            // 
            // monitSignal1_2
            // 
            this.monitSignal1_2.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal1_2.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.monitSignal1_2.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal1_2.LabelLocation = new System.Drawing.Point(-6, -1);
            this.monitSignal1_2.LabelSize = new System.Drawing.Size(47, 21);
            this.monitSignal1_2.Location = new System.Drawing.Point(22, 0);
            this.monitSignal1_2.Name = "monitSignal1_2";
            this.monitSignal1_2.Size = new System.Drawing.Size(39, 18);
            this.monitSignal1_2.TabIndex = 4;
            this.monitSignal1_2.Text = "000.0";
			#endregion //monitSignal1_2
			#region ultraLabel10
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(60, 21);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(10, 20);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "/";
			#endregion //ultraLabel10
			#region ultraLabel9
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 21);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Ch2";
			#endregion //ultraLabel9
			#region ultraLabel5
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(60, 1);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(10, 20);
            this.ultraLabel5.TabIndex = 1;
            this.ultraLabel5.Text = "/";
			#endregion //ultraLabel5
			#region ultraLabel6
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(0, 1);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Ch1";
			#endregion //ultraLabel6
			#endregion //ultraPanelL2
			#region ultraPanelL1
			// 
			// ultraPanelL1.ClientArea
			// 
			this.ultraPanelL1.ClientArea.Controls.Add(this.wavelengthControl1);
			this.ultraPanelL1.ClientArea.Controls.Add(this.monitSignal1);
			this.ultraPanelL1.ClientArea.Controls.Add(this.ultraLabel13);
			this.ultraPanelL1.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanelL1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelL1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelL1.Name = "ultraPanelL1";
            this.ultraPanelL1.Size = new System.Drawing.Size(125, 41);
            this.ultraPanelL1.TabIndex = 0;
			#region wavelengthControl1
            // 
            // wavelengthControl1
            // 
            this.wavelengthControl1.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.wavelengthControl1.EmText = "000";
            this.wavelengthControl1.ExText = "000";
            this.wavelengthControl1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.wavelengthControl1.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.wavelengthControl1.Location = new System.Drawing.Point(55, 16);
            this.wavelengthControl1.Name = "wavelengthControl1";
            this.wavelengthControl1.Selected = false;
            this.wavelengthControl1.Size = new System.Drawing.Size(68, 22);
            this.wavelengthControl1.TabIndex = 3;
            this.wavelengthControl1.Click += new System.EventHandler(this.wavelengthControl1_Click);
			#endregion //wavelengthControl1
			#region monitSignal1
            // 
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.monitSignal1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(13,103,172);
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-6, 0);
            this.monitSignal1.LabelSize = new System.Drawing.Size(55, 24);
            this.monitSignal1.Location = new System.Drawing.Point(-1, 16);
            this.monitSignal1.Name = "monitSignal1";
            this.monitSignal1.Size = new System.Drawing.Size(48, 22);
            this.monitSignal1.TabIndex = 2;
            this.monitSignal1.Text = "000.0";
			#endregion //monitSignal1
			#region ultraLabel13
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(45, 17);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(10, 20);
            this.ultraLabel13.TabIndex = 1;
            this.ultraLabel13.Text = "/";
			#endregion //ultraLabel13
			#region ultraLabel14
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(26, 17);
            this.ultraLabel14.TabIndex = 0;
            this.ultraLabel14.Text = "Ch1";
			#endregion //ultraLabel14
			#endregion //ultraPanelL1
			#region SignalControl
// 
            // SignalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222,224,227);
            this.Controls.Add(this.ultraPanelR2);
            this.Controls.Add(this.ultraPanelL2);
            this.Controls.Add(this.ultraPanelR1);
            this.Controls.Add(this.ultraPanelL1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SignalControl";
            this.Size = new System.Drawing.Size(250, 41);
            this.ultraPanelR2.ClientArea.ResumeLayout(false);
            this.ultraPanelR2.ResumeLayout(false);
            this.ultraPanelR1.ClientArea.ResumeLayout(false);
            this.ultraPanelR1.ResumeLayout(false);
            this.ultraPanelL2.ClientArea.ResumeLayout(false);
            this.ultraPanelL2.ResumeLayout(false);
            this.ultraPanelL1.ClientArea.ResumeLayout(false);
            this.ultraPanelL1.ResumeLayout(false);
            this.ResumeLayout(false);
            #endregion //SignalControl
        }

		#endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanelR1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanelL2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanelR2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCh4_2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCh4;
        private Infragistics.Win.Misc.UltraPanel ultraPanelL1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private CommonUI.MonitControl monitSignal1;
		private WavelengthControl wavelengthControl1;
		private CommonUI.MonitControl monitSignal2;
		private WavelengthControl wavelengthControl2;
		private CommonUI.MonitControl monitSignal1_2;
        private WavelengthControl_4ch wavelengthControl1_2;
        private CommonUI.MonitControl monitSignal2_2;
        private WavelengthControl_4ch wavelengthControl2_2;
        private CommonUI.MonitControl monitSignal3;
        private WavelengthControl_4ch wavelengthControl3;
		private CommonUI.MonitControl monitSignal4;
        private WavelengthControl_4ch wavelengthControl4;
    }
}
