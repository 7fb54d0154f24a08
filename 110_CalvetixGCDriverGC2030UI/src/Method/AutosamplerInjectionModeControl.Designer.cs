namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class AutosamplerInjectionModeControl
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

        #region Designerサポート用のメソッド - このメソッドの内容をコード エディタで
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton ultraInjModeButton = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutosamplerInjectionModeControl));
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraTextInjectionMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelInjectionMode = new Infragistics.Win.Misc.UltraLabel();
            this._injModeText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._solventModeText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._injModeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._solventModeText)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            // 
            // _ultraTextInjectionMode
            // 
            this._ultraTextInjectionMode.ButtonsRight.Add(ultraInjModeButton);
            resources.ApplyResources(this._ultraTextInjectionMode, "_ultraTextInjectionMode");
            this._ultraTextInjectionMode.Name = "_ultraTextInjectionMode";
            this._ultraTextInjectionMode.ReadOnly = true;
            this._ultraTextInjectionMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.InjectionMode_EditorButtonClick);
            // 
            // _ultraLabelInjectionMode
            // 
            resources.ApplyResources(this._ultraLabelInjectionMode, "_ultraLabelInjectionMode");
            this._ultraLabelInjectionMode.Name = "_ultraLabelInjectionMode";
            // 
            // _injModeText
            // 
            resources.ApplyResources(this._injModeText, "_injModeText");
            this._injModeText.Name = "_injModeText";
            this._injModeText.TabStop = false;
            this._injModeText.ValueChanged += new System.EventHandler(this._injModeText_ValueChanged);
            // 
            // _solventModeText
            // 
            resources.ApplyResources(this._solventModeText, "_solventModeText");
            this._solventModeText.Name = "_solventModeText";
            this._solventModeText.TabStop = false;
            this._solventModeText.ValueChanged += new System.EventHandler(this._solventModeText_ValueChanged);
            // 
            // AutosamplerInjectionModeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraTextInjectionMode);
            this.Controls.Add(this._solventModeText);
            this.Controls.Add(this._injModeText);
            this.Controls.Add(this._ultraLabelInjectionMode);
            this.Name = "AutosamplerInjectionModeControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextInjectionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._injModeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._solventModeText)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextInjectionMode;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _injModeText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _solventModeText;
    }
}
