namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class ErrorDetailUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDetailUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelTypeCaption = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCodeCaption = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDetaillCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraButtonClear = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDetail = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelTypeCaption
            // 
            resources.ApplyResources(_ultraLabelTypeCaption, "_ultraLabelTypeCaption");
            _ultraLabelTypeCaption.Name = "_ultraLabelTypeCaption";
            // 
            // _ultraLabelCodeCaption
            // 
            resources.ApplyResources(_ultraLabelCodeCaption, "_ultraLabelCodeCaption");
            _ultraLabelCodeCaption.Name = "_ultraLabelCodeCaption";
            // 
            // _ultraLabelDetaillCaption
            // 
            resources.ApplyResources(_ultraLabelDetaillCaption, "_ultraLabelDetaillCaption");
            _ultraLabelDetaillCaption.Name = "_ultraLabelDetaillCaption";
            // 
            // _ultraPanel
            // 
            appearance1.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._ultraPanel.Appearance = appearance1;
            this._ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTypeCaption);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraButtonClose);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraButtonClear);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelType);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelCodeCaption);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelDetail);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelCode);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelDetaillCaption);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraButtonClose
            // 
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            appearance2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance2.BackColorDisabled = global::System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            appearance2.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance2;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance3.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance3;
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance4.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance4;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new global::System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraButtonClear
            // 
            resources.ApplyResources(this._ultraButtonClear, "_ultraButtonClear");
            appearance5.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance5.BackColorDisabled = global::System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            appearance5.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance5.ForeColorDisabled = global::System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(88)))), ((int)(((byte)(96)))));
            this._ultraButtonClear.Appearance = appearance5;
            this._ultraButtonClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance6.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClear.HotTrackAppearance = appearance6;
            this._ultraButtonClear.Name = "_ultraButtonClear";
            appearance7.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClear.PressedAppearance = appearance7;
            this._ultraButtonClear.ShowFocusRect = false;
            this._ultraButtonClear.ShowOutline = false;
            this._ultraButtonClear.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClear.Click += new global::System.EventHandler(this._ultraButtonClear_Click);
            // 
            // _ultraLabelType
            // 
            resources.ApplyResources(this._ultraLabelType, "_ultraLabelType");
            this._ultraLabelType.Name = "_ultraLabelType";
            // 
            // _ultraLabelDetail
            // 
            resources.ApplyResources(this._ultraLabelDetail, "_ultraLabelDetail");
            this._ultraLabelDetail.Name = "_ultraLabelDetail";
            // 
            // _ultraLabelCode
            // 
            resources.ApplyResources(this._ultraLabelCode, "_ultraLabelCode");
            this._ultraLabelCode.Name = "_ultraLabelCode";
            // 
            // ErrorDetailUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "ErrorDetailUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDetail;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClear;
    }
}
