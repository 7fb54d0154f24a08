using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// エラー詳細表示コントロールクラス
    /// </summary>
    partial class ErrorDetailUI
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Windows フォーム デザイナでサポートされている最も単純な方法で
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelTypeCaption;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDetailUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelCodeCaption;
            Infragistics.Win.Misc.UltraLabel _ultraLabelDetaillCaption;
            Infragistics.Win.Misc.UltraLabel _ultraLabelModuleCaption;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonClear = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDetail = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelModule = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTypeCaption = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCodeCaption = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDetaillCaption = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelModuleCaption = new Infragistics.Win.Misc.UltraLabel();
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
            // _ultraLabelModuleCaption
            // 
            resources.ApplyResources(_ultraLabelModuleCaption, "_ultraLabelModuleCaption");
            _ultraLabelModuleCaption.Name = "_ultraLabelModuleCaption";
            // 
            // _ultraPanel
            // 
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._ultraPanel.Appearance = appearance7;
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
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelModuleCaption);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelModule);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraButtonClose
            // 
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance1;
            this._ultraButtonClose.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance2;
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance3;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraButtonClear
            // 
            resources.ApplyResources(this._ultraButtonClear, "_ultraButtonClear");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(168)))), ((int)(((byte)(176)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(88)))), ((int)(((byte)(96)))));
            this._ultraButtonClear.Appearance = appearance4;
            this._ultraButtonClear.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)3;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClear.HotTrackAppearance = appearance5;
            this._ultraButtonClear.Name = "_ultraButtonClear";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClear.PressedAppearance = appearance6;
            this._ultraButtonClear.ShowFocusRect = false;
            this._ultraButtonClear.ShowOutline = false;
            this._ultraButtonClear.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClear.Click += new System.EventHandler(this._ultraButtonClear_Click);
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
            // _ultraLabelModule
            // 
            resources.ApplyResources(this._ultraLabelModule, "_ultraLabelModule");
            this._ultraLabelModule.Name = "_ultraLabelModule";
            // 
            // ErrorDetailUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "ErrorDetailUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDetail;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelModule;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClear;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
    }
}
