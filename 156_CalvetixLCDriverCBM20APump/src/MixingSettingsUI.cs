/*
 * Shows one pump's solvent-mixing settings in one of two ways. In the first, four ratio editors
 * A–D appear: B, C and D are typed in, and A is derived as the maximum minus their sum. In the
 * second, a read-only valve-mode box appears, and its drop-down button opens a popup editor chosen
 * by valve model. PumpOperationMode and IsMobilePhaseMixing together decide which group is
 * visible, and LPGE mode with mixing on hides both. PumpType must be set before SolenoidValveType,
 * and SolenoidValveType before SolenoidValveMode, because each setter reads the field set earlier.
 * Edits raise DirtyEvent and report errors through the ErrorProvider and AddErrorEvent, and
 * ValidateData repeats the range and sum checks on demand.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using System.ComponentModel;
using Calvetix.LCDriver.CBM20A.Pump.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Mixing設定パネルクラス
    /// </summary>
    public partial class MixingSettingsUI : UserControl
    {
        #region Constants

        /// <summary>
        /// Form:Validateイベント時で設定するErrorProviderの基準インデックス
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>
        /// One decimal place. NumericMixing_ValueChanged turns this into the step 10^-1 = 0.1
        /// quoted in A's range error, which matches the editors' nnn.n input mask.
        /// </summary>
        private static readonly int DECIMAL_POINT_MIXING = 1; // 小数点以下の桁数(A/B/C/D)

        #endregion Constants

        #region Properties

        /// <summary>
        /// ポンプ動作モード
        /// </summary>
        private EnumPumpMode _pumpOperationMode;
        /// <summary>
        /// The setter first closes any open valve popup. This setter and the IsMobilePhaseMixing
        /// setter call each other only when the mode is LPGE and mixing is on. In that case both
        /// take the hiding branch, so the calls stop after one round.
        /// </summary>
        public EnumPumpMode PumpOperationMode
        {
            get
            {
                return _pumpOperationMode;
            }
            set
            {
                // 表示中のポップアップを閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }
                _pumpOperationMode = value;

                // 保液時はMixing設定を対象外にする
                if (_pumpOperationMode == EnumPumpMode.LPGE
                    && this.IsMobilePhaseMixing)
                {
                    // The valve-mode box is hidden along with the A–D editors and their labels, so
                    // no mixing input is left on screen. The pump name and valve unit labels stay
                    // visible.
                    this._ultraLabelMixingMode.Visible = false;
                    this._ultraTextValveMode.Visible = false;
                    this._ultraNumericMixingA.Visible = false;
                    this._ultraNumericMixingB.Visible = false;
                    this._ultraNumericMixingC.Visible = false;
                    this._ultraNumericMixingD.Visible = false;
                    this._ultraLabelA.Visible = false;
                    this._ultraLabelB.Visible = false;
                    this._ultraLabelC.Visible = false;
                    this._ultraLabelD.Visible = false;
                }
                else
                {
                    // 各項目の可視属性を更新
                    IsMobilePhaseMixing = _isMobilePhaseMixing;
                }
            }
        }

        /// <summary>
        /// ポンプ名
        /// </summary>
        public String PumpName
        {
            get
            {
                return this._ultraLabelPumpName.Text;
            }
            set
            {
                this._ultraLabelPumpName.Text = value;
            }
        }

        /// <summary>
        /// ポンプの種類
        /// </summary>
        private EnumPumpType _pumpType;
        public EnumPumpType PumpType
        {
            get
            {
                return _pumpType;
            }
            set
            {
                this._pumpType = value;
            }
        }

        /// <summary>
        /// 使用しているMixingユニット名称
        /// </summary>
        private EnumSolenoidValveModel _solenoidValveType = CommonData.EnumSolenoidValveModel.None;
        public EnumSolenoidValveModel SolenoidValveType
        {
            get
            {
                return _solenoidValveType;
            }
            set
            {
                // _pumpType must already be set, because the OEM2 name override below reads it. If
                // the valve type is set first and the pump type later, the label keeps the generic
                // text from GetSolenoidValveText.
                this._solenoidValveType = value;
                // GL#114913 対策(NTルート)
                if (this._solenoidValveType == CommonData.EnumSolenoidValveModel.FCV11AL && (this._pumpType == EnumPumpType.LC30AD_OEM2
                                                                                                    || this._pumpType == EnumPumpType.LC20AD_OEM2
                                                                                                    || this._pumpType == EnumPumpType.LC20ADXR_OEM2)
                    )
                { // MixerがFCV-10ALの場合、LBPシリーズの画面上の名称はFCV-11ALとする
                    // ※PumpCommonMethod.GetSolenoidValveTextを利用せず、直接名称を設定する
                    this._ultraLabelValveUnitName.Text = NamedStrings_OEM2.FCV11AL;
                }
                else
                {
                    this._ultraLabelValveUnitName.Text = PumpCommonMethod.GetSolenoidValveText(this._solenoidValveType);
                }
            }
        }

        /// <summary>
        /// Mixingの入力モジュール
        /// </summary>
        public string SolenoidValveMode
        {
            get
            {
                // The box holds display text. For FCV15AL only, this getter converts it to the XML
                // form and the setter converts back; for every other valve type the text passes
                // through unchanged both ways.
                string ret = this._ultraTextValveMode.Text;
                if ((this._solenoidValveType == CommonData.EnumSolenoidValveModel.FCV15AL))
                {
                    ret = FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(ret);
                }
                return ret;
            }
            set
            {
                // 表示中のポップアップを閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }
                string modeText = value;
                // This depends on SolenoidValveType having been set already. If it has not, an
                // FCV15AL mode string is shown without conversion.
                if ((this._solenoidValveType == CommonData.EnumSolenoidValveModel.FCV15AL))
                {
                    modeText = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(modeText);
                }
                this._ultraTextValveMode.Text = modeText;
            }
        }

        /// <summary>
        /// 移動相混合
        /// </summary>
        private bool _isMobilePhaseMixing;
        public bool IsMobilePhaseMixing
        {
            get
            {
                return _isMobilePhaseMixing;
            }
            set
            {
                // 表示中のポップアップを閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }

                _isMobilePhaseMixing = value;
                // 保液時はMixing設定を対象外にする
                if (_pumpOperationMode == EnumPumpMode.LPGE
                    && _isMobilePhaseMixing)
                {
                    // This re-runs PumpOperationMode's setter, which hides the whole mixing group.
                    // That setter sees the same LPGE-and-mixing state and does not call back here.
                    PumpOperationMode = _pumpOperationMode; // UI表示用プロパティを再度呼出し
                }
                else
                {
                    // 各項目の可視属性を更新
                    this._ultraLabelMixingMode.Visible = _isMobilePhaseMixing;
                    // The valve-mode box is visible exactly when the ratio editors are hidden, so
                    // only one of the two inputs shows at a time.
                    this._ultraTextValveMode.Visible = !_isMobilePhaseMixing;
                    this._ultraNumericMixingA.Visible = _isMobilePhaseMixing;
                    this._ultraNumericMixingB.Visible = _isMobilePhaseMixing;
                    this._ultraNumericMixingC.Visible = _isMobilePhaseMixing;
                    this._ultraNumericMixingD.Visible = _isMobilePhaseMixing;
                    this._ultraLabelA.Visible = _isMobilePhaseMixing;
                    this._ultraLabelB.Visible = _isMobilePhaseMixing;
                    this._ultraLabelC.Visible = _isMobilePhaseMixing;
                    this._ultraLabelD.Visible = _isMobilePhaseMixing;
                }
            }
        }

        /// <summary>
        /// 混液比(B)パーセント
        /// </summary>
        public Double MixingBPercent
        {
            get
            {
                // This getter casts without a guard. NumericMixing_ValueChanged reads the same
                // editors inside a NullReferenceException catch.
                return (double)this._ultraNumericMixingB.Value;
            }
            set
            {
                this._ultraNumericMixingB.Value = value;
            }
        }

        /// <summary>
        /// 混液比(C)パーセント
        /// </summary>
        public Double MixingCPercent
        {
            get
            {
                return (double)this._ultraNumericMixingC.Value;
            }
            set
            {
                this._ultraNumericMixingC.Value = value;
            }
        }

        /// <summary>
        /// 混液比(D)パーセント
        /// </summary>
        public Double MixingDPercent
        {
            get
            {
                return (double)this._ultraNumericMixingD.Value;
            }
            set
            {
                this._ultraNumericMixingD.Value = value;
            }
        }

        /// <summary>
        /// Dirty判定
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 読み込み専用
        /// </summary>
        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                // Only B, C and D are toggled here. A is set read-only in InitializeComponent
                // because its value is always computed. The same flag also blocks the valve popup
                // button.
                this._ultraNumericMixingB.ReadOnly = _isReadOnly;
                this._ultraNumericMixingC.ReadOnly = _isReadOnly;
                this._ultraNumericMixingD.ReadOnly = _isReadOnly;
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// ダーティイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報登録要求イベント
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        #endregion Events

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MixingSettingsUI()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Method

        #region Validation method

        /// <summary>
        /// データ検証
        /// </summary>
        /// <returns>エラーが存在しない場合にTrueを返す</returns>
        public bool ValidateData()
        {
            // 表示中のポップアップを閉じる
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }
            // When mixing is off or no valve unit is set, the ratios are not in use, so validation
            // passes without reading them.
            if ((!IsMobilePhaseMixing)
                || (this._solenoidValveType == CommonData.EnumSolenoidValveModel.None))
            {
                return true;
            }

            bool ret = true;
            // それぞれのレシオの入力チェック
            ret = ret && this._ultraNumericMixingB.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            ret = ret && this._ultraNumericMixingC.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            ret = ret && this._ultraNumericMixingD.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);

            // Only the sum B+C+D is checked here. For example, B=20, C=30, D=10 gives 60, which
            // passes. B=60, C=30, D=20 gives 110, which fails against the 100.0 maximum named in
            // NumericMixing_ValueChanged.
            if (ret)
            {
                // 入力チェックが成功したら比率の合算値を算出する
                double tmp_MixingBPercent = (double)this._ultraNumericMixingB.Value;
                double tmp_MixingCPercent = (double)this._ultraNumericMixingC.Value;
                double tmp_MixingDPercent = (double)this._ultraNumericMixingD.Value;

                // 比率の総和チェック
                ret = ret && ValidatePercentage((tmp_MixingBPercent + tmp_MixingCPercent + tmp_MixingDPercent));
            }

            return ret;
        }

        /// <summary>
        /// 値の整合性をチェック
        /// 値が最小値～最大値の範囲内(許容誤差を含む)であれば正当
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ValidatePercentage(double value)
        {
            // This accepts MIN - epsilon < value < MAX + epsilon. A sum that lands slightly above
            // the maximum through binary rounding of tenths still passes. A value exactly one
            // epsilon outside the range fails, because both comparisons are strict.
            return ((MethodData.MIN_PERCENTAGE - value < CommonData.LC_Constant.DoubleEpsilon) && (value - MethodData.MAX_PERCENTAGE < CommonData.LC_Constant.DoubleEpsilon));
        }

        #endregion Validation method

        #region Event handler

        /// <summary>
        ///ダーティ設定
        /// </summary>
        private void SetDirty()
        {
            // The flag is set before the event is raised, so handlers already see IsDirty as true.
            // Nothing in this class resets it.
            IsDirty = true;

            //登録されているイベントがある時に呼び出し
            if (null != DirtyEvent)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// エラープロバイダを設定します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            // An empty message clears the control's error icon, but the event is still raised with
            // that empty message, so listeners also receive clearings. With a base index of 0, a
            // control with TabIndex 3 reports SenderID 3.
            _errorProvider.SetError(sender, message);
            if (AddErrorEvent != null)
            {
                // イベントを呼び出し、メッセージ詳細ダイアログを表示する。
                LCBaseUI.CommonEvent.AddErrorInformationEventArgs e
                    = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
                // エラー詳細情報用に識別する番号を作る。
                // 基本識別番号と項目毎に異なるTabIndex値を足して生成する。
                // Tabindex値は項目毎に重複しない値が設定されているため一意な番号が生成される。
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// 移動相比率変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericMixing_ValueChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler to B, C and D only, so assigning A further
            // down does not re-enter it.
            CalvetixNumericEditor sen = sender as CalvetixNumericEditor;
            if (sen == null) return;

            // An out-of-range entry still marks the panel dirty and shows its error. A is then
            // left unchanged, because the sum would not be meaningful.
            if (!sen.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE))
            {
                SetDirty();
                SetErrorProvider(sen, sen.ErrorText);
                return;
            }
            // エラーメッセージは表示しない。
            SetErrorProvider(sender as Control, string.Empty);
            // 値が変更されたため、ダーティフラグをオンにする。
            SetDirty();

            // Aは入力不可のため、B/C/Dの計でAを算出する
            double tmp_MixingBPercent = 0;
            double tmp_MixingCPercent = 0;
            double tmp_MixingDPercent = 0;
            try
            {
                double tmp_value = (double)((CalvetixNumericEditor)sender).Value;
                tmp_MixingBPercent = (double)this._ultraNumericMixingB.Value;
                tmp_MixingCPercent = (double)this._ultraNumericMixingC.Value;
                tmp_MixingDPercent = (double)this._ultraNumericMixingD.Value;
            }
            catch (NullReferenceException)
            {
                // If reading any editor raises NullReferenceException, A is not recomputed. The
                // dirty flag and the cleared error on the sender remain as set above.
                return;
            }

            // 100.0－B－C－Dの計算値を算出する
            double value = MethodData.MAX_PERCENTAGE - (tmp_MixingBPercent + tmp_MixingCPercent + tmp_MixingDPercent);

            // 入力値の合計が100.0を超えていないかをチェック
            if (!ValidatePercentage(value))
            {
                // Taking the maximum as 100: B=50, C=40, D=20 gives A = 100 - 110 = -10, which is
                // out of range. A keeps its previous value and gets an error that cites the
                // minimum, the maximum and the step 0.1.
                SetErrorProvider(this._ultraNumericMixingA, string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                    MethodData.MIN_PERCENTAGE,
                    MethodData.MAX_PERCENTAGE,
                    System.Math.Pow(10, -1 * DECIMAL_POINT_MIXING)));
            }
            else
            {
                // Aの値を更新
                this._ultraNumericMixingA.Value = value;
                // For example, B=20, C=30, D=10 sets A to 40 and clears any earlier error shown on
                // A.
                SetErrorProvider(this._ultraNumericMixingA, string.Empty);
            }

        }

        /// <summary>
        /// Mixing設定ボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraTextValveMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Read Only時および保液時はボタン操作をブロックする
            if (this._isReadOnly
                || (_pumpOperationMode == EnumPumpMode.LPGE))
            {
                // LPGE mode blocks the button even when mixing is off, which is when the
                // valve-mode box is visible.
                return;
            }

            // 表示中のポップアップを閉じる
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            ISolenoidValvePopupControlContainer popup = null;
            // Some valve models share a popup. FCV10_ValveSettingPopUpUI serves LPGEUnit, FCV10AL
            // and FCV10ALvp. FCV11_ValveSettingPopUpUI serves FCV11AL, FCV11ALS and RSV30A.
            // FCV15AL has its own popup. Any other model, including None, gets no popup, and the
            // click does nothing.
            switch (this.SolenoidValveType)
            {
                case CommonData.EnumSolenoidValveModel.LPGEUnit:
                    popup = new FCV10_ValveSettingPopUpUI(); // FCV_10の設定画面で良い
                    break;
                case CommonData.EnumSolenoidValveModel.FCV10AL:
                    popup = new FCV10_ValveSettingPopUpUI(); // FCV-11Eの設定画面はFCV-10の設定UIを共用
                    break;
                case CommonData.EnumSolenoidValveModel.FCV10ALvp:
                    popup = new FCV10_ValveSettingPopUpUI(); // FCV-10の設定画面で良い
                    break;
                case CommonData.EnumSolenoidValveModel.FCV11AL: // GL#114913 対策(NTルート)
                case CommonData.EnumSolenoidValveModel.FCV11ALS:
                    popup = new FCV11_ValveSettingPopUpUI();
                    break;
                case CommonData.EnumSolenoidValveModel.RSV30A: // GL#114913 対策(NTルート)
                    popup = new FCV11_ValveSettingPopUpUI();
                    break;
                case CommonData.EnumSolenoidValveModel.FCV15AL:
                    popup = new FCV15_ValveSettingPopUpUI();
                    break;
                default:
                    break;
            }

            if (popup == null)
            {
                return;
            }
            popup.ValveType = this.SolenoidValveType;
            // The popup receives the box's display text, not the XML form that SolenoidValveMode
            // returns. PopupControl_Closed later writes GetData back into the same box.
            popup.UpdateUI(this._ultraTextValveMode.Text);

            Control ctrl = popup as Control;
            if (ctrl != null)
            {
                ctrl.Parent = this;
                LCBaseUI.AppStyleProcedure.SetStyle(ctrl);
            }
            this._ultraPopupControlContainer.PopupControl = ctrl;
            this._ultraPopupControlContainer.Show();
        }

        private void PopupControlContainer_Closed(object sender, EventArgs e)
        {
            // This assumes the popup was opened by the button handler, the only place in this
            // class that assigns PopupControl. Dirty is raised only when GetData differs from the
            // box, so closing without a change leaves the panel clean.
            ISolenoidValvePopupControlContainer popup = (ISolenoidValvePopupControlContainer)this._ultraPopupControlContainer.PopupControl;
            if (this._ultraTextValveMode.Text != popup.GetData())
            {
                SetDirty();
            }
            this._ultraTextValveMode.Text = popup.GetData();

            // A new popup is built on every button click, so each one is disposed and detached
            // here once it closes.
            this._ultraPopupControlContainer.PopupControl.Dispose();
            this._ultraPopupControlContainer.PopupControl = null;
        }

        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            // AppDriverをバックグラウンドで動作させると、フォーカスがポップアップウィンドウに奪われ、
            // キーボード操作時にポップアップウィンドウのイベントが発生してしまうので奪い返す
            Infragistics.Win.Misc.UltraPopupControlContainer container = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
            // Focus is moved only when the popup does not already contain it.
            if ((container != null) && !container.PopupControl.ContainsFocus)
            {
                container.PopupControl.Focus();
            }
        }

        #endregion Event handler
        #endregion Method

    }
}
