namespace Calvetix.LCDriver.CBM20A.Oven
{
    partial class ColumnSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelNickName;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition3;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition5;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition6;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraTexPosition1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTexPosition2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTexPosition3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTexPosition4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTexPosition5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTexPosition6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            _ultraLabelNickName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition2 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition3 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition4 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition5 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelNickName
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelNickName.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelNickName, "_ultraLabelNickName");
            _ultraLabelNickName.Name = "_ultraLabelNickName";
            // 
            // _ultraLabelPosition1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelPosition1.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelPosition1, "_ultraLabelPosition1");
            _ultraLabelPosition1.Name = "_ultraLabelPosition1";
            // 
            // _ultraLabelPosition2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelPosition2.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelPosition2, "_ultraLabelPosition2");
            _ultraLabelPosition2.Name = "_ultraLabelPosition2";
            // 
            // _ultraLabelPosition3
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPosition3.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPosition3, "_ultraLabelPosition3");
            _ultraLabelPosition3.Name = "_ultraLabelPosition3";
            // 
            // _ultraLabelPosition4
            // 
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelPosition4.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelPosition4, "_ultraLabelPosition4");
            _ultraLabelPosition4.Name = "_ultraLabelPosition4";
            // 
            // _ultraLabelPosition5
            // 
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelPosition5.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelPosition5, "_ultraLabelPosition5");
            _ultraLabelPosition5.Name = "_ultraLabelPosition5";
            // 
            // _ultraLabelPosition6
            // 
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelPosition6.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelPosition6, "_ultraLabelPosition6");
            _ultraLabelPosition6.Name = "_ultraLabelPosition6";
            // 
            // _ultraTexPosition1
            // 
            resources.ApplyResources(this._ultraTexPosition1, "_ultraTexPosition1");
            this._ultraTexPosition1.MaxLength = 15;
            this._ultraTexPosition1.Name = "_ultraTexPosition1";
            // 
            // _ultraTexPosition2
            // 
            resources.ApplyResources(this._ultraTexPosition2, "_ultraTexPosition2");
            this._ultraTexPosition2.MaxLength = 15;
            this._ultraTexPosition2.Name = "_ultraTexPosition2";
            // 
            // _ultraTexPosition3
            // 
            resources.ApplyResources(this._ultraTexPosition3, "_ultraTexPosition3");
            this._ultraTexPosition3.MaxLength = 15;
            this._ultraTexPosition3.Name = "_ultraTexPosition3";
            // 
            // _ultraTexPosition4
            // 
            resources.ApplyResources(this._ultraTexPosition4, "_ultraTexPosition4");
            this._ultraTexPosition4.MaxLength = 15;
            this._ultraTexPosition4.Name = "_ultraTexPosition4";
            // 
            // _ultraTexPosition5
            // 
            resources.ApplyResources(this._ultraTexPosition5, "_ultraTexPosition5");
            this._ultraTexPosition5.MaxLength = 15;
            this._ultraTexPosition5.Name = "_ultraTexPosition5";
            // 
            // _ultraTexPosition6
            // 
            resources.ApplyResources(this._ultraTexPosition6, "_ultraTexPosition6");
            this._ultraTexPosition6.MaxLength = 15;
            this._ultraTexPosition6.Name = "_ultraTexPosition6";
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            // 
            // _ultraButtonHelp
            // 
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // ColumnSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraTexPosition6);
            this.Controls.Add(_ultraLabelPosition6);
            this.Controls.Add(this._ultraTexPosition5);
            this.Controls.Add(_ultraLabelPosition5);
            this.Controls.Add(this._ultraTexPosition4);
            this.Controls.Add(_ultraLabelPosition4);
            this.Controls.Add(this._ultraTexPosition3);
            this.Controls.Add(_ultraLabelPosition3);
            this.Controls.Add(this._ultraTexPosition2);
            this.Controls.Add(_ultraLabelPosition2);
            this.Controls.Add(this._ultraTexPosition1);
            this.Controls.Add(_ultraLabelPosition1);
            this.Controls.Add(_ultraLabelNickName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnSettingsUI";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ColumnSettingsUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ColumnSettingsUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition6;
        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
    }
}
