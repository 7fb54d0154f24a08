/*
 * Lets the user pick a lamp and one or two wavelengths, and checks those wavelengths against
 * limits that depend on the lamp and on Model. UpdateUI rebuilds the lamp list for the current
 * Model, loads a WavelengthSettingData into the editors and validates them. GetData reads the
 * editors back into a new instance. Edits set IsDirty and raise DirtyEvent, and every validation
 * result, including a cleared error, passes through SetErrorProvider, which raises AddErrorEvent.
 * Set Model before calling UpdateUI, and use SetReadOnlyMode to lock the editors and make the
 * dual-wavelength checkbox refuse changes.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.UVD.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    public partial class WavelengthSettingsUI : UserControl
    {
        #region 定数フィールド
        /// <summary>
        /// Called with the checkbox's new state by CheckWavelengthCh2_CheckedChanged through the
        /// UpdateWavelenthMode field; if the field is null, the call is skipped.
        /// </summary>
        internal delegate void UpdateWavelengthModeDelegate(bool dualMode);

        /// <summary>
        /// These match WavelengthSettingData.WavelengthMode, where 1 means single and 2 means dual;
        /// UpdateUI treats any value other than 2 as single.
        /// </summary>
        internal static readonly int WAVELENGTH_SINGLE = 1;
        private static readonly int WAVELENGTH_DUAL = 2;

        /// <summary>
        /// Added to a control's TabIndex to form SenderID; because it is zero, SenderID equals
        /// TabIndex.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;
        #endregion 定数フィールド

        #region フィールド
        private DirtyEventHandler _dirtyEvent;
        private AddErrorInformationEventHandler _addErrorEvent;

        /// <summary>
        /// 波長モードの更新デリゲート
        /// </summary>
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;
        #endregion フィールド

        #region イベント
        public event DirtyEventHandler DirtyEvent
        {
            // Lock-free add: combine the handler with a snapshot, then swap it in only if the
            // field still holds that snapshot; if another thread changed it in between, retry with
            // the newer value.
            add
            {
                DirtyEventHandler handler = _dirtyEvent;
                DirtyEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    DirtyEventHandler newHandler = (DirtyEventHandler)Delegate.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _dirtyEvent, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove so that concurrent
            // subscribers are not lost.
            remove
            {
                DirtyEventHandler handler = _dirtyEvent;
                DirtyEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    DirtyEventHandler newHandler = (DirtyEventHandler)Delegate.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _dirtyEvent, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
        }

        public event AddErrorInformationEventHandler AddErrorEvent
        {
            // Same lock-free pattern as DirtyEvent, applied to the error-information handler.
            add
            {
                AddErrorInformationEventHandler handler = _addErrorEvent;
                AddErrorInformationEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    AddErrorInformationEventHandler newHandler = (AddErrorInformationEventHandler)Delegate.Combine(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _addErrorEvent, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
            remove
            {
                AddErrorInformationEventHandler handler = _addErrorEvent;
                AddErrorInformationEventHandler compareHandler;
                do
                {
                    compareHandler = handler;
                    AddErrorInformationEventHandler newHandler = (AddErrorInformationEventHandler)Delegate.Remove(compareHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref _addErrorEvent, newHandler, compareHandler);
                } while (handler != compareHandler);
            }
        }
        #endregion イベント

        #region プロパティ
        /// <summary>
        /// コントロールの値が編集されたかどうか示す値を取得または設定します。
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// Decides which lamps CreateLampCombo offers and which upper limits the validators use;
        /// the constructor sets it to SPD20A, so change it before UpdateUI.
        /// </summary>
        public EnumUvdType Model
        {
            get;
            set;
        }
        #endregion プロパティ

        #region コンストラクタ

        public WavelengthSettingsUI()
        {
            InitializeComponent();
            this.Model = EnumUvdType.SPD20A;
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// 画面を更新します。
        /// </summary>
        public void UpdateUI(WavelengthSettingData data)
        {
            // ランプを設定します。
            this.CreateLampCombo();
            // If assigning the lamp throws NullReferenceException, the combo shows Off instead.
            try
            {
                _ultraComboLamp.Value = data.Lamp;
            }
            catch (NullReferenceException) 
            {
                _ultraComboLamp.Value = MethodData.EnumLampType.Off;
            }

            // 波長を表示します。
            _ultraNumericWavelengthCh1.Value = (int)data.Wavelength_1Ch;

            // ２波長測光
            _ultraCheckWavelengthCh2.Checked = (data.WavelengthMode == WAVELENGTH_DUAL);

            // 2波長測光なしの場合は初期値
            if (data.WavelengthMode != WAVELENGTH_DUAL)
            {
                // In single mode the stored ch2 value is ignored and MethodData.INIT_WAVELENGTH is
                // shown instead.
                _ultraNumericWavelengthCh2.Value = MethodData.INIT_WAVELENGTH;
            }
            else
            {
                // The int casts here and for ch1 truncate the stored doubles, so 254.9 appears as
                // 254.
                _ultraNumericWavelengthCh2.Value = (int)data.Wavelength_2Ch;
            }

            // 入力の妥当性の検証は単独の値だけでなく
            // 組み合わせもチェック必要
            this.ValidateData();
        }

        /// <summary>
        /// 画面のデータを取得します。
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out WavelengthSettingData data)
        {
            // This is a fresh object, so Wavelength_2Ch stays at its default of 0 when the ch2
            // editor is disabled.
            data = new WavelengthSettingData();
            // Reads the selected item's DataValue, so an item must already be selected, which
            // CreateLampCombo sets up during UpdateUI.
            data.Lamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;

            // 2波長モード
            if (_ultraCheckWavelengthCh2.Checked)
            {
                data.WavelengthMode = WAVELENGTH_DUAL;
            }
            else
            {
                data.WavelengthMode = WAVELENGTH_SINGLE;
            }

            // The cast needs a non-null editor value.
            data.Wavelength_1Ch = (int)_ultraNumericWavelengthCh1.Value;
            // Enabled follows the dual checkbox through CheckWavelengthCh2_CheckedChanged, so ch2
            // is copied only in dual mode.
            if (_ultraNumericWavelengthCh2.Enabled)
            {
                data.Wavelength_2Ch = (int)_ultraNumericWavelengthCh2.Value;
            }
        }

        /// <summary>
        /// コントロールを読み取り専用かどうか設定します。
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The checkbox is not given a ReadOnly setting; instead Check_ValidateCheckState reads
            // this flag and rejects its changes.
            _isReadOnly = readOnly;

            _ultraComboLamp.ReadOnly = readOnly;
            _ultraNumericWavelengthCh1.ReadOnly = readOnly;
            _ultraNumericWavelengthCh2.ReadOnly = readOnly;
        }

        /// <summary>
        /// 入力された波長を検証します。
        /// </summary>
        /// <remarks>
        /// 最大値、最小波長を検証します。
        /// </remarks>
        /// <returns></returns>
        internal bool ValidateData()
        {
            // 単波長
            bool ch1Result = true;
            // 二波長
            bool ch2Result = true;
            // These defaults apply only if the lamp matches none of the cases below.
            int min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
            int max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;

            // Like GetData, this needs a selected lamp item.
            MethodData.EnumLampType _lamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;

            switch (_lamp)
            {
                // With the lamp off, ch1 uses the SPD20AV upper limit for every model.
                case MethodData.EnumLampType.Off:
                    min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                    max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
                    break;
                case MethodData.EnumLampType.D2:
                    min = MethodData.MIN_WAVELENGTH_LAMP_D2;
                    // Any model other than SPD20A gets the SPD20AV upper limit for D2.
                    if (this.Model == EnumUvdType.SPD20A)
                    {
                        max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20A;
                    }
                    else
                    {
                        max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20AV;
                    }
                    break;
                case MethodData.EnumLampType.W:
                    min = MethodData.MIN_WAVELENGTH_LAMP_W;
                    max = MethodData.MAX_WAVELENGTH_LAMP_W;
                    break;
                case MethodData.EnumLampType.D2_W:
                    min = MethodData.MIN_WAVELENGTH_LAMP_D2W;
                    max = MethodData.MAX_WAVELENGTH_LAMP_D2W;
                    break;
            }

            // Ch1 is checked against the lamp's whole range; ch2's allowed band is then derived
            // from ch1.
            ch1Result = ValidateNumeric(_ultraNumericWavelengthCh1, min, max);

            // 2波長測光ありならば
            if (ch1Result && _ultraCheckWavelengthCh2.Checked)
            {
                // Ch2 is checked only in dual mode and only after ch1 has passed, because its band
                // is chosen from ch1's value.
                ch2Result = ValdiateNumericBothWavelength(_lamp);
            }

            // 1波長目が妥当なら2波長目の検証結果
            if (ch1Result)
            {
                // Result table: an invalid ch1 gives false, a valid ch1 in single mode gives true,
                // and a valid ch1 in dual mode gives ch2's result.
                return ch2Result;
            }

            return false;
        }

        /// <summary>
        /// ランプと2波長を組み合わせ検証します。
        /// </summary>
        /// <param name="lamp"></param>
        /// <returns></returns>
        private bool ValdiateNumericBothWavelength(MethodData.EnumLampType lamp)
        {
            // An empty ch1 makes the pair invalid, and ch2's error display is left as it was.
            if (_ultraNumericWavelengthCh1.Value == null)
            {
                return false;
            }

            int wavelengthCh1 = (int)_ultraNumericWavelengthCh1.Value;

            // These defaults apply only if the lamp matches none of the cases below.
            int min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
            int max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;

            switch (lamp)
            {
                case MethodData.EnumLampType.Off:
                    // For the Off lamp the ch2 upper limit depends on Model; here SPD20AV is the
                    // special case.
                    if (this.Model == EnumUvdType.SPD20AV)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                        max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
                    }
                    else
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                        max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20A;
                    }
                    break;
                case MethodData.EnumLampType.D2:
                    if (this.Model == EnumUvdType.SPD20AV)
                    {
                        // Ch2 must fall in the same band as ch1. If ch1 is below
                        // CHANGE_DUAL_WAVELENGTH_LAMP_D2, ch2 may range from
                        // MIN_WAVELENGTH_LAMP_D2 to that split minus one; otherwise it may range
                        // from the split to the model's D2 maximum.
                        if (wavelengthCh1 < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2)
                        {
                            min = MethodData.MIN_WAVELENGTH_LAMP_D2;
                            max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2 - 1;
                        }
                        else
                        {
                            min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2;
                            max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20AV;
                        }
                    }
                    else
                    {
                        if (wavelengthCh1 < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2)
                        {
                            min = MethodData.MIN_WAVELENGTH_LAMP_D2;
                            max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2 - 1;
                        }
                        else
                        {
                            min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2;
                            max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20A;
                        }
                    }
                    break;
                case MethodData.EnumLampType.W:
                    // This is the same two-band rule, split at CHANGE_DUAL_WAVELENGTH_LAMP_W.
                    if (wavelengthCh1 < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_W;
                        max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W - 1;
                    }
                    else
                    {
                        min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W;
                        max = MethodData.MAX_WAVELENGTH_LAMP_W;
                    }
                    break;
                case MethodData.EnumLampType.D2_W:
                    // D2_W has three bands, split at CHANGE1 and CHANGE2. A ch1 value between
                    // CHANGE1 and CHANGE2 minus one limits ch2 to that same middle band.
                    if (wavelengthCh1 < MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_D2W;
                        max = MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W - 1;
                    }
                    else if (wavelengthCh1 < MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W)
                    {
                        min = MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W;
                        max = MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W - 1;
                    }
                    else
                    {
                        min = MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W;
                        max = MethodData.MAX_WAVELENGTH_LAMP_D2W;
                    }
                    break;
            }

            // Clears ch2's old message first, which also raises AddErrorEvent with an empty
            // message before the new result is reported.
            this.SetErrorProvider(_ultraNumericWavelengthCh2, "");

            return this.ValidateNumeric(_ultraNumericWavelengthCh2, min, max);
        }

        /// <summary>
        /// 入力値の最大、最小を検証します。
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // 無効なコントロールは検証しない
            // 2波長は連携値が設定されないのでエラー表示されてしまう。
            if (!ultraNumericEditor.Enabled)
            {
                // A disabled editor, such as ch2 in single mode, has its error cleared in both
                // places and always passes, whatever min and max were given.
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                ultraNumericEditor.ErrorText = string.Empty;
                return true;
            }

            // 最大最小検証
            bool result = ultraNumericEditor.ValidateValue(min, max);

            // ValidateValue belongs to the editor and fills its ErrorText, which the else branch
            // forwards.
            if (result)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                result = true;
            }
            else
            {
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Numeric editors hold their message in their own ErrorText, while other controls use the
        /// shared ErrorProvider. In both cases subscribers are told, including when a message is
        /// cleared.
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            if (sender is CalvetixNumericEditor)
            {
                (sender as CalvetixNumericEditor).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // エラー登録イベントを発生させる
            if (_addErrorEvent != null)
            {
                AddErrorInformationEventArgs ex = new AddErrorInformationEventArgs(this);
                // For example, a control with TabIndex 3 reports SenderID 3, so one SenderID per
                // control lets subscribers replace or clear that control's earlier entry.
                ex.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX; // コレクション時、エラー情報移行あり
                ex.Message = message;
                _addErrorEvent(sender, ex);
            }
        }

        /// <summary>
        /// 編集ありイベントを発生させます。
        /// </summary>
        private void FireDirtyEvent()
        {
            // Only this method sets IsDirty, and nothing in this class sets it back to false.
            this.IsDirty = true;

            if (_dirtyEvent != null)
            {
                // コントロールの値が編集されたことを示すダーティイベントを発生させる。
                _dirtyEvent();
            }
        }

        /// <summary>
        /// ランプコンボを作成します。
        /// </summary>
        private void CreateLampCombo()
        {
            // Clearing first keeps repeated UpdateUI calls from adding duplicate items; the method
            // ends by selecting Off.
            _ultraComboLamp.Items.Clear();

            // Off、D2は常設の項目です。
            _ultraComboLamp.Items.Add(MethodData.EnumLampType.Off, GetLampText(MethodData.EnumLampType.Off));
            _ultraComboLamp.Items.Add(MethodData.EnumLampType.D2, GetLampText(MethodData.EnumLampType.D2));
            
            // SPD20AVだけここに入る
            if (this.Model == EnumUvdType.SPD20AV)
            {
                // Only the SPD20AV model offers the W and D2_W lamps.
                _ultraComboLamp.Items.Add(MethodData.EnumLampType.W, GetLampText(MethodData.EnumLampType.W));
                _ultraComboLamp.Items.Add(MethodData.EnumLampType.D2_W, GetLampText(MethodData.EnumLampType.D2_W));
            }

            // 連携しない場合デフォルト値としてOffが挿入されます。
            _ultraComboLamp.Value = MethodData.EnumLampType.Off;
        }

        /// <summary>
        /// ランプの表示テキストを取得します。
        /// </summary>
        /// <param name="lamp"></param>
        /// <returns></returns>
        private string GetLampText(MethodData.EnumLampType lamp)
        {
            string lampString = string.Empty;

            switch (lamp)
            {
                case MethodData.EnumLampType.Off:
                    lampString = Properties.Resources.LampType_Off;
                    break;
                case MethodData.EnumLampType.D2:
                    lampString = Properties.Resources.LampType_D2;
                    break;
                case MethodData.EnumLampType.W:
                    lampString = Properties.Resources.LampType_W;
                    break;
                case MethodData.EnumLampType.D2_W:
                    lampString = Properties.Resources.LampType_D2_W;
                    break;
                // An unknown lamp gets an empty label.
                default:
                    break;
            }

            return lampString;
        }
        #endregion メソッド

        #region イベントハンドラ
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Every value change the combo reports marks the control dirty before any validation
            // runs.
            this.FireDirtyEvent();

            if (sender == _ultraComboLamp)
            {
                MethodData.EnumLampType selectedLamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;
                // ランプの組み合わせの値が変わるのでメッセージを再評価する
                this.SetErrorProvider(_ultraNumericWavelengthCh1, string.Empty);
                // Both messages are cleared and then rebuilt, because a new lamp changes both
                // channels' allowed ranges.
                this.SetErrorProvider(_ultraNumericWavelengthCh2, string.Empty);
                this.ValidateData();
            }
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // ch1とch2は組み合わせで検証するため、
            // どちらのコントロールを離れても両方を検証する。
            if (sender == _ultraNumericWavelengthCh1 || sender == _ultraNumericWavelengthCh2)
            {
                // Leaving either editor rechecks both, because ch2's band depends on ch1.
                this.ValidateData();
            }
        }

        /// <summary>
        /// CH2のチェック状態が変わった時にCH2の波長の有効/無効を変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckWavelengthCh2_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled must change before validation, so that ValidateNumeric sees the new state
            // and skips a disabled ch2.
            this._ultraNumericWavelengthCh2.Enabled = this._ultraCheckWavelengthCh2.Checked;
            this.FireDirtyEvent();

            // 有効になったらCh１と連携して検証
            if (this._ultraCheckWavelengthCh2.Checked)
            {
                this.ValidateData();
            }
            else // 無効になったらCH2だけ検証
            {
                // Ch2 is now disabled, so the 0 to 1 range is never applied; this call only clears
                // ch2's error and reports that it is cleared.
                this.ValidateNumeric(_ultraNumericWavelengthCh2, 0, 1);
            }

            // Subscribers receive the new dual-mode state after validation has run.
            if (UpdateWavelenthMode != null)
            {
                // リモート通信用に波長モードの更新ﾃﾞﾘｹﾞｰﾄ
                UpdateWavelenthMode(_ultraCheckWavelengthCh2.Checked);
            }
        }

        /// <summary>
        /// チェックボックスの変更値検証
        /// リモートで変更できない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            var checkbox = sender as UltraCheckEditor;
            // リモートで変更しない場合、NewCheckStateを強制的にCheckStateに設定し検証失敗に導く。
            if (checkbox != null && _isReadOnly)
            {
                // Putting back the current state makes the requested change have no effect while
                // read-only mode is on.
                e.NewCheckState = checkbox.CheckState;
            }
        }
        /// <summary>
        /// リモートでの波長の変更可否
        /// </summary>
        private bool _isReadOnly;
        #endregion イベントハンドラ

        #region 独自クラス
        /// <summary>
        /// 波長設定データ情報クラスです。
        /// </summary>
        public class WavelengthSettingData
        {
            public MethodData.EnumLampType Lamp
            {
                get;
                set;
            }

            /// <summary>
            /// 2波長設定の値
            ///  2波長 2
            ///  1波長 1
            /// </summary>
            public int WavelengthMode
            {
                get;
                set;
            }

            /// <summary>
            /// The wavelengths are stored as doubles, but the editors show and return whole
            /// numbers.
            /// </summary>
            public double Wavelength_1Ch
            {
                get;
                set;
            }

            public double Wavelength_2Ch
            {
                get;
                set;
            }

            public WavelengthSettingData()
            {
            }
        }
        #endregion 独自クラス
    }
}
