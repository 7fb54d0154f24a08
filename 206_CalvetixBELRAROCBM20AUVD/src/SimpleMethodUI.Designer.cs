using System;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    partial class SimpleMethodUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultraLabelEndTimeUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelEndTime;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));

            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEndTime = new CalvetixNumericEditor();

            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);

            ultraLabelEndTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();            

            // 波長部
            this._wavelengthSettingsUI = new WavelengthSettingsUI();

            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();

            //********************
            // ベースUI
            //********************
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.CBM20A.UVD.Properties.Resources.icon_detector;

            this._ultraPanelMain.ClientArea.Controls.Add(this._wavelengthSettingsUI);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAcquisition);

            // panelMain
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            //   panelAdvanced
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");

            // 高度な実行条件
            this._ultraExpandableTimeProgramUI.Expanded = false;        //初期化で折りたたみ状態で用意
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");

            //********************
            // パネル-取得時間設定部
            //********************
            // 終了時間タイトル
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            ultraLabelEndTimeUnit.Appearance = appearance4;
            resources.ApplyResources(ultraLabelEndTimeUnit, "_ultraLabelTimeUnit");
            ultraLabelEndTimeUnit.Name = "_ultraLabelTimeUnit";

            // 取得時間設定
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabelEndTime.Appearance = appearance2;
            resources.ApplyResources(ultraLabelEndTime, "_ultraLabelEndTime");
            ultraLabelEndTime.Name = "_ultraLabelEndTime";

            // データ取得チェックボックス
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance1;
            this._ultraCheckDataAcquisition.Checked = true;
            this._ultraCheckDataAcquisition.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckDataAcquisition_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);

            // Panel-取得時間設定
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance5;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAlt;
            this._ultraPanelAcquisition.ClientArea.Controls.Add(ultraLabelEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(ultraLabelEndTimeUnit);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 終了時間
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Enter += new System.EventHandler(this._ultraNumericEndTime_Enter);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);

            //********************
            // エラープロバイダ
            //********************
            this._errorProvider.ContainerControl = this;

            //********************
            // 波長部
            //********************
            this._wavelengthSettingsUI.IsDirty = false;
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.Model = Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20A;     // 初期のモデルをM20にしておく
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.DirtyEvent += new global::Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new global::Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);

            //********************
            // ベースUI
            //********************
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.CBM20A.UVD.Properties.Resources.icon_detector;
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;

            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();

            this.ResumeLayout(false);
        }

  
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisition;
        private CalvetixNumericEditor _ultraNumericEndTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
