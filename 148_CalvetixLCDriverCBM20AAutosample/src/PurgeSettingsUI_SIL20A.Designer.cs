using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public partial class PurgeSettingsUI_SIL20A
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurgeSettingsUI_SIL20A));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericPurgeTime = new CalvetixNumericEditor();
            this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRinsingSpeedUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeedUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit");
            this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericPurgeTime.Appearance = appearance2;
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nnnn.n";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeTime.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericPurgeTime.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            // 
            // _ultraLabelRinsingSpeed
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeed.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed");
            this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
            // 
            // PurgeSettingsUI_SIL20A
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelRinsingSpeedUnit);
            this.Controls.Add(this._ultraNumericPurgeTime);
            this.Controls.Add(this._ultraLabelRinsingSpeed);
            this.Name = "PurgeSettingsUI_SIL20A";
            this.EnabledChanged += new System.EventHandler(PurgeSettingsUI_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeedUnit;
        private CalvetixNumericEditor _ultraNumericPurgeTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeed;
    }
}
