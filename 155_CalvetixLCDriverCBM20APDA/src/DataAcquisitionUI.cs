/*
 * Edits whether data acquisition stops at a set time and what that time is, as one panel of a
 * method settings screen. UpdateUI copies a MethodUIProcedure's values into an option set and a
 * numeric editor, and keeps the procedure so that layout and validation can read it later.
 * UpdateUI must therefore run before either of them. GetData writes the choice, and the time only
 * when it is used, back into a procedure. Validation is left to the procedure, and the editor's
 * error text is then passed on through FireAddErrorEvent. It runs when focus leaves the editor,
 * when the option changes, and through ValidateData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// DataAcquisitionUiデータ獲得設定クラス
    /// </summary>
    public class DataAcquisitionUI : MethodUIChildControlBaseUI
    {
        #region フィールド

        /// <summary>
        /// メソッド設定の参照
        /// </summary>
        private MethodUIProcedure _procedureRef = null;

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
        /// <summary>
        /// Index 0 means no stop time; index 1 means stop at the value in _ultraNumericEndTime.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataAcquisitionUI()
        {
            // The editor starts read-only with the first option checked, which matches the index 0
            // state.
            this.InitializeComponent();
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// UI更新（LCドライバ⇒UI）
        /// </summary>
        /// <param name="procedure"></param>
        internal void UpdateUI(MethodUIProcedure procedure)
        {
            // Kept for UpdateStandAloneUI and ValidateStopTime, which dereference it without a
            // null check.
            this._procedureRef = procedure;

            // For example, UseAcquisitionStopTime true selects index 1.
            this._ultraOptionDataAcquisitionTime.CheckedIndex =
                    procedure.UseAcquisitionStopTime ? 1 : 0;
            this._ultraNumericEndTime.Value = procedure.AcquisitionStopTime;

            // Runs after the option is set, because stand-alone mode overrides the procedure's
            // flag.
            this.UpdateStandAloneUI();
        }

        /// <summary>
        /// StandAlone状態の設定
        /// </summary>
        private void UpdateStandAloneUI()
        {
            if (this._procedureRef.IsStandAlone)
            {
                // Forces the stop time on and hides the choice, so a later GetData reports
                // UseAcquisitionStopTime as true.
                this._ultraOptionDataAcquisitionTime.CheckedIndex = 1;
                this._ultraOptionDataAcquisitionTime.Visible = false ;
                // With the option set hidden, the editor and unit label move up to Top 21 from 47.
                this._ultraNumericEndTime.Top = 21;
                this._ultraLabelTimeUnit.Top = 21;
            }
            else
            {
                this._ultraOptionDataAcquisitionTime.Visible =true ;
                this._ultraNumericEndTime.Top = 47;
                this._ultraLabelTimeUnit.Top = 47;
            }
        }

        /// <summary>
        /// 読み取り専⽤への変更
        /// </summary>
        /// <param name="isReadOnly">読み取り専⽤の場合はtrue</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            this._ultraOptionDataAcquisitionTime.Enabled = !isReadOnly;
            // The editor stays read-only when the panel is editable but index 0 is selected. For
            // example, isReadOnly false with index 0 still gives ReadOnly true.
            this._ultraNumericEndTime.ReadOnly = isReadOnly
                || this._ultraOptionDataAcquisitionTime.CheckedIndex == 0;
        }

        /// <summary>
        /// UI取得（UI⇒LCドライバ）
        /// </summary>
        /// <param name="procedure"></param>
        internal void GetData(ref MethodUIProcedure procedure)
        {
            procedure.UseAcquisitionStopTime =
                   this._ultraOptionDataAcquisitionTime.CheckedIndex == 1;
            // With index 0, the procedure keeps whatever AcquisitionStopTime it already had.
            if (procedure.UseAcquisitionStopTime)
            {
                try
                {
                    // Value is an object, so the cast can throw; the procedure's previous time
                    // then stays in place.
                    procedure.AcquisitionStopTime =
                        (double)this._ultraNumericEndTime.Value;
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            return ValidateStopTime();
        }

        #endregion

        #region 非公開メソッド（コントロールイベント）

        /// <summary>
        /// 終了時間のLeaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // Revalidates whenever focus leaves the editor, so errors show before the whole method
            // is checked.
            this.ValidateStopTime();
        }

        /// <summary>
        /// 終了時間のValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraNumericEndTime_ValueChanged(object sender, EventArgs e)
        {
            base.control_ValueChanged(sender, e);
        }

        /// <summary>
        /// データ収集のOptionSet_ValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            // The end time is editable only while index 1 is selected and the panel is not
            // read-only.
            this._ultraNumericEndTime.ReadOnly = 
                this._ultraOptionDataAcquisitionTime.CheckedIndex == 0 || this._isReadOnly;
            // Switching the option changes which end-time values are acceptable, so the check runs
            // again.
            this.ValidateStopTime();
            base.control_ValueChanged(sender, e);
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// データ取得の終了時間の整合をチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateStopTime()
        {
            bool useAcquisitionStopTime = this._ultraOptionDataAcquisitionTime.CheckedIndex == 1;
            // When this optional setting is off, validation treats the stop time as unused,
            // whatever the option shows.
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                useAcquisitionStopTime = false;
            }
            // The editor's ErrorText is read after this call, so any text the procedure leaves on
            // the editor is what gets reported.
            bool result = this._procedureRef.ValidateDataAquisitionSetting(
                useAcquisitionStopTime, this._ultraNumericEndTime);

            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            // Adds the editor's tab index to the panel's; for example, 2 + 5 gives 7.
            e.SenderID = this._ultraNumericEndTime.TabIndex + this.TabIndex;
            e.Message = this._ultraNumericEndTime.ErrorText;
            // Fired on every validation, not only on failure.
            this.FireAddErrorEvent(this._ultraNumericEndTime, e);
            return result;
        }

        #endregion

        #region Dispose private method

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquisitionUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEndTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // appearance1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            // 
            // _ultraLabelTimeUnit
            // 

            this._ultraLabelTimeUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // appearance2
            // 
            
            resources.ApplyResources(appearance2, "appearance2");
            // 
            // _ultraNumericEndTime
            // 
            
            this._ultraNumericEndTime.Appearance = appearance2;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumericEndTime_ValueChanged);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this.ultraNumericEndTime_Leave);
            // 
            // appearance3
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            // 
            // _ultraLabelEndTime
            // 
            this._ultraLabelEndTime.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance4;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this.ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // _ultraGroupBox
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance5;
            this._ultraGroupBox.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraGroupBox.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraGroupBox.Controls.Add(this._ultraNumericEndTime);
            this._ultraGroupBox.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraGroupBox.Controls.Add(this._ultraLabelEndTime);
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // DataAcquisitionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBox);
            this.Name = "DataAcquisitionUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
