namespace Calvetix.BELRARO.CBM20A.Oven {
    partial class L_ValveControl {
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
            this.rvIconL = new Calvetix.BELRARO.CBM20A.Oven.L_RVIconControl();
            this.rvIconR = new Calvetix.BELRARO.CBM20A.Oven.L_RVIconControl();
            this.columnIcon = new Calvetix.BELRARO.CBM20A.Oven.L_ColumnIconControl();
            this.SuspendLayout();
            // 
            // rvIconL
            // 
            this.rvIconL.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rvIconL.Location = new System.Drawing.Point(0, 0);
            this.rvIconL.LR = Calvetix.BELRARO.CBM20A.Oven.L_RVIconControl.EnumLRType.L;
            this.rvIconL.Name = "rvIconL";
            this.rvIconL.Selected = false;
            this.rvIconL.Size = new System.Drawing.Size(68, 68);
            this.rvIconL.TabIndex = 0;
            this.rvIconL.ValvePosition = 0;
            this.rvIconL.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
            this.rvIconL.Click += new System.EventHandler(this.rvIconL_Click);
            // 
            // rvIconR
            // 
            this.rvIconR.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rvIconR.Location = new System.Drawing.Point(73, 0);
            this.rvIconR.LR = Calvetix.BELRARO.CBM20A.Oven.L_RVIconControl.EnumLRType.R;
            this.rvIconR.Name = "rvIconR";
            this.rvIconR.Selected = false;
            this.rvIconR.Size = new System.Drawing.Size(68, 68);
            this.rvIconR.TabIndex = 1;
            this.rvIconR.ValvePosition = 0;
            this.rvIconR.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
            this.rvIconR.Click += new System.EventHandler(this.rvIconR_Click);
            // 
            // columnIcon
            // 
            this.columnIcon.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.columnIcon.Location = new System.Drawing.Point(0, 0);
            this.columnIcon.Name = "columnIcon";
            this.columnIcon.Selected = false;
            this.columnIcon.Size = new System.Drawing.Size(205, 48);
            this.columnIcon.TabIndex = 2;
            this.columnIcon.ValvePosition = 0;
            this.columnIcon.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
            this.columnIcon.Click += new System.EventHandler(this.columnIcon_Click);
            // 
            // L_ValveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.columnIcon);
            this.Controls.Add(this.rvIconR);
            this.Controls.Add(this.rvIconL);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "L_ValveControl";
            this.Size = new System.Drawing.Size(205, 68);
            this.ResumeLayout(false);

        }

        #endregion

        private L_RVIconControl rvIconL;
        private L_RVIconControl rvIconR;
        private L_ColumnIconControl columnIcon;
    }
}
