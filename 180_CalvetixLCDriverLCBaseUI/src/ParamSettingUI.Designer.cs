namespace Calvetix.LCDriver.LCBaseUI
{
    partial class ParamSettingUI
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamSettingUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraEditor = new CalvetixNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonOK.Appearance = appearance1;
            this._ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonOK.HotTrackAppearance = appearance2;
            this._ultraButtonOK.Name = "_ultraButtonOK";
            appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonOK.PressedAppearance = appearance3;
            this._ultraButtonOK.ShowFocusRect = false;
            this._ultraButtonOK.ShowOutline = false;
            this._ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            appearance4.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance4.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancel.Appearance = appearance4;
            this._ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance5.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance5.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancel.HotTrackAppearance = appearance5;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            appearance6.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance6.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancel.PressedAppearance = appearance6;
            this._ultraButtonCancel.ShowFocusRect = false;
            this._ultraButtonCancel.ShowOutline = false;
            this._ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // _ultraLabelName
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelName.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelName, "_ultraLabelName");
            this._ultraLabelName.Name = "_ultraLabelName";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraEditor
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraEditor.Appearance = appearance9;
            this._ultraEditor.IsRoundDigit = false;
            resources.ApplyResources(this._ultraEditor, "_ultraEditor");
            this._ultraEditor.MaxLength = 8;
            this._ultraEditor.MaxValue = null;
            this._ultraEditor.MinValue = null;
            this._ultraEditor.Name = "_ultraEditor";
            this._ultraEditor.PromptChar = ' ';
            this._ultraEditor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraEditor.ValueChanged += new System.EventHandler(this._ultraEditor_Leave);
            this._ultraEditor.Leave += new System.EventHandler(this._ultraEditor_Leave);
            // 
            // ParamSettingUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraEditor);
            this.Controls.Add(this._ultraLabelName);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraButtonCancel);
            resources.ApplyResources(this, "$this");
            this.Name = "ParamSettingUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelName;
        private CalvetixNumericEditor _ultraEditor;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
    }
}
