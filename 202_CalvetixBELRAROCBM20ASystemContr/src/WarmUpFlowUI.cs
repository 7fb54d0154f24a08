/*
 * Provides a warm-up flow entry control made of a label that names the pump and a numeric editor
 * that holds the flow value. Assigning PumpOpeartionMode rebuilds the label text through
 * UpdateLabel, and assigning DecimalPoint rebuilds the editor's input mask. Flow reads and writes
 * the editor value and keeps the last good number in a field. When the editor loses focus, its
 * value is checked against the MethodData pump-flow bounds and the editor's error text is shown
 * through the base class error provider. Every value change raises the base dirty event.
 */
using System;
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// ウォームアップ流量設定UIクラス
    /// </summary>
    internal class WarmUpFlowUI : ExpandableControlUIBase
    {
        #region Enum

        /// <summary>
        /// ポンプ種別
        /// </summary>
        internal enum EnumPumpFlowType
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// 第1送液ポンプ流量(ISOCRATIC1)
            /// </summary>
            Iso1_Flow = 1,
            /// <summary>
            /// 第2送液ポンプ流量(ISOCRATIC2)
            /// </summary>
            Iso2_Flow = 2,
            /// <summary>
            /// 第3送液ポンプ流量(ISOCRATIC3)
            /// </summary>
            Iso3_Flow = 3,
            /// <summary>
            /// 第4送液ポンプ流量(ISOCRATIC4)
            /// </summary>
            Iso4_Flow = 4,
            /// <summary>
            /// 4成分送液ポンプ流量(LPGE)
            /// </summary>
            LPGE_Flow = 5,
            /// <summary>
            /// 近接A・B送液ポンプ流量(BGEAB)
            /// </summary>
            BGE_Flow = 6,
            /// <summary>
            /// 近接(GLC)送液ポンプ流量(BGEx2)
            /// </summary>
            BGEx2_Flow = 7,
            /// <summary>
            /// 遠隔(HPLC)送液ポンプ流量（TGE)
            /// </summary>
            TGE_Flow = 8
        }

        #endregion Enum

        /// <summary>
        /// Stays Unknown until PumpOpeartionMode is assigned, and the label text is rebuilt only
        /// through that setter, never by the constructor.
        /// </summary>
        private EnumPumpFlowType _pumpOperationMode = EnumPumpFlowType.Unknown;

        /// <summary>
        /// 送液ポンプ流量の単位数値を指定
        /// </summary>
        public EnumPumpFlowType PumpOpeartionMode
        {
            get { return _pumpOperationMode; }
            set
            {
                _pumpOperationMode = value;
                UpdateLabel();
            }
        }

        /// <summary>
        /// Holds the digit count last applied; the designer mask "n.nnnn" already matches the
        /// default of 4.
        /// </summary>
        private int _decimalPoint = 4;

        /// <summary>
        /// 流量表記の小数点以下桁数を指定
        /// </summary>
        public int DecimalPoint
        {
            get
            {
                return _decimalPoint;
            }
            set
            {
                _decimalPoint = value;
                // Builds the mask from repeated 'n' placeholders: 4 gives "n.nnnn", 2 gives "n.nn"
                // and 0 gives "n.". A negative value makes the string constructor throw
                // ArgumentOutOfRangeException after the field has already been stored.
                string decimalPart = new string('n', _decimalPoint);
                decimalPart = string.Format("n.{0}", decimalPart);
                _ultraNumericFlow.MaskInput = decimalPart;
            }
        }

        /// <summary>
        /// Last value read from or written to the editor, returned when the editor's value cannot
        /// be cast to double.
        /// </summary>
        private double _flow;

        /// <summary>
        /// 流量を指定
        /// </summary>
        public double Flow
        {
            get
            {
                try
                {
                    // Refreshes the cache from the editor on every read; if unboxing fails with
                    // InvalidCastException, the previous cached value is returned unchanged.
                    _flow = (double)_ultraNumericFlow.Value;
                }
                catch (InvalidCastException)
                {
                    //何も実行しない
                }
                return _flow;
            }
            set
            {
                _flow = value;
                // Both the cache and the editor are updated, so a later read returns the same
                // value.
                _ultraNumericFlow.Value = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WarmUpFlowUI()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the setter writes the mask of the editor
            // created there.
            DecimalPoint = 4;
        }

        #region Mehod

        /// <summary>
        /// データを検証する
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            bool valResult = true;

            // The editor's own MinValue and MaxValue are left null in the designer code, so this
            // call is where the MethodData pump-flow range is applied.
            valResult = _ultraNumericFlow.ValidateValue(MethodData.MIN_PUMP_FLOW, MethodData.MAX_PUMP_FLOW);

            return valResult;
        }

        /// <summary>
        /// Read-Only(入力可能/ 入力不可)を指定する
        /// </summary>
        /// <param name="readOnly">trueの場合、Read-Only設定が場合関わって制御される</param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);

            // The editor's read-only state follows the same flag that is passed to the base class.
            _ultraNumericFlow.ReadOnly = readOnly;
        }

        /// <summary>
        /// 単位表記を更新
        /// </summary>
        private void UpdateLabel()
        {
            string pumpText = "Unknown";
            string deviceText = "";
            switch (_pumpOperationMode)
            {
                case EnumPumpFlowType.Iso1_Flow:
                case EnumPumpFlowType.Iso2_Flow:
                case EnumPumpFlowType.Iso3_Flow:
                case EnumPumpFlowType.Iso4_Flow:
                    deviceText = Properties.Resources.WarmUpFlow_Isocratic;
                    // Numbers the isocratic pumps from one, relative to Iso1_Flow: Iso3_Flow (3)
                    // gives 3 - 1 + 1 = 3.
                    pumpText = string.Format(Properties.Resources.WarmUpFlow_Numbering, deviceText, ((int)_pumpOperationMode - (int)EnumPumpFlowType.Iso1_Flow + 1));
                    break;
                case EnumPumpFlowType.LPGE_Flow:
                    pumpText = Properties.Resources.WarmUpFlow_Quaternary_LPGE;
                    break;
                case EnumPumpFlowType.BGE_Flow:
                    pumpText = ComponentName.BGE;
                    break;
                case EnumPumpFlowType.BGEx2_Flow:
                    deviceText = ComponentName.BGE;
                    pumpText = string.Format(Properties.Resources.WarmUpFlow_Binaryx2, deviceText);
                    break;
                case EnumPumpFlowType.TGE_Flow:
                    pumpText = ComponentName.TGE;
                    break;
                // Unknown and any value outside the enum leave pumpText as "Unknown" with no
                // device name.
                case EnumPumpFlowType.Unknown: default: break;
            }

            // The pump text is inserted into the WarmUpFlow_Label resource format, so the final
            // wording depends on that resource.
            _ultraLabelFlow.Text = string.Format(Properties.Resources.WarmUpFlow_Label, pumpText);
        }

        #endregion Method

        #region Event

        /// <summary>
        /// In エディット部(ultraNumericFlow) - Leave 時のイベント
        /// 
        /// 工程テーブルの当該の流量欄の入力を検証し、エラー内容を表示する
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraNumericFlow_Leave(object sender, EventArgs e)
        {
            CalvetixNumericEditor ultraNumericFlow = sender as CalvetixNumericEditor;
            if (ultraNumericFlow == null)
            {
                // Only an CalvetixNumericEditor sender is checked and displayed.
                return;
            }

            // 入力チェック
            ValidateData();

            // エラー内容を表示
            SetErrorProvider(_ultraNumericFlow, _ultraNumericFlow.ErrorText);
        }
        /// <summary>
        /// In エディット部(ultraNumericFlow) - ValueChanged 時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraNumericFlow_ValueChanged(object sender, EventArgs e)
        {
            // ダーティーイベントを発生
            FireDirtyEvent();
        }

        #endregion Event

        #region dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">破棄リソースの指定</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing true, before the
            // base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose

        #region Component Designer generated code

        /// <summary>
        /// Container for designer-created components; Dispose checks it for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single holder of the flow value; Flow, DecimalPoint, ValidateData and
        /// SetReadOnlyMode all act on this editor.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel ultraLabelFlowUnit1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarmUpFlowUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericFlow = new CalvetixNumericEditor();
            ultraLabelFlowUnit1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelFlowUnit1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabelFlowUnit1.Appearance = appearance1;
            resources.ApplyResources(ultraLabelFlowUnit1, "_ultraLabelFlowUnit1");
            ultraLabelFlowUnit1.Name = "_ultraLabelFlowUnit1";
            // 
            // _ultraLabelFlow
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelFlow.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelFlow, "_ultraLabelFlow");
            this._ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraNumericFlow
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericFlow.Appearance = appearance3;
            this._ultraNumericFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericFlow, "_ultraNumericFlow");
            this._ultraNumericFlow.MaskInput = "n.nnnn";
            this._ultraNumericFlow.MaxValue = null;
            this._ultraNumericFlow.MinValue = null;
            this._ultraNumericFlow.Name = "_ultraNumericFlow";
            this._ultraNumericFlow.NumericType = NumericType.Double;
            this._ultraNumericFlow.PromptChar = ' ';
            this._ultraNumericFlow.TabNavigation = MaskedEditTabNavigation.NextControl;
            this._ultraNumericFlow.ValueChanged += new System.EventHandler(this._ultraNumericFlow_ValueChanged);
            this._ultraNumericFlow.Leave += new System.EventHandler(this._ultraNumericFlow_Leave);
            // 
            // WarmUpFlowUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraNumericFlow);
            this.Controls.Add(this._ultraLabelFlow);
            this.Controls.Add(ultraLabelFlowUnit1);
            this.Name = "WarmUpFlowUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
