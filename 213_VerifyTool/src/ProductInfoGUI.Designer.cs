namespace VerifyTool
{
    partial class ProductInfoGUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductInfoGUI));
            this._lbProductName = new System.Windows.Forms.Label();
            this._txProductName = new System.Windows.Forms.TextBox();
            this._lbSerialNo = new System.Windows.Forms.Label();
            this._txSerialNo = new System.Windows.Forms.TextBox();
            this._btInputNo = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._btOK = new System.Windows.Forms.Button();
            this._lbVersion = new System.Windows.Forms.Label();
            this._txVersion = new System.Windows.Forms.TextBox();
            this._errorSerialNo = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorSerialNo)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbProductName
            // 
            resources.ApplyResources(this._lbProductName, "_lbProductName");
            this._lbProductName.Name = "_lbProductName";
            // 
            // _txProductName
            // 
            resources.ApplyResources(this._txProductName, "_txProductName");
            this._txProductName.Name = "_txProductName";
            this._txProductName.ReadOnly = true;
            this._txProductName.TabStop = false;
            // 
            // _lbSerialNo
            // 
            resources.ApplyResources(this._lbSerialNo, "_lbSerialNo");
            this._lbSerialNo.Name = "_lbSerialNo";
            // 
            // _txSerialNo
            // 
            resources.ApplyResources(this._txSerialNo, "_txSerialNo");
            this._txSerialNo.Name = "_txSerialNo";
            // 
            // _btInputNo
            // 
            resources.ApplyResources(this._btInputNo, "_btInputNo");
            this._btInputNo.Name = "_btInputNo";
            this._btInputNo.UseVisualStyleBackColor = true;
            this._btInputNo.Click += new System.EventHandler(this._btInputNo_Click);
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.Name = "_btOK";
            this._btOK.UseVisualStyleBackColor = true;
            this._btOK.Click += new System.EventHandler(this._btDone_Click);
            // 
            // _lbVersion
            // 
            resources.ApplyResources(this._lbVersion, "_lbVersion");
            this._lbVersion.Name = "_lbVersion";
            // 
            // _txVersion
            // 
            resources.ApplyResources(this._txVersion, "_txVersion");
            this._txVersion.Name = "_txVersion";
            this._txVersion.ReadOnly = true;
            this._txVersion.TabStop = false;
            // 
            // _errorSerialNo
            // 
            this._errorSerialNo.ContainerControl = this;
            // 
            // ProductInfoGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._txVersion);
            this.Controls.Add(this._lbVersion);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btInputNo);
            this.Controls.Add(this._txSerialNo);
            this.Controls.Add(this._lbSerialNo);
            this.Controls.Add(this._txProductName);
            this.Controls.Add(this._lbProductName);
            this.Name = "ProductInfoGUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorSerialNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _lbProductName;
        private System.Windows.Forms.TextBox _txProductName;
        private System.Windows.Forms.Label _lbSerialNo;
        private System.Windows.Forms.TextBox _txSerialNo;
        private System.Windows.Forms.Button _btInputNo;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOK;
        private System.Windows.Forms.Label _lbVersion;
        private System.Windows.Forms.TextBox _txVersion;
        private System.Windows.Forms.ErrorProvider _errorSerialNo;
    }
}
