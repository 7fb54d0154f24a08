using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    partial class ValveControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.rvIconL = new Calvetix.BELRARO.CBM20A.Oven.RVIconControl();
            this.rvIconR = new Calvetix.BELRARO.CBM20A.Oven.RVIconControl();
            this.columnIcon = new Calvetix.BELRARO.CBM20A.Oven.ColumnIconControl();
            this.SuspendLayout();
            // 
            // rvIconL
            // 
            this.rvIconL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rvIconL.Location = new System.Drawing.Point(0, 0);
            this.rvIconL.LR = Calvetix.BELRARO.CBM20A.Oven.RVIconControl.EnumLRType.L;
            this.rvIconL.Name = "rvIconL";
            this.rvIconL.Selected = false;
            this.rvIconL.Size = new System.Drawing.Size(50, 49);
            this.rvIconL.TabIndex = 0;
            this.rvIconL.ValvePosition = 0;
            this.rvIconL.ValveType = EnumOvenValveType.FCV12AH;
            this.rvIconL.Click += new System.EventHandler(this.rvIconL_Click);
            // 
            // rvIconR
            // 
            this.rvIconR.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rvIconR.Location = new System.Drawing.Point(53, 0);
            this.rvIconR.LR = Calvetix.BELRARO.CBM20A.Oven.RVIconControl.EnumLRType.R;
            this.rvIconR.Name = "rvIconR";
            this.rvIconR.Selected = false;
            this.rvIconR.Size = new System.Drawing.Size(50, 49);
            this.rvIconR.TabIndex = 1;
            this.rvIconR.ValvePosition = 0;
            this.rvIconR.ValveType = EnumOvenValveType.FCV12AH;
            this.rvIconR.Click += new System.EventHandler(this.rvIconR_Click);
            // 
            // columnIcon
            // 
            this.columnIcon.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.columnIcon.Location = new System.Drawing.Point(0, 0);
            this.columnIcon.Name = "columnIcon";
            this.columnIcon.Selected = false;
            this.columnIcon.Size = new System.Drawing.Size(149, 35);
            this.columnIcon.TabIndex = 2;
            this.columnIcon.ValvePosition = 0;
            this.columnIcon.ValveType = EnumOvenValveType.FCV12AH;
            this.columnIcon.Click += new System.EventHandler(this.columnIcon_Click);
            // 
            // ValveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.columnIcon);
            this.Controls.Add(this.rvIconR);
            this.Controls.Add(this.rvIconL);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ValveControl";
            this.Size = new System.Drawing.Size(149, 49);
            this.ResumeLayout(false);

        }

        #endregion

        private RVIconControl rvIconL;
        private RVIconControl rvIconR;
        private ColumnIconControl columnIcon;
    }
}
