/*
 * Hosts three MixingSettingsUI panels, one per pump, and moves solenoid valve method data between
 * them and the caller. UpdateUI must run first: it records the pump count from the configuration,
 * fills each installed pump's panel and hides the rest. GetData then reads the panels back into a
 * new array sized by that count, while ValidateData, IsDirty and SetReadOnlyMode act on all three
 * panels. Dirty and error events from the panels are relayed to this control's own subscribers,
 * with error IDs shifted per pump.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 電磁弁UI　
    /// </summary>
    internal partial class SolenoidvalveUI : UserControl
    {
        /// <summary>
        /// ポンプの配列インデックス
        /// </summary>
        private static readonly int PUMP_A = 0;
        /// <summary>
        /// Indices shared by ModuleConfigDataList, the method arrays and the panel order; B and C
        /// are used only when the pump count is greater than their index.
        /// </summary>
        private static readonly int PUMP_B = 1;
        private static readonly int PUMP_C = 2;

        /// <summary>
        /// エラーコード
        /// </summary>
        private static readonly int FORM_ERROR_BASE_A_INDEX = 2000;
        /// <summary>
        /// Added to a panel's SenderID so its errors stay distinct from the other pumps' errors;
        /// for example, ID 5 raised by pump B is forwarded as 2105.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_B_INDEX = 2100;
        private static readonly int FORM_ERROR_BASE_C_INDEX = 2200;

        /// <summary>
        /// Dirtyイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー追加イベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Set from the module list count in UpdateUI; it decides whether B and C are filled and
        /// read, and it sizes the array that GetData returns.
        /// </summary>
        private int _pumpCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SolenoidvalveUI()
        {
            // Builds the three panels and wires their events; the pump names set in the designer
            // are then replaced with resource strings.
            InitializeComponent();

            // タイトルを設定する
            this._pumpA.PumpName = Properties.Resources.Solenoidvalve_PumpName_A;

            this._pumpB.PumpName = Properties.Resources.Solenoidvalve_PumpName_B;

            this._pumpC.PumpName = Properties.Resources.Solenoidvalve_PumpName_C;
        }

        /// <summary>
        /// UIを設定する
        /// </summary>
        /// <param name="config">設定</param>
        /// <param name="solenoidValveMethod">電磁弁のメソッド</param>
        /// <returns></returns>
        internal bool UpdateUI(ConfigData config, SolenoidValveMethod[] solenoidValveMethod)
        {
            // Pump A is read without a count check, so the module list needs at least one entry,
            // and solenoidValveMethod needs an entry for every module.
            _pumpCount = config.ModuleConfigDataList.Count;

            UpdatePumpUI(this._pumpA, config.ModuleConfigDataList[PUMP_A], solenoidValveMethod[PUMP_A],
                config.OperationMode);

            // Only pump A's panel receives the operation mode.
            this._pumpA.PumpOperationMode = config.OperationMode;

            if (PUMP_B < _pumpCount)
            {
                UpdatePumpUI(this._pumpB, config.ModuleConfigDataList[PUMP_B], solenoidValveMethod[PUMP_B],
                    config.OperationMode);
            }
            else
            {
                // A pump beyond the module count is hidden and gets no slot in the array that
                // GetData builds.
                _pumpB.Visible = false;
            }

            if (PUMP_C < _pumpCount)
            {
                UpdatePumpUI(this._pumpC, config.ModuleConfigDataList[PUMP_C], solenoidValveMethod[PUMP_C],
                    config.OperationMode);
            }
            else
            {
                _pumpC.Visible = false;
            }

            return true;
        }

        /// <summary>
        /// ポンプUIを更新する
        /// </summary>
        /// <param name="pumpUI"></param>
        /// <param name="configData"></param>
        /// <param name="valveMethod"></param>
        private void UpdatePumpUI(MixingSettingsUI pumpUI, ModuleConfigData configData, SolenoidValveMethod valveMethod, PumpMode mode)
        {
            // A module without a valve hides its panel and leaves that panel's values and dirty
            // flag as they were.
            if (configData.ValveInstalled == false)
            {
                pumpUI.Visible = false;
                return;
            }

            pumpUI.Visible = true;

            pumpUI.SolenoidValveType = configData.ValveConfig.Model;
            // Outside LPGE the panel follows the configured mobile-phase mixing flag, and in LPGE
            // mixing is always off. In both cases a null or empty mode becomes "A", and that
            // default is written back into the caller's valveMethod object.
            if (mode != PumpMode.LPGE)
            {
                pumpUI.IsMobilePhaseMixing = configData.ValveConfig.MobilePhaseMixingEnabled;

                if (String.IsNullOrEmpty(valveMethod.SolenoidValveMode))
                {
                    valveMethod.SolenoidValveMode = "A";
                }
            }
            else
            {
                pumpUI.IsMobilePhaseMixing = false;

                if (String.IsNullOrEmpty(valveMethod.SolenoidValveMode))
                {
                    valveMethod.SolenoidValveMode = "A";
                }
            }
            pumpUI.SolenoidValveMode = valveMethod.SolenoidValveMode;
            pumpUI.MixingBPercent = valveMethod.MixingB;
            pumpUI.MixingCPercent = valveMethod.MixingC;
            pumpUI.MixingDPercent = valveMethod.MixingD;
            // Cleared after loading so the values just copied in do not count as user edits; the
            // designer starts every panel dirty.
            pumpUI.IsDirty = false;
        }

        /// <summary>
        /// 入力値を検証する
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            bool isValid = true;

            // && short-circuits, so once a pump fails, the later pumps are not validated; hidden
            // panels are still validated.
            isValid = isValid && _pumpA.ValidateData();
            isValid = isValid && _pumpB.ValidateData();
            isValid = isValid && _pumpC.ValidateData();

            return isValid;
        }

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        /// <param name="solenoidValveMethod"></param>
        internal void GetData(out SolenoidValveMethod[] solenoidValveMethod)
        {
            // Sized by the count from UpdateUI; before UpdateUI runs, the count is zero and
            // writing slot A throws IndexOutOfRangeException.
            solenoidValveMethod = new SolenoidValveMethod[_pumpCount];

            GetPumpData(this._pumpA, out solenoidValveMethod[PUMP_A]);

            if (PUMP_B < _pumpCount)
            {
                GetPumpData(this._pumpB, out solenoidValveMethod[PUMP_B]);
            }

            if (PUMP_C < _pumpCount)
            {
                GetPumpData(this._pumpC, out solenoidValveMethod[PUMP_C]);
            }
        }

        /// <summary>
        /// ポンプの設定を取得する
        /// </summary>
        /// <param name="pumpUI"></param>
        /// <param name="valveMethod"></param>
        private void GetPumpData(MixingSettingsUI pumpUI, out SolenoidValveMethod valveMethod)
        {
            if (pumpUI.Visible == false)
            {
                valveMethod = null;
            }
            valveMethod = new SolenoidValveMethod();

            // With mixing on, the mode is not copied and stays null.
            if (pumpUI.IsMobilePhaseMixing == false)
            {
                valveMethod.SolenoidValveMode = pumpUI.SolenoidValveMode;
            }

            valveMethod.MixingB = pumpUI.MixingBPercent;
            valveMethod.MixingC = pumpUI.MixingCPercent;
            valveMethod.MixingD = pumpUI.MixingDPercent;
            // An empty mode from the panel is stored as null, so callers see null both when mixing
            // is on and when no mode is selected; UpdatePumpUI turns it back into "A".
            if (String.IsNullOrEmpty(valveMethod.SolenoidValveMode))
            {
                valveMethod.SolenoidValveMode = null;
            }
        }

        /// <summary>
        /// 読み取り専用モードを設定する
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Applied to all three panels, whether hidden or not.
            _pumpA.IsReadOnly = readOnly;
            _pumpB.IsReadOnly = readOnly;
            _pumpC.IsReadOnly = readOnly;
        }

        /// <summary>
        /// Dirtyかどうか
        /// </summary>
        /// <returns></returns>
        internal bool IsDirty()
        {
            // True if any of the three panels, visible or hidden, reports unsaved changes.
            return _pumpA.IsDirty || _pumpB.IsDirty || _pumpC.IsDirty;
        }

        /// <summary>
        /// エラーメッセージを送る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddErrorMessage(object sender, AddErrorInformationEventArgs e)
        {
            if (AddErrorEvent != null)
            {
                // The event is forwarded with this control as Parent; with no subscriber, the
                // error is dropped.
                e.Parent = this;
                AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// ポンプ部分がdirty化した時
        /// </summary>
        private void Pump_DirtyEvent()
        {
            if (DirtyEvent != null)
            {
                // Relays any panel's dirty notification without saying which pump changed.
                DirtyEvent();
            }
        }

        /// <summary>
        /// ポンプAでエラーが追加された時
        /// </summary>
        private void _pumpA_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Shifts the ID in place on the event args before relaying them.
            e.SenderID += FORM_ERROR_BASE_A_INDEX;
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// ポンプBでエラーが追加された時
        /// </summary>
        private void _pumpB_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            e.SenderID += FORM_ERROR_BASE_B_INDEX;
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// ポンプCでエラーが追加された時
        /// </summary>
        private void _pumpC_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            e.SenderID += FORM_ERROR_BASE_C_INDEX;
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// 電磁弁のコンフィグ
        /// </summary>
        internal class SolenoidValveMethod
        {
            /// <summary>
            /// 電磁弁の状態
            /// </summary>
            public string SolenoidValveMode
            {
                // Null when the panel had mixing on or no mode; UpdatePumpUI loads null or empty
                // as "A".
                get;
                set;
            }

            /// <summary>
            /// 移動相A-B組成比
            /// </summary>
            public double MixingB
            {
                get;
                set;
            }

            /// <summary>
            /// 移動相A-C組成比
            /// </summary>
            public double MixingC
            {
                get;
                set;
            }

            /// <summary>
            /// 移動相A-D組成比
            /// </summary>
            public double MixingD
            {
                get;
                set;
            }
        }
    }
}
