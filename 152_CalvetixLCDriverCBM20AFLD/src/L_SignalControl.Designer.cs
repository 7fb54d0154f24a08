namespace Calvetix.LCDriver.CBM20A.FLD
{
    partial class L_SignalControl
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
            this.ultraPanelL1 = new Infragistics.Win.Misc.UltraPanel();
            this.wavelengthControl1 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl();
            this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelR1 = new Infragistics.Win.Misc.UltraPanel();
            this.wavelengthControl2 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl();
            this.monitSignal2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelL2 = new Infragistics.Win.Misc.UltraPanel();
            this.wavelengthControl2_2 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl_4ch();
            this.wavelengthControl1_2 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl_4ch();
            this.monitSignal2_2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.monitSignal1_2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelR2 = new Infragistics.Win.Misc.UltraPanel();
            this.wavelengthControl4 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl_4ch();
            this.wavelengthControl3 = new Calvetix.LCDriver.CBM20A.FLD.L_WavelengthControl_4ch();
            this.monitSignal4 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.monitSignal3 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabelCh4_2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCh4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelL1.ClientArea.SuspendLayout();
            this.ultraPanelL1.SuspendLayout();
            this.ultraPanelR1.ClientArea.SuspendLayout();
            this.ultraPanelR1.SuspendLayout();
            this.ultraPanelL2.ClientArea.SuspendLayout();
            this.ultraPanelL2.SuspendLayout();
            this.ultraPanelR2.ClientArea.SuspendLayout();
            this.ultraPanelR2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelL1
            // 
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
            this.ultraPanelL1.Size = new System.Drawing.Size(174, 57);
            this.ultraPanelL1.TabIndex = 0;
            // 
            // wavelengthControl1
            // 
            this.wavelengthControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl1.EmText = "000";
            this.wavelengthControl1.ExText = "000";
            this.wavelengthControl1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl1.Location = new System.Drawing.Point(79, 23);
            this.wavelengthControl1.Name = "wavelengthControl1";
            this.wavelengthControl1.Selected = false;
            this.wavelengthControl1.Size = new System.Drawing.Size(92, 30);
            this.wavelengthControl1.TabIndex = 3;
            this.wavelengthControl1.Click += new System.EventHandler(this.wavelengthControl1_Click);
            // 
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-3, 0);
            this.monitSignal1.LabelSize = new System.Drawing.Size(71, 33);
            this.monitSignal1.Location = new System.Drawing.Point(3, 21);
            this.monitSignal1.Name = "monitSignal1";
            this.monitSignal1.Size = new System.Drawing.Size(66, 33);
            this.monitSignal1.TabIndex = 2;
            this.monitSignal1.Text = "000.0";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(66, 23);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(16, 28);
            this.ultraLabel13.TabIndex = 1;
            this.ultraLabel13.Text = "/";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(4, 1);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(36, 22);
            this.ultraLabel14.TabIndex = 0;
            this.ultraLabel14.Text = "Ch1";
            // 
            // ultraPanelR1
            // 
            // 
            // ultraPanelR1.ClientArea
            // 
            this.ultraPanelR1.ClientArea.Controls.Add(this.wavelengthControl2);
            this.ultraPanelR1.ClientArea.Controls.Add(this.monitSignal2);
            this.ultraPanelR1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanelR1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelR1.Location = new System.Drawing.Point(174, 0);
            this.ultraPanelR1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelR1.Name = "ultraPanelR1";
            this.ultraPanelR1.Size = new System.Drawing.Size(174, 57);
            this.ultraPanelR1.TabIndex = 1;
            // 
            // wavelengthControl2
            // 
            this.wavelengthControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl2.EmText = "000";
            this.wavelengthControl2.ExText = "000";
            this.wavelengthControl2.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl2.Location = new System.Drawing.Point(79, 23);
            this.wavelengthControl2.Name = "wavelengthControl2";
            this.wavelengthControl2.Selected = false;
            this.wavelengthControl2.Size = new System.Drawing.Size(92, 30);
            this.wavelengthControl2.TabIndex = 3;
            this.wavelengthControl2.Click += new System.EventHandler(this.wavelengthControl2_Click);
            // 
            // monitSignal2
            // 
            this.monitSignal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal2.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal2.LabelLocation = new System.Drawing.Point(-3, 0);
            this.monitSignal2.LabelSize = new System.Drawing.Size(71, 33);
            this.monitSignal2.Location = new System.Drawing.Point(3, 21);
            this.monitSignal2.Name = "monitSignal2";
            this.monitSignal2.Size = new System.Drawing.Size(66, 33);
            this.monitSignal2.TabIndex = 2;
            this.monitSignal2.Text = "000.0";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(66, 23);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(16, 28);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "/";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(4, 1);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 22);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Ch2";
            // 
            // ultraPanelL2
            // 
            // 
            // ultraPanelL2.ClientArea
            // 
            this.ultraPanelL2.ClientArea.Controls.Add(this.wavelengthControl2_2);
            this.ultraPanelL2.ClientArea.Controls.Add(this.wavelengthControl1_2);
            this.ultraPanelL2.ClientArea.Controls.Add(this.monitSignal2_2);
            this.ultraPanelL2.ClientArea.Controls.Add(this.monitSignal1_2);
            this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanelL2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanelL2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanelL2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelL2.Name = "ultraPanelL2";
            this.ultraPanelL2.Size = new System.Drawing.Size(174, 57);
            this.ultraPanelL2.TabIndex = 3;
            // 
            // wavelengthControl2_2
            // 
            this.wavelengthControl2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl2_2.EmText = "000";
            this.wavelengthControl2_2.ExText = "000";
            this.wavelengthControl2_2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl2_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl2_2.Location = new System.Drawing.Point(93, 28);
            this.wavelengthControl2_2.Name = "wavelengthControl2_2";
            this.wavelengthControl2_2.Selected = false;
            this.wavelengthControl2_2.Size = new System.Drawing.Size(78, 25);
            this.wavelengthControl2_2.TabIndex = 7;
            this.wavelengthControl2_2.Click += new System.EventHandler(this.wavelengthControl2_2_Click);
            // 
            // wavelengthControl1_2
            // 
            this.wavelengthControl1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl1_2.EmText = "000";
            this.wavelengthControl1_2.ExText = "000";
            this.wavelengthControl1_2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl1_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl1_2.Location = new System.Drawing.Point(93, 0);
            this.wavelengthControl1_2.Name = "wavelengthControl1_2";
            this.wavelengthControl1_2.Selected = false;
            this.wavelengthControl1_2.Size = new System.Drawing.Size(78, 25);
            this.wavelengthControl1_2.TabIndex = 5;
            this.wavelengthControl1_2.Click += new System.EventHandler(this.wavelengthControl1_2_Click);
            // 
            // monitSignal2_2
            // 
            this.monitSignal2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal2_2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal2_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal2_2.LabelLocation = new System.Drawing.Point(-8, -2);
            this.monitSignal2_2.LabelSize = new System.Drawing.Size(63, 28);
            this.monitSignal2_2.Location = new System.Drawing.Point(33, 28);
            this.monitSignal2_2.Name = "monitSignal2_2";
            this.monitSignal2_2.Size = new System.Drawing.Size(53, 25);
            this.monitSignal2_2.TabIndex = 6;
            this.monitSignal2_2.Text = "000.0";
            // 
            // monitSignal1_2
            // 
            this.monitSignal1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1_2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal1_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1_2.LabelLocation = new System.Drawing.Point(-8, -2);
            this.monitSignal1_2.LabelSize = new System.Drawing.Size(63, 28);
            this.monitSignal1_2.Location = new System.Drawing.Point(33, 0);
            this.monitSignal1_2.Name = "monitSignal1_2";
            this.monitSignal1_2.Size = new System.Drawing.Size(53, 25);
            this.monitSignal1_2.TabIndex = 4;
            this.monitSignal1_2.Text = "000.0";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(84, 29);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "/";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(4, 30);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(36, 22);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Ch2";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(84, 1);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel5.TabIndex = 1;
            this.ultraLabel5.Text = "/";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(4, 2);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(36, 22);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Ch1";
            // 
            // ultraPanelR2
            // 
            // 
            // ultraPanelR2.ClientArea
            // 
            this.ultraPanelR2.ClientArea.Controls.Add(this.wavelengthControl4);
            this.ultraPanelR2.ClientArea.Controls.Add(this.wavelengthControl3);
            this.ultraPanelR2.ClientArea.Controls.Add(this.monitSignal4);
            this.ultraPanelR2.ClientArea.Controls.Add(this.monitSignal3);
            this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabelCh4_2);
            this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabelCh4);
            this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanelR2.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanelR2.Location = new System.Drawing.Point(174, 0);
            this.ultraPanelR2.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanelR2.Name = "ultraPanelR2";
            this.ultraPanelR2.Size = new System.Drawing.Size(174, 57);
            this.ultraPanelR2.TabIndex = 4;
            // 
            // wavelengthControl4
            // 
            this.wavelengthControl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl4.EmText = "000";
            this.wavelengthControl4.ExText = "000";
            this.wavelengthControl4.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl4.Location = new System.Drawing.Point(93, 28);
            this.wavelengthControl4.Name = "wavelengthControl4";
            this.wavelengthControl4.Selected = false;
            this.wavelengthControl4.Size = new System.Drawing.Size(78, 25);
            this.wavelengthControl4.TabIndex = 7;
            this.wavelengthControl4.Click += new System.EventHandler(this.wavelengthControl4_Click);
            // 
            // wavelengthControl3
            // 
            this.wavelengthControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.wavelengthControl3.EmText = "000";
            this.wavelengthControl3.ExText = "000";
            this.wavelengthControl3.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wavelengthControl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.wavelengthControl3.Location = new System.Drawing.Point(93, 0);
            this.wavelengthControl3.Name = "wavelengthControl3";
            this.wavelengthControl3.Selected = false;
            this.wavelengthControl3.Size = new System.Drawing.Size(78, 25);
            this.wavelengthControl3.TabIndex = 5;
            this.wavelengthControl3.Click += new System.EventHandler(this.wavelengthControl3_Click);
            // 
            // monitSignal4
            // 
            this.monitSignal4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal4.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal4.LabelLocation = new System.Drawing.Point(-8, -2);
            this.monitSignal4.LabelSize = new System.Drawing.Size(63, 28);
            this.monitSignal4.Location = new System.Drawing.Point(33, 28);
            this.monitSignal4.Name = "monitSignal4";
            this.monitSignal4.Size = new System.Drawing.Size(53, 25);
            this.monitSignal4.TabIndex = 6;
            this.monitSignal4.Text = "000.0";
            // 
            // monitSignal3
            // 
            this.monitSignal3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal3.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitSignal3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal3.LabelLocation = new System.Drawing.Point(-8, -2);
            this.monitSignal3.LabelSize = new System.Drawing.Size(63, 28);
            this.monitSignal3.Location = new System.Drawing.Point(33, 0);
            this.monitSignal3.Name = "monitSignal3";
            this.monitSignal3.Size = new System.Drawing.Size(53, 25);
            this.monitSignal3.TabIndex = 4;
            this.monitSignal3.Text = "000.0";
            // 
            // ultraLabelCh4_2
            // 
            this.ultraLabelCh4_2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelCh4_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelCh4_2.Location = new System.Drawing.Point(84, 29);
            this.ultraLabelCh4_2.Name = "ultraLabelCh4_2";
            this.ultraLabelCh4_2.Size = new System.Drawing.Size(14, 22);
            this.ultraLabelCh4_2.TabIndex = 3;
            this.ultraLabelCh4_2.Text = "/";
            // 
            // ultraLabelCh4
            // 
            this.ultraLabelCh4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelCh4.Location = new System.Drawing.Point(4, 30);
            this.ultraLabelCh4.Name = "ultraLabelCh4";
            this.ultraLabelCh4.Size = new System.Drawing.Size(36, 22);
            this.ultraLabelCh4.TabIndex = 2;
            this.ultraLabelCh4.Text = "Ch4";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(84, 1);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel7.TabIndex = 1;
            this.ultraLabel7.Text = "/";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(4, 2);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(36, 22);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Ch3";
            // 
            // L_SignalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPanelR2);
            this.Controls.Add(this.ultraPanelL2);
            this.Controls.Add(this.ultraPanelR1);
            this.Controls.Add(this.ultraPanelL1);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "L_SignalControl";
            this.Size = new System.Drawing.Size(348, 57);
            this.ultraPanelL1.ClientArea.ResumeLayout(false);
            this.ultraPanelL1.ResumeLayout(false);
            this.ultraPanelR1.ClientArea.ResumeLayout(false);
            this.ultraPanelR1.ResumeLayout(false);
            this.ultraPanelL2.ClientArea.ResumeLayout(false);
            this.ultraPanelL2.ResumeLayout(false);
            this.ultraPanelR2.ClientArea.ResumeLayout(false);
            this.ultraPanelR2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanelL1;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraPanel ultraPanelR1;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private L_WavelengthControl wavelengthControl1;
        private L_WavelengthControl wavelengthControl2;
        private Infragistics.Win.Misc.UltraPanel ultraPanelL2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal2_2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal1_2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private L_WavelengthControl_4ch wavelengthControl2_2;
        private L_WavelengthControl_4ch wavelengthControl1_2;
        private Infragistics.Win.Misc.UltraPanel ultraPanelR2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal4;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitSignal3;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCh4_2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCh4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private L_WavelengthControl_4ch wavelengthControl4;
        private L_WavelengthControl_4ch wavelengthControl3;
    }
}
