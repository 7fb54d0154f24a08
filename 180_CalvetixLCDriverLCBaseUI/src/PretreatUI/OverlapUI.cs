/*
 * Builds a WinForms user control with three numeric editors for overlap-related times, each with a
 * caption label and a unit label, plus a picture box. InitializeComponent creates the controls and
 * applies their text, layout and appearances from the control's localized resources. The
 * constructor then sets the picture box image from the project resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// [UI]オーバーラップ情報のUI用ユーザコントロール基底クラス
    /// </summary>
    public class OverlapUI : UserControl
    {
        /// <summary>
        /// 「オーバーラップUI情報クラス」を生成します
        /// </summary>
        public OverlapUI()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because the picture box only exists once that
            // call has created it.
            _ultraPictureBoxOverlap.Image = Properties.Resources.Overlap;
        }

        /// <summary>
        /// UserControlを破棄する。
        /// </summary>
        /// <param name="disposing">マネージド/アンマネージドの両方のリソースを破棄する場合は true。アンマネージドのみの場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // In the shown code, components is never assigned and stays null, so this check skips
            // the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, including the editors.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlapUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraLabelPretreatmentOverlapTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelOverlapTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDataProcessingTime = new Infragistics.Win.Misc.UltraLabel();
            this._calvetixNumericEditorPretreatmentOverlapTime = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._calvetixNumericEditorOverlapTime = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._calvetixNumericEditorDataProcessingTime = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraLabelDataProcessingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelOverlapTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPretreatmentOverlapTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureBoxOverlap = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorPretreatmentOverlapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorOverlapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDataProcessingTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelPretreatmentOverlapTime
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelPretreatmentOverlapTime.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelPretreatmentOverlapTime, "_ultraLabelPretreatmentOverlapTime");
            this._ultraLabelPretreatmentOverlapTime.Name = "_ultraLabelPretreatmentOverlapTime";
            // 
            // _ultraLabelOverlapTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelOverlapTime.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelOverlapTime, "_ultraLabelOverlapTime");
            this._ultraLabelOverlapTime.Name = "_ultraLabelOverlapTime";
            // 
            // _ultraLabelDataProcessingTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelDataProcessingTime.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelDataProcessingTime, "_ultraLabelDataProcessingTime");
            this._ultraLabelDataProcessingTime.Name = "_ultraLabelDataProcessingTime";
            // 
            // _calvetixNumericEditorPretreatmentOverlapTime
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._calvetixNumericEditorPretreatmentOverlapTime.Appearance = appearance4;
            this._calvetixNumericEditorPretreatmentOverlapTime.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorPretreatmentOverlapTime, "_calvetixNumericEditorPretreatmentOverlapTime");
            this._calvetixNumericEditorPretreatmentOverlapTime.MaxLength = 15;
            this._calvetixNumericEditorPretreatmentOverlapTime.MaxValue = null;
            this._calvetixNumericEditorPretreatmentOverlapTime.MinValue = null;
            this._calvetixNumericEditorPretreatmentOverlapTime.Name = "_calvetixNumericEditorPretreatmentOverlapTime";
            this._calvetixNumericEditorPretreatmentOverlapTime.PromptChar = ' ';
            this._calvetixNumericEditorPretreatmentOverlapTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // _calvetixNumericEditorOverlapTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._calvetixNumericEditorOverlapTime.Appearance = appearance5;
            this._calvetixNumericEditorOverlapTime.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorOverlapTime, "_calvetixNumericEditorOverlapTime");
            this._calvetixNumericEditorOverlapTime.MaxLength = 15;
            this._calvetixNumericEditorOverlapTime.MaxValue = null;
            this._calvetixNumericEditorOverlapTime.MinValue = null;
            this._calvetixNumericEditorOverlapTime.Name = "_calvetixNumericEditorOverlapTime";
            this._calvetixNumericEditorOverlapTime.PromptChar = ' ';
            this._calvetixNumericEditorOverlapTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // _calvetixNumericEditorDataProcessingTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._calvetixNumericEditorDataProcessingTime.Appearance = appearance6;
            this._calvetixNumericEditorDataProcessingTime.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorDataProcessingTime, "_calvetixNumericEditorDataProcessingTime");
            this._calvetixNumericEditorDataProcessingTime.MaxLength = 15;
            this._calvetixNumericEditorDataProcessingTime.MaxValue = null;
            this._calvetixNumericEditorDataProcessingTime.MinValue = null;
            this._calvetixNumericEditorDataProcessingTime.Name = "_calvetixNumericEditorDataProcessingTime";
            this._calvetixNumericEditorDataProcessingTime.PromptChar = ' ';
            this._calvetixNumericEditorDataProcessingTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // _ultraLabelDataProcessingTimeUnit
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelDataProcessingTimeUnit.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelDataProcessingTimeUnit, "_ultraLabelDataProcessingTimeUnit");
            this._ultraLabelDataProcessingTimeUnit.Name = "_ultraLabelDataProcessingTimeUnit";
            // 
            // _ultraLabelOverlapTimeUnit
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelOverlapTimeUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelOverlapTimeUnit, "_ultraLabelOverlapTimeUnit");
            this._ultraLabelOverlapTimeUnit.Name = "_ultraLabelOverlapTimeUnit";
            // 
            // _ultraLabelPretreatmentOverlapTimeUnit
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelPretreatmentOverlapTimeUnit.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelPretreatmentOverlapTimeUnit, "_ultraLabelPretreatmentOverlapTimeUnit");
            this._ultraLabelPretreatmentOverlapTimeUnit.Name = "_ultraLabelPretreatmentOverlapTimeUnit";
            // 
            // _ultraPictureBoxOverlap
            // 
            resources.ApplyResources(this._ultraPictureBoxOverlap, "_ultraPictureBoxOverlap");
            this._ultraPictureBoxOverlap.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBoxOverlap.Name = "_ultraPictureBoxOverlap";
            // 
            // OverlapUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPictureBoxOverlap);
            this.Controls.Add(this._ultraLabelDataProcessingTimeUnit);
            this.Controls.Add(this._ultraLabelOverlapTimeUnit);
            this.Controls.Add(this._ultraLabelPretreatmentOverlapTimeUnit);
            this.Controls.Add(this._calvetixNumericEditorDataProcessingTime);
            this.Controls.Add(this._calvetixNumericEditorOverlapTime);
            this.Controls.Add(this._calvetixNumericEditorPretreatmentOverlapTime);
            this.Controls.Add(this._ultraLabelDataProcessingTime);
            this.Controls.Add(this._ultraLabelOverlapTime);
            this.Controls.Add(this._ultraLabelPretreatmentOverlapTime);
            this.Name = "OverlapUI";
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorPretreatmentOverlapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorOverlapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDataProcessingTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private UltraLabel _ultraLabelPretreatmentOverlapTime;
        private UltraLabel _ultraLabelOverlapTime;
        private UltraLabel _ultraLabelDataProcessingTime;
        /// <summary>
        /// Each editor allows up to 15 characters, has no minimum or maximum, and does not round
        /// digits.
        /// </summary>
        private CalvetixNumericEditor _calvetixNumericEditorPretreatmentOverlapTime;
        private CalvetixNumericEditor _calvetixNumericEditorOverlapTime;
        private CalvetixNumericEditor _calvetixNumericEditorDataProcessingTime;
        private UltraLabel _ultraLabelDataProcessingTimeUnit;
        private UltraLabel _ultraLabelOverlapTimeUnit;
        private UltraLabel _ultraLabelPretreatmentOverlapTimeUnit;
        private UltraPictureBox _ultraPictureBoxOverlap;
    }
}
