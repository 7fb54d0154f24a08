/*
 * Shows a pump's mixing settings in one of two forms. One form has B, C and D percentage editors,
 * with A computed as the remainder. The other is a read-only valve mode text box whose drop-down
 * button opens a popup picked by the solenoid valve type. PumpOperationMode and
 * IsMobilePhaseMixing decide together which controls are visible, and their setters call each
 * other. Edits to B, C or D and a changed popup result set IsDirty and raise DirtyEvent. Range
 * errors go both to the ErrorProvider and to AddErrorEvent. ValidateData rechecks the ranges and
 * the B+C+D sum on demand.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.Pump.Properties;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// ポンプの混合タブUIコントロールクラス
    /// </summary>
    public partial class MixingSettingsUI : UserControl
    {
        #region フィールド

        /// <summary>エラー情報追加のフォームID基底値</summary>
        static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>混合の小数点以下桁数</summary>
        static readonly int DECIMAL_POINT_MIXING = 1;

        /// <summary>ポンプ稼働モード</summary>
        private PumpMode _pumpOperationMode;

        /// <summary>電磁弁の種類</summary>
        private EnumSolenoidValveType _solenoidValveType = EnumSolenoidValveType.None;

        /// <summary>二液混合/バルブ制御</summary>
        private bool _isMobilePhaseMixing = false;

        /// <summary>読み取り専用状態</summary>
        private bool _isReadOnly;

        #endregion

        #region プロパティ

        /// <summary>
        /// ポンプ稼働モードのプロパティ
        /// </summary>
        public PumpMode PumpOperationMode
        {
            get
            {
                return this._pumpOperationMode;
            }
            set
            {
                // ポップアップコントロールが表示されていたら閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }

                // This setter and the IsMobilePhaseMixing setter decide visibility together. LPGE
                // with mixing hides every mixing and valve control. Any other combination is
                // passed to the IsMobilePhaseMixing setter, which re-applies the stored flag.
                this._pumpOperationMode = value;

                // レシプロポンプで二液混合を使用している場合はUIを非表示
                if (this._pumpOperationMode == PumpMode.LPGE && this._isMobilePhaseMixing == true)
                {
                    // The pump name and valve unit name labels stay visible. Only the mixing
                    // label, the four percentage editors, their labels and the valve mode text box
                    // are hidden.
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
                    //直前の二液混合/バルブ制御情報でUIを再更新する
                    this.IsMobilePhaseMixing = this._isMobilePhaseMixing;
                }
            }
        }

        /// <summary>
        /// ポンプ名称のプロパティ
        /// </summary>
        public string PumpName
        {
            get
            {
                return _ultraLabelPumpName.Text;
            }
            set
            {
                this._ultraLabelPumpName.Text = value;
            }
        }

        /// <summary>
        /// 電磁弁種類のプロパティ
        /// </summary>
        public EnumSolenoidValveType SolenoidValveType
        {
            get
            {
                return this._solenoidValveType;
            }
            set
            {
                this._solenoidValveType = value;
                // The unit label is rebuilt from the type each time it is set, and nothing else in
                // this class changes it.
                this._ultraLabelValveUnitName.Text = PumpCommonMethod.GetSolenoidValveText(this._solenoidValveType);
            }
        }

        /// <summary>
        /// 電磁弁モードのプロパティ
        /// </summary>
        public string SolenoidValveMode
        {
            get
            {
                string xmlValveMode = this._ultraTextValveMode.Text;
                // The text box holds display text. Only for FCV15AL is it converted back to the XML
                // form that callers receive.
                if (this._solenoidValveType == EnumSolenoidValveType.FCV15AL)
                {
                    // FCV15のバルブ値を表示文字からXMLテキストに変換
                    xmlValveMode = FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(xmlValveMode);
                }
                return xmlValveMode;
            }
            set
            {
                // ポップアップコントロールが表示されていたら閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }

                // テキストボックスの切り替え表示
                string valideMode = value;
                // Set SolenoidValveType before this property, because the conversion is chosen
                // from the stored type. An FCV15AL value assigned while another type is stored
                // would be shown unconverted.
                if (this._solenoidValveType == EnumSolenoidValveType.FCV15AL)
                {
                    // FCV15のバルブ値を更新
                    valideMode = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(valideMode);
                }
                this._ultraTextValveMode.Text = valideMode;
            }
        }

        /// <summary>
        /// 二液混合有無のプロパティ GetDataで反映しているか
        /// </summary>
        public bool IsMobilePhaseMixing
        {
            get
            {
                return this._isMobilePhaseMixing;
            }
            set
            {
                // ポップアップコントロールが表示されていたら閉じる
                if (this._ultraPopupControlContainer.IsDisplayed)
                {
                    this._ultraPopupControlContainer.Close();
                }

                this._isMobilePhaseMixing = value;

                // レシプロポンプで二液混合を使用している場合はUIを非表示
                if (this._pumpOperationMode == PumpMode.LPGE && this._isMobilePhaseMixing == true)
                {
                    // This goes to the PumpOperationMode setter, whose LPGE-with-mixing branch
                    // hides everything. That setter calls back here only in the other case, so the
                    // two setters never loop.
                    this.PumpOperationMode = this._pumpOperationMode;
                }
                else
                {
                    // With mixing on, the mixing label and the A–D editors and labels are shown
                    // and the valve mode text is hidden. With mixing off, only the valve mode text
                    // is shown among these.
                    this._ultraLabelMixingMode.Visible = this._isMobilePhaseMixing;
                    this._ultraTextValveMode.Visible = !this._isMobilePhaseMixing;
                    this._ultraNumericMixingA.Visible = this._isMobilePhaseMixing;
                    this._ultraNumericMixingB.Visible = this._isMobilePhaseMixing;
                    this._ultraNumericMixingC.Visible = this._isMobilePhaseMixing;
                    this._ultraNumericMixingD.Visible = this._isMobilePhaseMixing;
                    this._ultraLabelA.Visible = this._isMobilePhaseMixing;
                    this._ultraLabelB.Visible = this._isMobilePhaseMixing;
                    this._ultraLabelC.Visible = this._isMobilePhaseMixing;
                    this._ultraLabelD.Visible = this._isMobilePhaseMixing;
                }
            }
        }

        /// <summary>
        /// 混合B比率のプロパティ
        /// </summary>
        public double MixingBPercent
        {
            get
            {
                // The unboxing cast needs the editor to hold a value. An empty editor throws the
                // same NullReferenceException that NumericMixing_ValueChanged catches on this
                // cast.
                return (double)this._ultraNumericMixingB.Value;
            }
            set
            {
                this._ultraNumericMixingB.Value = value;
            }
        }

        /// <summary>
        /// 混合C比率のプロパティ
        /// </summary>
        public double MixingCPercent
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
        /// 混合D比率のプロパティ
        /// </summary>
        public double MixingDPercent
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
        /// Dirtyフラグプロパティ
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Mixing_Tabタブ以外の読み取り専用属性プロパティ
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                this._isReadOnly = value;
                // Only B, C and D change here. A is made read-only in InitializeComponent and is
                // written only at the end of NumericMixing_ValueChanged. The same flag also stops
                // the valve popup from opening.
                this._ultraNumericMixingB.ReadOnly = this._isReadOnly;
                this._ultraNumericMixingC.ReadOnly = this._isReadOnly;
                this._ultraNumericMixingD.ReadOnly = this._isReadOnly;
            }
        }

        #endregion

        #region イベント

        /// <summary> Dirtyフラグを立てるイベント </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary> メッセージを親フォーム(メインウインドウ)に送るイベント</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region UI初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MixingSettingsUI()
        {
            this.InitializeComponent();
        }

        #endregion

        #region ユーザロジック

        /// <summary>
        /// 混合比率の入力チェック
        /// </summary>
        /// <returns>
        /// 混合比率が正しい場合はTrue
        /// </returns>
        public bool ValidateData()
        {
            // ポップアップコントロールが表示されていたら閉じる
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            // 二液混合でない場合または電磁弁未接続ではチェックを行わない
            if (!this._isMobilePhaseMixing || this._solenoidValveType == EnumSolenoidValveType.None)
            {
                // With mixing off, or with no valve connected, no percentage field is checked and
                // the data counts as valid.
                return true;
            }
            // The flag stays true only while every check passes. Each && short-circuits, so once
            // one editor fails, the later ones are not checked.
            bool hasValidationError = true;

            // B-D各入力欄が0.0 - 100.0の範囲チェック
            hasValidationError = hasValidationError && this._ultraNumericMixingB.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            hasValidationError = hasValidationError && this._ultraNumericMixingC.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            hasValidationError = hasValidationError && this._ultraNumericMixingD.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);

            // 0.0 - 100.0の範囲がある場合はB-Dの合計が100.0以内かチェック
            if (hasValidationError)
            {
                double valB = (double)this._ultraNumericMixingB.Value;
                double valC = (double)this._ultraNumericMixingC.Value;
                double valD = (double)this._ultraNumericMixingD.Value;
                // Each field can be in range while their sum is not. For example, B=60, C=30 and
                // D=20 each pass, but their sum of 110 fails against the 100.0 maximum.
                hasValidationError = hasValidationError && this.ValidatePercentage(valB + valC + valD);
            }

            return hasValidationError;
        }

        /// <summary>
        /// 混合比率の入力チェック
        /// 入力値が0.0～100.0の範囲であるかをチェック
        /// </summary>
        /// <param name="value">チェック対象値</param>
        /// <returns>入力値が0.0～100.0の範囲であるか</returns>
        private bool ValidatePercentage(double value)
        {
            // 入力値が0.0～100.0の範囲であるかをチェック
            if ((MethodData.MIN_PERCENTAGE - value < LC_Constant.DoubleEpsilon) &&
                (value - MethodData.MAX_PERCENTAGE < LC_Constant.DoubleEpsilon))
            {
                // Both bounds are compared with LC_Constant.DoubleEpsilon as tolerance. A value
                // may pass a bound by up to, but not including, that amount, so sums that miss a
                // bound only through binary rounding still pass.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Dirtyフラグを更新
        /// </summary>
        private void SetDirty()
        {
            this.IsDirty = true;
            if (DirtyEvent != null)
            {
                // The event is raised on every call, even when IsDirty is already true, so
                // listeners may be notified many times in a row.
                DirtyEvent();
            }
        }

        /// <summary>
        /// エラープロバイダにエラー内容をセット
        /// </summary>
        /// <param name="sender">エラー内容を表示するコントロール</param>
        /// <param name="message">エラー内容</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // エラープロバイダをセットする
            this._errorProvider.SetError(sender, message);

            // エラーメッセージを親フォーム(メインウインドウ)に送る
            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs ex = new AddErrorInformationEventArgs(this);
                // With FORM_ERROR_BASE_INDEX at 0, the ID is just the control's TabIndex; TabIndex
                // 5 gives SenderID 5. Clearing an error also reaches AddErrorEvent, with an empty
                // message.
                ex.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                ex.Message = message;
                AddErrorEvent(sender, ex);
            }
        }
        #endregion

        #region ハンドラ
        /// <summary>
        /// 混合比率欄の値が変更された場合のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void NumericMixing_ValueChanged(object sender, EventArgs e)
        {
            // Only B, C and D are wired to this handler in InitializeComponent. A has no handler
            // and is filled here from their sum.
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if (numeric == null)
            {
                return;
            }

            // On failure the editor's own ErrorText is shown and A is left unchanged, though the
            // dirty flag is still raised first.
            if (!numeric.ValidateValue(MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE))
            {
                // 0.0～100.0の範囲外であればエラーをセットしたままにして終了
                this.SetDirty();
                this.SetErrorProvider(numeric, numeric.ErrorText);
                return;
            }

            // エラー情報をクリアする
            this.SetErrorProvider(sender as Control, string.Empty);
            // The error is cleared and the dirty flag raised before the values are read. Both
            // therefore happen even if the read below returns early.
            this.SetDirty();

            // 入力値が0.0～100.0の範囲であればでA欄更新処理を行う(100 – B – C – D)
            double valB = 0.0;
            double valC = 0.0;
            double valD = 0.0;
            try
            {
                // Unboxing an empty editor's value to double throws NullReferenceException. If the
                // changed field or any of B, C and D is empty, A keeps its previous value and
                // error state.
                double tempVala = (double)(sender as CalvetixNumericEditor).Value;
                valB = (double)this._ultraNumericMixingB.Value;
                valC = (double)this._ultraNumericMixingC.Value;
                valD = (double)this._ultraNumericMixingD.Value;
            }
            catch (NullReferenceException)
            {
                // 値が入っていないコントロールの読み取りはスキップ
                return;
            }

            // A欄の値が0.0～100.0の範囲外であればA欄にエラーをセットする
            double calculatedVal = MethodData.MAX_PERCENTAGE - (valB + valC + valD);
            // With the 100.0 maximum, B=30, C=20 and D=10 give A = 100 − 60 = 40, which is
            // written. B=70, C=40 and D=0 give −10, which fails, so A keeps its old value and gets
            // the range error.
            if (!this.ValidatePercentage(calculatedVal))
            {
                // The third format argument is 10^-1 = 0.1, the step for one decimal place,
                // derived from DECIMAL_POINT_MIXING = 1.
                this.SetErrorProvider(
                    this._ultraNumericMixingA,
                    string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, Math.Pow(10.0, -1 * DECIMAL_POINT_MIXING)));
                return;
            }
            // Writing A does not re-enter this handler, because A's ValueChanged has no handler.
            this._ultraNumericMixingA.Value = calculatedVal;
            this.SetErrorProvider(this._ultraNumericMixingA, string.Empty);
        }

        private void _ultraTextValveMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // 読み取り専用かレシプロポンプ稼働モードの場合はポップアップを表示しない
            if (this._isReadOnly || this._pumpOperationMode == PumpMode.LPGE)
            {
                return;
            }

            // ポップアップコントロールが表示されていたら閉じる
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            // 電磁弁の種類別にポップアップUI(ISolenoidValvePopupControlContainer)を生成
            ISolenoidValvePopupControlContainer popupControl = null;
            // RSV30A shares the FCV11 popup. None and any other type leave popupControl null,
            // and no popup opens.
            switch (this.SolenoidValveType)
            {
                // FCV10区分
                case EnumSolenoidValveType.LPGEUnit:
                    // Each opening creates a new popup instance. The Closed handler disposes it,
                    // so no popup is reused across openings.
                    popupControl = new FCV10_ValveSettingPopUpUI();
                    break;

                case EnumSolenoidValveType.FCV10AL:
                    popupControl = new FCV10_ValveSettingPopUpUI();
                    break;

                case EnumSolenoidValveType.FCV10ALvp:
                    popupControl = new FCV10_ValveSettingPopUpUI();
                    break;

                // FCV11区分
                case EnumSolenoidValveType.FCV11AL:
                    popupControl = new FCV11_ValveSettingPopUpUI();
                    break;

                case EnumSolenoidValveType.FCV11ALS:
                    popupControl = new FCV11_ValveSettingPopUpUI();
                    break;

                // FCV15区分
                case EnumSolenoidValveType.FCV15AL:
                    popupControl = new FCV15_ValveSettingPopUpUI();
                    break;

                case EnumSolenoidValveType.RSV30A:
                    popupControl = new FCV11_ValveSettingPopUpUI();
                    break;

                case EnumSolenoidValveType.None:
                default:
                    break;
            }
            if (popupControl == null)
            {
                return;
            }

            // 電磁弁の種類と電磁弁モード文字列を渡してポップアップUI(UltraPopupControlContainer)を表示する
            popupControl.ValveType = this.SolenoidValveType;
            // The popup receives the text as shown in the box, which for FCV15AL is the display
            // form, not the XML form the SolenoidValveMode getter returns.
            popupControl.UpdateUI(this._ultraTextValveMode.Text);
            (popupControl as UserControl).Parent = this;
            this._ultraPopupControlContainer.PopupControl = (Control)popupControl;
            this._ultraPopupControlContainer.Show();
        }

        private void PopupControlContainer_Closed(object sender, EventArgs e)
        {
            // 値を取得してセットする
            ISolenoidValvePopupControlContainer UI = (ISolenoidValvePopupControlContainer)this._ultraPopupControlContainer.PopupControl;

            // The dirty flag is raised only when the popup's result differs from the current text.
            // The text is written back either way.
            if (this._ultraTextValveMode.Text != UI.GetData())
            {
                this.SetDirty();
            }
            this._ultraTextValveMode.Text = UI.GetData();

            // ポップアップUI(UltraPopupControlContainer)を解放する
            this._ultraPopupControlContainer.PopupControl.Dispose();
            // Disposing and detaching here pairs with the new instance the button handler creates,
            // so each popup lives for one opening only.
            this._ultraPopupControlContainer.PopupControl = null;
        }

        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            // ポップアップコントロールにフォーカスが入りフォーカスアウトで閉じるようにする
            var popupContainer = sender as UltraPopupControlContainer;
            // PopupControl is assigned by the button handler before Show, and focus is moved only
            // when the popup does not already hold it.
            if (popupContainer != null && !popupContainer.PopupControl.ContainsFocus)
            {
                popupContainer.PopupControl.Focus();
            }
        }
        #endregion
    }
}
