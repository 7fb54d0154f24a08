namespace Calvetix.LCDriver.LC2030.UVD
{
    partial class ConfigUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseRecycleValve;
        private System.Windows.Forms.BindingSource _bindingSource;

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
        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraCheckUseRecycleValve = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).BeginInit();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.UVD.ConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // _ultraCheckUseRecycleValve
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseRecycleValve.Appearance = appearance1;
            this._ultraCheckUseRecycleValve.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseRecycleValve", true));
            resources.ApplyResources(this._ultraCheckUseRecycleValve, "_ultraCheckUseRecycleValve");
            this._ultraCheckUseRecycleValve.Name = "_ultraCheckUseRecycleValve";
            this._ultraCheckUseRecycleValve.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseRecycleValve_ValidateCheckState);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckUseRecycleValve);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            this.Controls.SetChildIndex(this._ultraCheckUseRecycleValve, 0);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
