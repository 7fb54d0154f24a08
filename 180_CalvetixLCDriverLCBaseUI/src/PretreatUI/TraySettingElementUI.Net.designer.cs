namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class TraySettingElementUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraySettingElementUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraLabelTray = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _ultraLabelTray
            // 
            resources.ApplyResources(this._ultraLabelTray, "_ultraLabelTray");
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelTray.Appearance = appearance1;
            this._ultraLabelTray.Name = "_ultraLabelTray";
            // 
            // TraySettingElementUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelTray);
            this.Name = "TraySettingElementUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelTray;
    }
}
