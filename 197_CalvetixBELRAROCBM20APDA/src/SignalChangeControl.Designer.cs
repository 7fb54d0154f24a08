namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class SignalChangeControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalChangeControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this._ultraPanelSignal = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelChannel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonPrevious = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonNext = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanelChannel = new Infragistics.Win.Misc.UltraPanel();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._ultraPanelSignal.ClientArea.SuspendLayout();
            this._ultraPanelSignal.SuspendLayout();
            this._ultraPanelChannel.ClientArea.SuspendLayout();
            this._ultraPanelChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelSignal.ClientArea
            // 
            this._ultraPanelSignal.ClientArea.Controls.Add(this._ultraLabelUnit);
            this._ultraPanelSignal.ClientArea.Controls.Add(this._ultraLabelSignal);
            this._ultraPanelSignal.ClientArea.Controls.Add(this._ultraLabelType);
            resources.ApplyResources(this._ultraPanelSignal, "_ultraPanelSignal");
            this._ultraPanelSignal.Name = "_ultraPanelSignal";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraLabelSignal
            // 
            resources.ApplyResources(this._ultraLabelSignal, "_ultraLabelSignal");
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelSignal.Appearance = appearance1;
            this._ultraLabelSignal.Name = "_ultraLabelSignal";
            this._ultraLabelSignal.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // _ultraLabelType
            // 
            resources.ApplyResources(this._ultraLabelType, "_ultraLabelType");
            this._ultraLabelType.Name = "_ultraLabelType";
            // 
            // _ultraLabelChannel
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelChannel.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelChannel, "_ultraLabelChannel");
            this._ultraLabelChannel.Name = "_ultraLabelChannel";
            // 
            // _ultraButtonPrevious
            // 
            this._ultraButtonPrevious.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance3.Image = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Previous;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonPrevious.Appearance = appearance3;
            this._ultraButtonPrevious.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            resources.ApplyResources(this._ultraButtonPrevious, "_ultraButtonPrevious");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonPrevious.HotTrackAppearance = appearance4;
            this._ultraButtonPrevious.Name = "_ultraButtonPrevious";
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonPrevious.PressedAppearance = appearance5;
            this._ultraButtonPrevious.ShowFocusRect = false;
            this._ultraButtonPrevious.ShowOutline = false;
            this._toolTip.SetToolTip(this._ultraButtonPrevious, resources.GetString("_ultraButtonPrevious.ToolTip"));
            this._ultraButtonPrevious.UseAppStyling = false;
            this._ultraButtonPrevious.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPrevious.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPrevious.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonPrevious.Click += new System.EventHandler(this.ultraButtonPrevious_Click);
            // 
            // _ultraButtonNext
            // 
            this._ultraButtonNext.AcceptsFocus = false;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance6.Image = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Next;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonNext.Appearance = appearance6;
            this._ultraButtonNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            resources.ApplyResources(this._ultraButtonNext, "_ultraButtonNext");
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonNext.HotTrackAppearance = appearance7;
            this._ultraButtonNext.Name = "_ultraButtonNext";
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonNext.PressedAppearance = appearance8;
            this._ultraButtonNext.ShowFocusRect = false;
            this._ultraButtonNext.ShowOutline = false;
            this._toolTip.SetToolTip(this._ultraButtonNext, resources.GetString("_ultraButtonNext.ToolTip"));
            this._ultraButtonNext.UseAppStyling = false;
            this._ultraButtonNext.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonNext.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonNext.Click += new System.EventHandler(this.ultraButtonNext_Click);
            // 
            // _ultraPanelChannel.ClientArea
            // 
            this._ultraPanelChannel.ClientArea.Controls.Add(this._ultraLabelChannel);
            resources.ApplyResources(this._ultraPanelChannel, "_ultraPanelChannel");
            this._ultraPanelChannel.Name = "_ultraPanelChannel";
            // 
            // SignalChangeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraPanelSignal);
            this.Controls.Add(this._ultraButtonNext);
            this.Controls.Add(this._ultraButtonPrevious);
            this.Controls.Add(this._ultraPanelChannel);
            resources.ApplyResources(this, "$this");
            this.Name = "SignalChangeControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SignalChangeControl_Paint);
            this._ultraPanelSignal.ClientArea.ResumeLayout(false);
            this._ultraPanelSignal.ResumeLayout(false);
            this._ultraPanelChannel.ClientArea.ResumeLayout(false);
            this._ultraPanelChannel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelSignal;
        private Infragistics.Win.Misc.UltraButton _ultraButtonPrevious;
        private Infragistics.Win.Misc.UltraButton _ultraButtonNext;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelChannel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSignal;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelType;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelChannel;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
