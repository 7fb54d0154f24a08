namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    partial class AutoConfigUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfigUI));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this._ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this._errorAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraButtonInstrumentSetting = new Infragistics.Win.Misc.UltraButton();
            this._ultraOptionConfigType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionConfigType)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraMaskedEditIPAddress
            // 
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this._ultraMaskedEditIPAddress.Appearance = appearance1;
            this._ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this._ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this._ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this._ultraMaskedEditIPAddress, "_ultraMaskedEditIPAddress");
            this._ultraMaskedEditIPAddress.Name = "_ultraMaskedEditIPAddress";
            this._ultraMaskedEditIPAddress.PromptChar = ' ';
            this._ultraMaskedEditIPAddress.Leave += new System.EventHandler(this._ultraMaskedEditIPAddress_Leave);
            // 
            // _errorAddress
            // 
            this._errorAddress.ContainerControl = this;
            // 
            // _ultraButtonInstrumentSetting
            // 
            resources.ApplyResources(this._ultraButtonInstrumentSetting, "_ultraButtonInstrumentSetting");
            this._ultraButtonInstrumentSetting.Name = "_ultraButtonInstrumentSetting";
            this._ultraButtonInstrumentSetting.Click += new System.EventHandler(this._ultraButtonInstrumentSetting_Click);
            // 
            // _ultraOptionConfigType
            // 
            this._ultraOptionConfigType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionConfigType.CheckedIndex = 0;
            this._ultraOptionConfigType.ItemOrigin = new System.Drawing.Point(3, 1);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 2;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this._ultraOptionConfigType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this._ultraOptionConfigType.ItemSpacingVertical = 10;
            resources.ApplyResources(this._ultraOptionConfigType, "_ultraOptionConfigType");
            this._ultraOptionConfigType.Name = "_ultraOptionConfigType";
            this._ultraOptionConfigType.TextIndentation = 1;
            this._ultraOptionConfigType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraOptionConfigType.ValueChanged += new System.EventHandler(this._ultraOptionConfigType_ValueChanged);
            // 
            // AutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraButtonInstrumentSetting);
            this.Controls.Add(this._ultraMaskedEditIPAddress);
            this.Controls.Add(this._ultraOptionConfigType);
            this.Name = "AutoConfigUI";
            this.EnabledChanged += new System.EventHandler(this.AutoConfigUI_EnabledChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._errorAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionConfigType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit _ultraMaskedEditIPAddress;
        private System.Windows.Forms.ErrorProvider _errorAddress;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionConfigType;
        private Infragistics.Win.Misc.UltraButton _ultraButtonInstrumentSetting;
    }
}
