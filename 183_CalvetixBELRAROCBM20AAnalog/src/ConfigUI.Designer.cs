namespace Calvetix.BELRARO.CBM20A.Analog
{
    partial class ConfigUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelUnitID;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            this.SuspendLayout();

            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");

            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");

            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelModel.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";

            resources.ApplyResources(appearance1, "appearance1");
            ultraLabelUnitID.Appearance = appearance1;
            resources.ApplyResources(ultraLabelUnitID, "ultraLabelUnitID");
            ultraLabelUnitID.Name = "ultraLabelUnitID";

            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;

            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this._ultraTextUnitID_ValueChanged);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(283, 60);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
