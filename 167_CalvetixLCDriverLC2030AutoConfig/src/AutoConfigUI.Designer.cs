using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    partial class AutoConfigUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。false の場合は、アンマネージ リソースを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance ap = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfigUI));
            this._ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._errorAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraMaskedEditIPAddress
            // 
            ap.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this._ultraMaskedEditIPAddress.Appearance = ap;
            this._ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this._ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this._ultraMaskedEditIPAddress, "_ultraMaskedEditIPAddress");
            this._ultraMaskedEditIPAddress.Name = "_ultraMaskedEditIPAddress";
            this._ultraMaskedEditIPAddress.PromptChar = ' ';
            this._ultraMaskedEditIPAddress.Leave += new System.EventHandler(this.ultraMaskedEditIPAddress_Leave);
            // 
            // _errorAddress
            // 
            this._errorAddress.ContainerControl = this;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // AutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this._ultraMaskedEditIPAddress);
            this.Name = "AutoConfigUI";
            this.EnabledChanged += new System.EventHandler(this.AutoConfigUI_EnabledChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddress;
        private System.Windows.Forms.ErrorProvider _errorAddress;
        private UltraLabel ultraLabel1;

    }
}
