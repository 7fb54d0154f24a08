/*
 * Pop-up control for choosing one of seven rinse pump methods from a fixed drop-down list and
 * entering a rinse time, with the designer half of the partial class building the controls. The
 * owner calls UpdateUI to load stored values and GetData to read them back. Every change of the
 * numeric value runs the range check, which sets or clears the error icon next to the editor. The
 * static text helpers turn a method, or a method and time, into display strings without needing an
 * instance.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// 洗浄方法(ポンプ、ポート)ポップアップ画面
    /// </summary>
    public partial class RinsePumpMethodPopUpUI : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RinsePumpMethodPopUpUI()
        {
            // Must run before the list is filled, because it creates _ultraCombo and _ultraNumeric
            // and hooks ValueChanged; until then both fields are null.
            InitializeComponent();

            //洗浄方法(ポンプ、ポート)の初期化
            this._ultraCombo.Items.Clear();
            // Each item stores the enum as its data value, which UpdateUI matches through Value,
            // and again as Tag, which GetData reads. The order of these Add calls is the order
            // shown in the drop-down.
            ValueListItem ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Port, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Port));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Port;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Pump, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Pump));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Pump;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Pump_Port, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Pump_Port));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Pump_Port;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Port_Pump, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Port_Pump));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Port_Pump;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Port_Pump_Analysis, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Port_Pump_Analysis));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Port_Pump_Analysis;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Auxiliary_One, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Auxiliary_One));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Auxiliary_One;

            ultraComboItem = this._ultraCombo.Items.Add(MethodData.EnumRinsePumpMethod.Auxiliary_Two, GetRinsePumpMethodText(MethodData.EnumRinsePumpMethod.Auxiliary_Two));
            ultraComboItem.Tag = MethodData.EnumRinsePumpMethod.Auxiliary_Two;
        }

        /// <summary>
        /// 画面再構築
        /// </summary>
        /// <param name="rinsePumpMethod">洗浄方法</param>
        /// <param name="rinseTime">洗浄時間</param>
        internal void UpdateUI(Autosampler.MethodData.EnumRinsePumpMethod rinsePumpMethod, int rinseTime)
        {
            // Assigning the enum selects the item whose data value equals it, so only the seven
            // added members can be shown.
            this._ultraCombo.Value = rinsePumpMethod;
            // When this changes the editor's value, ValueChanged fires and the loaded time is
            // range-checked at once, so an out-of-range stored time shows the error icon.
            this._ultraNumeric.Value = rinseTime;
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="rinsePumpMethod">洗浄方法</param>
        /// <param name="rinseTime">洗浄時間</param>
        internal void GetData(out Autosampler.MethodData.EnumRinsePumpMethod rinsePumpMethod, out int rinseTime)
        {
            // SelectedItem is null until UpdateUI or the user has picked an item, and reading Tag
            // then throws, so a method must be selected before this call.
            rinsePumpMethod = (Autosampler.MethodData.EnumRinsePumpMethod)(this._ultraCombo.SelectedItem.Tag);
            // No range check happens here, so a time outside the allowed range is returned as
            // entered; callers that need a valid time must check it themselves.
            rinseTime = (int)this._ultraNumeric.Value;
        }

        /// <summary>
        /// 洗浄時間 妥当性チェック処理
        /// </summary>
        /// <param name="rinseTime">洗浄時間</param>
        /// <returns>true：正常 false：異常</returns>
        private bool ValidateRinseTime(int rinseTime)
        {
            // Both bounds are inclusive: a time equal to MIN_RINSE_TIME or MAX_RINSE_TIME passes.
            bool isValidRinseTime = false;

            //洗浄時間 妥当性チェック
            if (MethodData.MIN_RINSE_TIME <= rinseTime && rinseTime <= MethodData.MAX_RINSE_TIME)
            {
                //範囲内
                this._errorProvider.SetError(this._ultraNumeric, string.Empty);
                isValidRinseTime = true;

            }
            else
            {
                // Argument 2 of the message is the input step, 10 raised to minus
                // DECIMAL_POINT_RINSETIME: with 0 decimal places it is 1, with 1 it is 0.1.
                this._errorProvider.SetError(this._ultraNumeric, string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_RINSE_TIME, MethodData.MAX_RINSE_TIME, Math.Pow(10, -1 * MethodData.DECIMAL_POINT_RINSETIME)));
                isValidRinseTime = false;
            }

            // Besides returning the result, the call leaves the error icon set or cleared to match
            // it.
            return isValidRinseTime;
        }

        /// <summary>
        /// 洗浄方法(ポンプ、ポート)の文字列返す
        /// </summary>
        /// <param name="rinsePumpMethod">洗浄方法(ポンプ、ポート)</param>
        /// <returns></returns>
        internal static string GetRinsePumpMethodText(Autosampler.MethodData.EnumRinsePumpMethod rinsePumpMethod)
        {
            string rinsePumpMethodText = string.Empty;

            // Any value outside the seven listed cases matches no branch and returns the empty
            // string.
            switch (rinsePumpMethod)
            {
                case Autosampler.MethodData.EnumRinsePumpMethod.Port:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_RinsePortOnly;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Pump:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_RinsePumpOnly;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Pump_Port:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_RinsePumpThenPort;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Port_Pump:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_RinsePortThenPump;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Port_Pump_Analysis:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_RinsePortPumpAfteranalysis;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Auxiliary_One:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_Auxiliary1;
                    break;
                case Autosampler.MethodData.EnumRinsePumpMethod.Auxiliary_Two:
                    rinsePumpMethodText = Properties.Resources.RinsePumpMethod_Auxiliary2;
                    break;
            }

            return rinsePumpMethodText;
        }

        /// <summary>
        /// 洗浄方法(ポンプ、ポート)、洗浄時間の文字列返す
        /// </summary>
        /// <param name="rinsePumpMethod">洗浄方法(ポンプ、ポート)</param>
        /// <param name="rinseTime">洗浄時間</param>
        /// <returns></returns>
        internal static string GetRinsePumpMethodRinseTimeText(Autosampler.MethodData.EnumRinsePumpMethod rinsePumpMethod, int rinseTime)
        {
            string rinsePumpMethodRinseTimeText = string.Empty;

            // The resource format gets the method text as argument 0 and the rinse time as
            // argument 1, so Pump with 5 yields the pump-only text combined with 5.
            rinsePumpMethodRinseTimeText = string.Format(Properties.Resources.RinsePumpMethodRinseTime, GetRinsePumpMethodText(rinsePumpMethod), rinseTime);

            return rinsePumpMethodRinseTimeText;
        }

        /// <summary>
        /// 洗浄時間　値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            //洗浄時間　妥当性チェック
            int rinseTime = (int)this._ultraNumeric.Value;

            //妥当性チェック
            this.ValidateRinseTime(rinseTime);

        }

    }
}
