namespace Calvetix.GCDriver.GC2030UI.Config
{
    partial class GeneralUISystemCheckContents
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralUISystemCheckContents));
            this._grpCoolantConsumption = new Infragistics.Win.Misc.UltraGroupBox();
            this._btnInitialize = new Infragistics.Win.Misc.UltraButton();
            this._intHeaterInj2 = new Calvetix.GCDriver.GCUIControl.IntUI();
            this._intColumnOven = new Calvetix.GCDriver.GCUIControl.IntUI();
            ((System.ComponentModel.ISupportInitialize)(this._grpCoolantConsumption)).BeginInit();
            this._grpCoolantConsumption.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpCoolantConsumption
            // 
            resources.ApplyResources(this._grpCoolantConsumption, "_grpCoolantConsumption");
            this._grpCoolantConsumption.Controls.Add(this._btnInitialize);
            this._grpCoolantConsumption.Controls.Add(this._intHeaterInj2);
            this._grpCoolantConsumption.Controls.Add(this._intColumnOven);
            this._grpCoolantConsumption.Name = "_grpCoolantConsumption";
            // 
            // _btnInitialize
            // 
            resources.ApplyResources(this._btnInitialize, "_btnInitialize");
            this._btnInitialize.Name = "_btnInitialize";
            this._btnInitialize.Click += new System.EventHandler(this._btnInitialize_Click);
            // 
            // _intHeaterInj2
            // 
            resources.ApplyResources(this._intHeaterInj2, "_intHeaterInj2");
            this._intHeaterInj2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intHeaterInj2.DisplayString = "XXXXXXXX (Inj2):";
            this._intHeaterInj2.ID = null;
            this._intHeaterInj2.LabelVisible = true;
            this._intHeaterInj2.LabelWidth = 120;
            this._intHeaterInj2.Name = "_intHeaterInj2";
            this._intHeaterInj2.ReadOnly = false;
            this._intHeaterInj2.TextBoxWidth = 80;
            // 
            // _intColumnOven
            // 
            resources.ApplyResources(this._intColumnOven, "_intColumnOven");
            this._intColumnOven.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intColumnOven.DisplayString = "Column oven:";
            this._intColumnOven.ID = null;
            this._intColumnOven.LabelVisible = true;
            this._intColumnOven.LabelWidth = 120;
            this._intColumnOven.Name = "_intColumnOven";
            this._intColumnOven.ReadOnly = false;
            this._intColumnOven.TextBoxWidth = 80;
            // 
            // GeneralUISystemCheckContents
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._grpCoolantConsumption);
            this.Name = "GeneralUISystemCheckContents";
            ((System.ComponentModel.ISupportInitialize)(this._grpCoolantConsumption)).EndInit();
            this._grpCoolantConsumption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _grpCoolantConsumption;
        private Calvetix.GCDriver.GCUIControl.IntUI _intColumnOven;
        private Infragistics.Win.Misc.UltraButton _btnInitialize;
        private Calvetix.GCDriver.GCUIControl.IntUI _intHeaterInj2;
    }
}
