/*
 * Provides an advanced method-settings panel. It loads an AdvancedData object into the auto-zero
 * check box, the purge-time editor and the auxiliary-range combo, and reads those controls back
 * into a new AdvancedData. The option panel holding the range combo is shown only when the model
 * is not Unknown and OptionalSettings enables aux range settings; UpdateUI uses the same rule to
 * decide whether to load the range. Control change events raise the base class's dirty event,
 * while UpdateUI and GetData both reset IsDirty to false. The combo's value is an index into a
 * fixed list of range values, which GetAuxRangeValue turns back into a number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.RID
{
	/// <summary>
	/// [AdvancedUI] 用于构建RI特殊分析条件画面用户界面以及读取、存储、验证画面状态类
	/// </summary>
    public class AdvancedUI : MethodUIChildControlBaseUI
    {
        #region member
        /// <summary>
        /// 光源范围索引定数
        /// </summary>
        private static readonly List<double> AUXILIARY_RANGE = new List<double>(new double[] { 100D, 1000D, 10000D, 250D });

        /// <summary>
        /// Only the combo's Enabled test compares against this code; UpdateUI and GetData both
        /// write INTENSITY_UNIT_RIU instead.
        /// </summary>
        private static readonly int INTENSITY_UNIT_VOLT = 0;

        private static readonly int INTENSITY_UNIT_RIU = 1;

        /// <summary>
        /// エラー表示時に使用するインデックス(現画面のインデックスに加算される)
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;
        /// <summary>
        /// LCは「Detector」という名称だが、RIDは「Optical」（光学系部品）という名称を使用
        /// </summary>
        private EnumRidType _model;
        #endregion

        #region properties
        /// <summary>
        /// Dirty Flag
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Model
        /// </summary>
        internal EnumRidType Model
        {
            // Assigning the current value does nothing; only a real change calls OnSetModel, which
            // re-evaluates option panel visibility.
            set
            {
                if (_model == value)
                {
                    return;
                }
                this._model = value;
                this.OnSetModel();
            }
        }
        #endregion

        private void OnSetModel()
        {
            this.UpdatePanelOption();
        }

        /// <summary>
        /// The option panel is shown only for a specific model and only when aux range settings are
        /// enabled; Unknown always hides it.
        /// </summary>
        private void UpdatePanelOption()
        {
            if (this._model == EnumRidType.Unknown)
            {
                this._ultraPanelOption.Visible = false;
            } 
            else
            {
                this._ultraPanelOption.Visible = OptionalSettings.Settings.AuxRangeSettingsEnabled;
            }
        }

        /// <summary>
        /// 構築
        /// </summary>
        public AdvancedUI()
        {
            // InitializeComponent must run first because it creates the combo that
            // CreateAuxiliaryRangeCombo fills.
            InitializeComponent();
            this.CreateAuxiliaryRangeCombo();
        }

		#region BaseData Create
		/// <summary>
		/// Each item's data value is its index, 0 to 3, and its text is the range number, so index
		/// 3 shows 250 after 10000. GetAuxRangeValue depends on this pairing of index and list
		/// position.
		/// </summary>
		private void CreateAuxiliaryRangeCombo()
		{
			this._ultraComboAuxiliaryRange.Items.Clear();
			this._ultraComboAuxiliaryRange.Items.Add(0, AUXILIARY_RANGE[0].ToString());
			this._ultraComboAuxiliaryRange.Items.Add(1, AUXILIARY_RANGE[1].ToString());
			this._ultraComboAuxiliaryRange.Items.Add(2, AUXILIARY_RANGE[2].ToString());
			this._ultraComboAuxiliaryRange.Items.Add(3, AUXILIARY_RANGE[3].ToString());
		}
        #endregion

        /// <summary>
        /// 画面情報データ(AdvancedData)を用いて画面状態を更新
        /// </summary>
        /// <param name="data">画面情報データ</param>
        public void UpdateUI(AdvancedData data)
        {
            this._ultraCheckAutoZero.Checked = data.AutoZero;
            this._ultraNumericPurgeTime.Value = data.DetectorPurgeTime;

            // Visibility is refreshed before the range is loaded, so the panel and the condition
            // below both use the current model and setting.
            this.UpdatePanelOption();

            if (this._model != EnumRidType.Unknown && OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                if (data.OptionData != null)
                {
                    // This writes into the caller's object, so the data passed in comes back with
                    // IntensityUnit set to RIU.
                    data.OptionData.IntensityUnit = INTENSITY_UNIT_RIU;
                }

                // Because the unit was just set to RIU, this condition is false here when
                // OptionData exists, and also when it is null, so the combo is left disabled in
                // this branch.
                this._ultraComboAuxiliaryRange.Enabled = data.OptionData != null && data.OptionData.IntensityUnit == INTENSITY_UNIT_VOLT;
                try
                {
                    // A null OptionData throws here and is caught below, which falls back to index
                    // 0, the value 100.
                    this._ultraComboAuxiliaryRange.Value = data.OptionData.AuxiliaryRange;
                }
                catch (System.NullReferenceException)
                {//no check
                    this._ultraComboAuxiliaryRange.Value = 0;
                }
            }
            else
            {
                // The combo still gets index 0 while the panel is hidden, so GetData and
                // GetAuxRangeValue read an existing item.
                this._ultraComboAuxiliaryRange.Value = 0;
            }

            // Reset last, after every control assignment and any change events it may have raised,
            // so freshly loaded data counts as unchanged.
            this.IsDirty = false;
        }
        
        /// <summary>
        /// 画面上の情報からデータを作成する
        /// </summary>
        /// <param name="data">データ</param>
        public void GetData(out AdvancedData data)
        {
            data = new AdvancedData();
            data.AutoZero = this._ultraCheckAutoZero.Checked;

            try
            {
                // Any exception from reading or casting the editor value is caught and stored as a
                // purge time of 0; the range check is left to ValidateData.
                data.DetectorPurgeTime = (int)this._ultraNumericPurgeTime.Value;
            }
            catch
            {
                data.DetectorPurgeTime = 0;
            }

            // Unlike UpdateUI, this does not consult the model, so OptionData is produced whenever
            // the setting is on, even for an Unknown model with the panel hidden.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                data.OptionData = new OptionAdvancedData();
                data.OptionData.AuxiliaryRange = (int)this._ultraComboAuxiliaryRange.Value;
                data.OptionData.IntensityUnit = INTENSITY_UNIT_RIU;
            }
            else
            {
                data.OptionData = null;
            }
            
            this.IsDirty = false;
        }

        /// <summary>
        /// 画面上の情報を検証する
        ///  バリデートが成功した場合はtrueが返却される
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            bool validate = true;
            if (this.ValidatePurgeTime() == false)
            {
                validate = false;
            }

            return validate;
        }

        /// <summary>
        /// フォームをReadOnlyにします
        /// </summary>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // The auto-zero check box is not made ReadOnly here; Check_ValidateCheckState blocks
            // its changes by reading the base's _isReadOnly flag.
            base.SetReadOnlyMode(isReadOnly);
            this._ultraComboAuxiliaryRange.ReadOnly = isReadOnly;
            this._ultraNumericPurgeTime.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// パージタイムのチェック
        /// </summary>
        /// <returns>整合性にエラーがなければtrue</returns>
        private bool ValidatePurgeTime()
        {
            // The offset FORM_ERROR_BASE_INDEX is passed to the base's ValidateNumeric along with
            // the purge-time limits from MethodData.
            return this.ValidateNumeric(
                            this._ultraNumericPurgeTime,
                            MethodData.MIN_PURGE_TIME,
                            MethodData.MAX_PURGE_TIME,
                            FORM_ERROR_BASE_INDEX);
        }

        #region interior

        #region UI Event interrupt
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor target = sender as UltraCheckEditor;
            if (target != null && this._isReadOnly)
            {
                // Replacing the proposed state with the current one cancels the change while
                // read-only, so the box keeps its state.
                e.NewCheckState = target.CheckState;
            }
        }

        public double GetAuxRangeValue()
        {
            // Maps the combo index back to its value: index 1 gives 1000, index 3 gives 250, and
            // an index of 4 or more gives 0.
            var index = (int)this._ultraComboAuxiliaryRange.Value;
            var value = 0D;
            if (index < AUXILIARY_RANGE.Count)
            {
                value = AUXILIARY_RANGE[index];
            }
            return value;
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }
        #endregion

        private void NumericPurgeTime_Leave(object sender, EventArgs e)
        {
            // Runs the same range check as ValidatePurgeTime when focus leaves the editor; the
            // returned result is not used here.
            this.ValidateNumeric(
                this._ultraNumericPurgeTime,
                MethodData.MIN_PURGE_TIME,
                MethodData.MAX_PURGE_TIME,
                FORM_ERROR_BASE_INDEX);
        }
        #endregion

        /// <summary>
        /// 光学系固有コントロール初期値
        /// </summary>
        public class OptionAdvancedData
        {
            /// <summary>
            /// CalThreshold単位
            /// </summary>
            public int IntensityUnit { get; set; }
            /// <summary>
            /// 光源制御
            /// </summary>
            public int AuxiliaryRange { get; set; }
        }

        /// <summary>
        /// 各コントロール初期値
        /// </summary>
        public class AdvancedData
        {
            /// <summary>
            /// 自動ゼロ
            /// </summary>
            public bool AutoZero { get; set; }
            /// <summary>
            /// パージタイム
            /// </summary>
            public int DetectorPurgeTime { get; set; }
            /// <summary>
            /// 光学系固有コントロール初期値
            /// </summary>
            public OptionAdvancedData OptionData { get; set; }
        }

		#region Designer
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on the Dispose() path, when disposing is true.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraLabelRatioThresholdUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAuxiliaryRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckAutoZero = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelPurgeTime = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelPurgeTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericPurgeTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelPurgeTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelOption = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboAuxiliaryRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).BeginInit();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelPurgeTime.ClientArea.SuspendLayout();
            this._ultraPanelPurgeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            this._ultraPanelOption.ClientArea.SuspendLayout();
            this._ultraPanelOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelRatioThresholdUnit
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraLabelRatioThresholdUnit.Appearance = appearance7;
            resources.ApplyResources(this.ultraLabelRatioThresholdUnit, "ultraLabelRatioThresholdUnit");
            this.ultraLabelRatioThresholdUnit.Name = "ultraLabelRatioThresholdUnit";
            // 
            // _ultraLabelAuxiliaryRange
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelAuxiliaryRange.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelAuxiliaryRange, "_ultraLabelAuxiliaryRange");
            this._ultraLabelAuxiliaryRange.Name = "_ultraLabelAuxiliaryRange";
            // 
            // _ultraCheckAutoZero
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAutoZero.Appearance = appearance10;
            this._ultraCheckAutoZero.Checked = true;
            this._ultraCheckAutoZero.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutoZero, "_ultraCheckAutoZero");
            this._ultraCheckAutoZero.Name = "_ultraCheckAutoZero";
            this._ultraCheckAutoZero.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckAutoZero.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraPanelAdvanced.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraCheckAutoZero);
            this._ultraPanelAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPurgeTime, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelOption, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelPurgeTime
            // 
            this._ultraPanelPurgeTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelPurgeTime.ClientArea
            // 
            this._ultraPanelPurgeTime.ClientArea.Controls.Add(this._ultraLabelPurgeTime);
            this._ultraPanelPurgeTime.ClientArea.Controls.Add(this._ultraNumericPurgeTime);
            this._ultraPanelPurgeTime.ClientArea.Controls.Add(this._ultraLabelPurgeTimeUnit);
            resources.ApplyResources(this._ultraPanelPurgeTime, "_ultraPanelPurgeTime");
            this._ultraPanelPurgeTime.Name = "_ultraPanelPurgeTime";
            // 
            // _ultraLabelPurgeTime
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance10");
            this._ultraLabelPurgeTime.Appearance = appearance15;
            resources.ApplyResources(this._ultraLabelPurgeTime, "_ultraLabelPurgeTime");
            this._ultraLabelPurgeTime.Name = "_ultraLabelPurgeTime";
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericPurgeTime.Appearance = appearance5;
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nn";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgeTime.Leave += new System.EventHandler(this.NumericPurgeTime_Leave);
            // 
            // _ultraLabelPurgeTimeUnit
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgeTimeUnit.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelPurgeTimeUnit, "_ultraLabelPurgeTimeUnit");
            this._ultraLabelPurgeTimeUnit.Name = "_ultraLabelPurgeTimeUnit";
            // 
            // _ultraPanelOption
            // 
            // 
            // _ultraPanelOption.ClientArea
            // 
            this._ultraPanelOption.ClientArea.Controls.Add(this.ultraLabelRatioThresholdUnit);
            this._ultraPanelOption.ClientArea.Controls.Add(this._ultraComboAuxiliaryRange);
            this._ultraPanelOption.ClientArea.Controls.Add(this._ultraLabelAuxiliaryRange);
            resources.ApplyResources(this._ultraPanelOption, "_ultraPanelOption");
            this._ultraPanelOption.Name = "_ultraPanelOption";
            // 
            // _ultraComboAuxiliaryRange
            // 
            this._ultraComboAuxiliaryRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboAuxiliaryRange, "_ultraComboAuxiliaryRange");
            this._ultraComboAuxiliaryRange.Name = "_ultraComboAuxiliaryRange";
            this._ultraComboAuxiliaryRange.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // AdvancedUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._ultraPanelAdvanced);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).EndInit();
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.PerformLayout();
            this._ultraPanelAdvanced.ResumeLayout(false);
            this._ultraPanelAdvanced.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelPurgeTime.ClientArea.ResumeLayout(false);
            this._ultraPanelPurgeTime.ClientArea.PerformLayout();
            this._ultraPanelPurgeTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            this._ultraPanelOption.ClientArea.ResumeLayout(false);
            this._ultraPanelOption.ClientArea.PerformLayout();
            this._ultraPanelOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UltraCheckEditor _ultraCheckAutoZero;
        private UltraPanel _ultraPanelAdvanced;
        private IContainer components;
        private UltraPanel _ultraPanelOption;
        /// <summary>
        /// Holds four items whose values are indexes into AUXILIARY_RANGE; GetData and
        /// GetAuxRangeValue cast its Value to int.
        /// </summary>
        private UltraComboEditor _ultraComboAuxiliaryRange;
        private UltraLabel _ultraLabelAuxiliaryRange;
        private UltraLabel ultraLabelRatioThresholdUnit;
        private TableLayoutPanel _tableLayoutPanel;
        private UltraPanel _ultraPanelPurgeTime;
        private UltraLabel _ultraLabelPurgeTime;
        private CalvetixNumericEditor _ultraNumericPurgeTime;
        private UltraLabel _ultraLabelPurgeTimeUnit;
		#endregion

	}
}
