/*
 * Shows and edits auto-purge settings: a warm-up wait time, up to four warm-up flow editors and
 * two check boxes for turning the oven on and for the recovery pump. Each setter for
 * SystemPumpMode, the four pump-installed flags, IsDirectInjection or IsInstalledOven reruns
 * ModifiedRocation, which assigns each flow editor a flow type, shows or hides it and restacks the
 * two panels. SetConfigSettings, UpdateUI and GetData use the same pump-mode switch to route pumps
 * A to D onto editor slots 1 to 4, so SystemPumpMode should be set before they are called.
 * ModifiedRocation also keeps _isShowWarmUp, which ValidateData and the child error handler read.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// オートパージ設定UIクラスです。
    /// </summary>
    public partial class AutoPurgeSettingsUI : ExpandableControlUIBase
    {
        /// <summary>
        /// Added to a child editor's TabIndex to form the SenderID of errors this control forwards;
        /// also passed to the base constructor.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 200;                                        //!< FormErrorBaseIndex 初期値

        /// <summary>
        /// システムポンプのモード
        /// </summary>
        private PumpMode _systemPumpMode;                                   //!< SystemPumpMode
        /// <summary>
        /// Switching the mode rebuilds the slot mapping right away, but decimal points and flows
        /// already loaded are not re-routed; call SetConfigSettings and UpdateUI again after a
        /// change.
        /// </summary>
        public PumpMode SystemPumpMode
        {
            get { return _systemPumpMode; }
            set
            {
                _systemPumpMode = value;
                ModifiedRocation();
            }
        }

        /// <summary>
        /// ポンプのインストール状態
        /// </summary>
        private bool _isInstalledPumpA { get; set; }
        public bool IsInstalledPumpA
        {
            get { return _isInstalledPumpA; }
            set
            {
                _isInstalledPumpA = value;
                ModifiedRocation();
            }
        }

        /// <summary>
        /// Like the other pump flags, this private auto-property starts false, so until a setter
        /// runs no pump counts as installed and the warm-up panel would be hidden by
        /// ModifiedRocation.
        /// </summary>
        private bool _isInstalledPumpB { get; set; }
        public bool IsInstalledPumpB
        {
            get { return _isInstalledPumpB; }
            set
            {
                _isInstalledPumpB = value;
                ModifiedRocation();
            }
        }

        private bool _isInstalledPumpC { get; set; }
        public bool IsInstalledPumpC
        {
            get { return _isInstalledPumpC; }
            set
            {
                _isInstalledPumpC = value;
                ModifiedRocation();
            }
        }

        private bool _isInstalledPumpD { get; set; }
        public bool IsInstalledPumpD
        {
            get { return _isInstalledPumpD; }
            set
            {
                _isInstalledPumpD = value;
                ModifiedRocation();
            }
        }

        /// <summary>
        /// Direct注入可否
        /// </summary>
        private bool _isDirectInjection = true;
        public bool IsDirectInjection
        {
            get { return _isDirectInjection; }
            set
            {
                _isDirectInjection = value;
                ModifiedRocation();
            }
        }

        /// <summary>
        /// Ovenの有無
        /// </summary>
        private bool _isInstalledOven = true;
        public bool IsInstalledOven
        {
            get { return _isInstalledOven; }
            set
            {
                _isInstalledOven = value;
                ModifiedRocation();
            }
        }

        /// <summary>
        /// Warm Upエリア表示フラグ
        /// </summary>
        private bool _isShowWarmUp = true;

        /// <summary>
        /// Does not call ModifiedRocation, so the designer layout stays in place until the first
        /// property setter runs.
        /// </summary>
        public AutoPurgeSettingsUI() : base(FORM_ERROR_BASE_INDEX)
        {
            InitializeComponent();
        }

        /// <summary>
        /// In ISO mode slots 1 to 4 are Iso1 to Iso4 and show only for installed pumps A to D. BGE
        /// puts BGE_Flow in slot 1, always visible, then Iso1 and Iso2 shown for pumps C and D, and
        /// hides slot 4. TGE shows slot 1 and puts Iso1 in slot 2, shown for pump D. LPGE always
        /// shows slot 1 and shows slots 2 to 4 for pumps B to D. BGEx2 shows only slots 1 and 2.
        /// Any other mode leaves the slots untouched, but the panel layout below still runs.
        /// </summary>
        private void ModifiedRocation()
        {
            switch (_systemPumpMode)
            {
                // 16P or 64P or REC
                case CommonData.PumpMode.ISO:
                    this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
                    this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
                    this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso3_Flow;
                    this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso4_Flow;

                    //表示非表示の制御        
                    this._warmUpFlowUI1.Visible = this._isInstalledPumpA;
                    this._warmUpFlowUI2.Visible = this._isInstalledPumpB;
                    this._warmUpFlowUI3.Visible = this._isInstalledPumpC;
                    this._warmUpFlowUI4.Visible = this._isInstalledPumpD;
                    break;

                case CommonData.PumpMode.BGE:
                    this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGE_Flow;
                    this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
                    this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
                    this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;

                    //表示非表示の制御        
                    this._warmUpFlowUI1.Visible = true;
                    this._warmUpFlowUI2.Visible = this._isInstalledPumpC;
                    this._warmUpFlowUI3.Visible = this._isInstalledPumpD;
                    this._warmUpFlowUI4.Visible = false;
                    break;

                case CommonData.PumpMode.TGE:
                    this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.TGE_Flow;
                    this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
                    this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
                    this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;

                    //表示非表示の制御        
                    this._warmUpFlowUI1.Visible = true;
                    this._warmUpFlowUI2.Visible = this._isInstalledPumpD;
                    this._warmUpFlowUI3.Visible = false;
                    this._warmUpFlowUI4.Visible = false;
                    break;

                case CommonData.PumpMode.LPGE:
                    this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.LPGE_Flow;
                    this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
                    this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
                    this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso3_Flow;

                    //表示非表示の制御        
                    this._warmUpFlowUI1.Visible = true;
                    this._warmUpFlowUI2.Visible = this._isInstalledPumpB;
                    this._warmUpFlowUI3.Visible = this._isInstalledPumpC;
                    this._warmUpFlowUI4.Visible = this._isInstalledPumpD;
                    break;

                case CommonData.PumpMode.BGEx2:
                    this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGE_Flow;
                    this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGEx2_Flow;
                    this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
                    this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;

                    //表示非表示の制御        
                    this._warmUpFlowUI1.Visible = true;
                    this._warmUpFlowUI2.Visible = true;
                    this._warmUpFlowUI3.Visible = false;
                    this._warmUpFlowUI4.Visible = false;
                    break;

                default:
                    break;
            }

            //Ovenの有無
            this._ultraCheckTurnOvenOn.Visible = _isInstalledOven;

            //ポンプの有無
            bool isInstalledPumps = _isInstalledPumpA || _isInstalledPumpB || _isInstalledPumpC || _isInstalledPumpD;

            // Direct注入かつポンプがインストールされている場合にWarm Upを表示
            if ((_isDirectInjection) && (isInstalledPumps))
            {
                this._ultraPanelWarmUp.Visible = true;
                this._isShowWarmUp = true;
                // Stacks the lower panel under the warm-up panel; with Top 10, Height 150 and
                // Margin.Bottom 3 it lands at 163.
                this._ultraPanelExecuteAfterAutopurge.Top = this._ultraPanelWarmUp.Top + this._ultraPanelWarmUp.Height + this._ultraPanelWarmUp.Margin.Bottom;
            }
            else
            {
                this._ultraPanelWarmUp.Visible = false;
                this._isShowWarmUp = false;
                // With warm-up hidden, the lower panel moves up to take the warm-up panel's place.
                this._ultraPanelExecuteAfterAutopurge.Top = this._ultraPanelWarmUp.Top;
            }

            this._ultraCheckRecoveryPump.Visible = isInstalledPumps;

            // ovenがインストールされていれば、リカバリポンプチェックボックスを
            // Ovenチェックボックスの下に表示する
            if (_isInstalledOven)
            {
                // The same stacking is applied to the check boxes: the recovery-pump box sits
                // under the oven box, or takes its place when the oven box is hidden.
                this._ultraCheckRecoveryPump.Top =
                    this._ultraCheckTurnOvenOn.Top + this._ultraCheckTurnOvenOn.Height + this._ultraCheckTurnOvenOn.Margin.Bottom;
            }
            else
            {
                this._ultraCheckRecoveryPump.Top = this._ultraCheckTurnOvenOn.Top;
            }

            if ((_isInstalledOven) || (isInstalledPumps))
            {
                this._ultraPanelExecuteAfterAutopurge.Visible = true;
                // The panel height is taken from the bottom edge of the recovery-pump box, which
                // is always the lower of the two check boxes after the step above.
                this._ultraPanelExecuteAfterAutopurge.Height =
                    this._ultraCheckRecoveryPump.Top + this._ultraCheckRecoveryPump.Height + this._ultraCheckRecoveryPump.Margin.Bottom;
            }
            else
            {
                this._ultraPanelExecuteAfterAutopurge.Visible = false;
            }
        }

        /// <summary>
        /// Routes each pump's hardware type to the slot that shows that pump, matching the mapping
        /// in ModifiedRocation. BGE ignores typeB, TGE ignores typeB and typeC, and BGEx2 ignores
        /// typeB and typeD. Slots a mode does not use keep their earlier decimal point.
        /// </summary>
        public void SetConfigSettings(EnumPumpType typeA, EnumPumpType typeB, EnumPumpType typeC, EnumPumpType typeD)
        {
            switch (this._systemPumpMode)
            {
                case CommonData.PumpMode.ISO:    // 16P or 64P or REC
                case CommonData.PumpMode.LPGE:      // 33P(REC) or 33P
                    SetDecimalPoint(typeA, this._warmUpFlowUI1);
                    SetDecimalPoint(typeB, this._warmUpFlowUI2);
                    SetDecimalPoint(typeC, this._warmUpFlowUI3);
                    SetDecimalPoint(typeD, this._warmUpFlowUI4);
                    break;

                case CommonData.PumpMode.BGE:      // 17P or 11P or 66P
                    SetDecimalPoint(typeA, this._warmUpFlowUI1);
                    SetDecimalPoint(typeC, this._warmUpFlowUI2);
                    SetDecimalPoint(typeD, this._warmUpFlowUI3);
                    break;

                case CommonData.PumpMode.TGE: // 2ポンプタイプ
                    SetDecimalPoint(typeA, this._warmUpFlowUI1);
                    SetDecimalPoint(typeD, this._warmUpFlowUI2);
                    break;

                case CommonData.PumpMode.BGEx2:    // 44P 16P×2 or 44P 22P×2
                                                    // 36P or 46P or 67P or 47P
                    SetDecimalPoint(typeA, this._warmUpFlowUI1);
                    SetDecimalPoint(typeC, this._warmUpFlowUI2);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// LC30AD and LC20AT give 4 decimal places and LC20AD gives 3; any other type leaves the
        /// editor's current value, which the designer sets to 4.
        /// </summary>
        private void SetDecimalPoint(EnumPumpType type, WarmUpFlowUI warmUpFlowUI)
        {
            switch (type)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC20AT:
                    warmUpFlowUI.DecimalPoint = 4;
                    break;
                case EnumPumpType.LC20AD:
                    warmUpFlowUI.DecimalPoint = 3;
                    break;
                default:
                    break;
            }
        }

        #region ● 表示番号☆☆番 指定DataのロードControlへの反映 / Control情報を返すメソッド ●
        /// <summary>
        /// メソッドデータ取得メソッド(内部クラスGeneral Page Dataにセット)
        /// </summary>
        /// <param name="data"></param>データをセットするクラスインスタンス
        public void UpdateUI(AutoPurgeData data)
        {
            // Loads every slot with A to D first, then the switch overwrites the slots whose pump
            // differs by mode. In BGE, for example, slot 2 gets FlowC and slot 3 FlowD, while slot
            // 4 keeps FlowD from this first pass.
            this._ultraNumericWaitTime.Value = data.WaitTime;

            this._warmUpFlowUI1.Flow = data.Flow;
            this._warmUpFlowUI2.Flow = data.FlowB;
            this._warmUpFlowUI3.Flow = data.FlowC;
            this._warmUpFlowUI4.Flow = data.FlowD;

            switch (_systemPumpMode)
            {
                case CommonData.PumpMode.ISO:        // 16P or 64P or REC
                case CommonData.PumpMode.LPGE:          // 33P(REC) or 33P
                    this._warmUpFlowUI2.Flow = data.FlowB;
                    this._warmUpFlowUI3.Flow = data.FlowC;
                    this._warmUpFlowUI4.Flow = data.FlowD;
                    break;

                case CommonData.PumpMode.BGE:          // 17P or 11P or 66P
                    this._warmUpFlowUI2.Flow = data.FlowC;
                    this._warmUpFlowUI3.Flow = data.FlowD;
                    break;

                case CommonData.PumpMode.TGE:     // 2ポンプタイプ
                    this._warmUpFlowUI2.Flow = data.FlowD;
                    break;

                case CommonData.PumpMode.BGEx2:        // 44P 16P×2 or 44P 22P×2,36P or 46P or 67P or 47P
                    this._warmUpFlowUI2.Flow = data.FlowC;
                    break;

                default:
                    this._warmUpFlowUI2.Flow = data.FlowB;
                    this._warmUpFlowUI3.Flow = data.FlowC;
                    this._warmUpFlowUI4.Flow = data.FlowD;
                    break;
            }

            // The check boxes are loaded whatever their visibility, so hidden boxes still carry
            // the stored state back out through GetData.
            this._ultraCheckTurnOvenOn.Checked = data.OvenTurnOnAfterPurge;
            this._ultraCheckRecoveryPump.Checked = data.ReccoveryPumpState;

        }

        /// <summary>
        /// 内部GeneralPageクラスへのControl情報格納メソッド
        /// </summary>
        /// <param name="data"></param>データをセットするクラスインスタンス
        public void GetData(out AutoPurgeData data)
        {
            // Starts from a fresh instance, so any field no branch sets keeps its default: 0, 0.0
            // or false.
            data = new AutoPurgeData();

            try
            {
                // If the editor's Value holds a boxed type other than int, the cast fails, the
                // exception is swallowed and WaitTime stays 0.
                data.WaitTime = (int)this._ultraNumericWaitTime.Value;
            }
            catch (InvalidCastException)
            {
                // 何もしない
            }

            // Slot 1 always supplies Flow, the value for pump A.
            data.Flow = this._warmUpFlowUI1.Flow;

            switch (_systemPumpMode)
            {
                case CommonData.PumpMode.ISO:    // 16P or 64P or REC
                case CommonData.PumpMode.LPGE:      // 33P(REC) or 33P
                    data.FlowB = this._warmUpFlowUI2.Flow;
                    data.FlowC = this._warmUpFlowUI3.Flow;
                    data.FlowD = this._warmUpFlowUI4.Flow;
                    break;

                case CommonData.PumpMode.BGE:      // 17P or 11P or 66P
                    // Pumps without a slot of their own in this mode get copies of existing
                    // values, so all four fields are always filled.
                    data.FlowB = data.Flow;
                    data.FlowC = this._warmUpFlowUI2.Flow;
                    data.FlowD = this._warmUpFlowUI3.Flow;
                    break;

                case CommonData.PumpMode.TGE: // 2ポンプタイプ
                    // Two-slot case: with slot 1 at 0.5 and slot 2 at 1.2 the result is Flow 0.5,
                    // FlowB 0.5, FlowC 0.5 and FlowD 1.2.
                    data.FlowB = data.Flow;
                    data.FlowC = data.Flow;
                    data.FlowD = this._warmUpFlowUI2.Flow;
                    break;

                case CommonData.PumpMode.BGEx2:    // 44P 16P×2 or 44P 22P×2
                                                    // 36P or 46P or 67P or 47P
                    data.FlowB = data.Flow;
                    data.FlowC = this._warmUpFlowUI2.Flow;
                    // FlowD copies FlowC, which came from slot 2, not from pump A like FlowB.
                    data.FlowD = data.FlowC;
                    break;

                default:
                    data.FlowB = this._warmUpFlowUI2.Flow;
                    data.FlowC = this._warmUpFlowUI3.Flow;
                    data.FlowD = this._warmUpFlowUI4.Flow;
                    break;
            }

            data.OvenTurnOnAfterPurge = this._ultraCheckTurnOvenOn.Checked;
            data.ReccoveryPumpState = this._ultraCheckRecoveryPump.Checked;
        }
        #endregion

        #region ● ValidationCheckの実施有無・段取り ●
        /// <summary>
        /// 値チェックセットメソッド(内部クラスにてセットしたものを、値の有効性チェックの実施し戻り値にて返す)
        /// </summary>
        public bool ValidateData()
        {
            // Every check below runs even after an earlier one fails, so each invalid control gets
            // its own error mark before the combined result is returned.
            bool vRet = true;

            // Reads the flag ModifiedRocation last stored. When warm-up is shown, all four flow
            // editors are checked whatever their own visibility.
            if (this._isShowWarmUp)
            {
                // Wait Time
                if (!ValidateNumeric(this._ultraNumericWaitTime, MethodData.MIN_WAIT_TIME, MethodData.MAX_WAIT_TIME))
                {
                    vRet = false;
                }

                // Flow
                if (!this._warmUpFlowUI1.ValidateData())
                {
                    vRet = false;
                }

                // Flow
                if (!this._warmUpFlowUI2.ValidateData())
                {
                    vRet = false;
                }

                // Flow
                if (!this._warmUpFlowUI3.ValidateData())
                {
                    vRet = false;
                }

                // Flow
                if (!this._warmUpFlowUI4.ValidateData())
                {
                    vRet = false;
                }
            }
            else
            {
                // 非表示なら有効
                this.SetErrorProvider(this._ultraNumericWaitTime, "");
            }

            return vRet;
        }
        #endregion

        #region ● 変更後ReadOnly状態へのConrol群のChange制御メソッド ●
        /// <summary>
        /// 変更後ReadOnly状態へのConrol群のChange制御メソッド
        /// </summary>
        /// <param name="readOnly"></param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            // The base class handles its own part first; this override then sets the wait-time
            // editor and each flow editor. The two check boxes are not set here.
            base.SetReadOnlyMode(readOnly);

            this._ultraNumericWaitTime.ReadOnly = readOnly;

            this._warmUpFlowUI1.SetReadOnlyMode(readOnly);
            this._warmUpFlowUI2.SetReadOnlyMode(readOnly);
            this._warmUpFlowUI3.SetReadOnlyMode(readOnly);
            this._warmUpFlowUI4.SetReadOnlyMode(readOnly);
        }
        #endregion

        #region ● Eventハンドラ ●
        /// <summary>
        /// Contorolエラー通知イベントデリゲートメソッド(子Controlのエラー発生時)
        /// </summary>
        private void _warmUpFlowUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // The child editor comes from the event's Parent, not from sender. If Parent is not a
            // WarmUpFlowUI, uis is null and the event is forwarded unchanged.
            WarmUpFlowUI uis = e.Parent as WarmUpFlowUI;

            if (uis != null)
            {
                if (!this._isShowWarmUp)
                {
                    // 非表示の場合はダイアログに出力を行わないようにする
                    e.Message = "";
                }

                // ExpanFormクラスの独自追加プロパティのFormErrorBaseIndexを加算してセットする必要あり
                e.SenderID = uis.TabIndex + FORM_ERROR_BASE_INDEX;
                // Re-parents the error to this control, so the receiver sees this control as the
                // source; the ID is built from the child's TabIndex, e.g. 2 + 200 = 202.
                e.Parent = this;
            }

            // エラー情報をFormに通知する
            FireAddErrorEvent(uis, e);
        }

        /// <summary>
        /// Contorolダーティフラグ更新通知デリゲートメソッド(子Controlの個別Validateイベント反映によるFormの全体Dirtyフラグ更新通知)
        /// </summary>
        private void _warmUpFlowUI_DirtyEvent()
        {
            // Relays a child flow editor's dirty notice through the base class unchanged.
            FireDirtyEvent();
        }

        private void _ultraNumericWaitTime_Leave(object sender, EventArgs e)
        {
            CalvetixNumericEditor control = sender as CalvetixNumericEditor;

            // Validates only when the wait-time editor itself lost focus, using the same
            // MethodData range as ValidateData.
            if (sender == this._ultraNumericWaitTime)
            {
                ValidateNumeric(control, MethodData.MIN_WAIT_TIME, MethodData.MAX_WAIT_TIME);
            }
        }

        /// <summary>
        /// Wired to the wait-time editor's ValueChanged, so any typed or loaded value marks the
        /// form dirty.
        /// </summary>
        private void _control_ValueChanged(object sender, EventArgs e)
        {
            //Dirtyのイベント　を投げる
            FireDirtyEvent();
        }

        /// <summary>
        /// Both check boxes share this handler, which passes the event straight to the base-class
        /// routine.
        /// </summary>
        private void _ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            this.Check_ValidateCheckState(sender, e);
        }

        /// <summary>
        /// Shared by both check boxes and handled by the base-class routine.
        /// </summary>
        private void _ultraCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.Check_CheckedChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Plain transfer object between this control and its caller. Flow is pump A's value and
        /// FlowB to FlowD are pumps B to D, whichever slots show them in the current mode.
        /// </summary>
        public class AutoPurgeData
        {
            public int WaitTime { get; set; }                               //!< Wait Time
            public double Flow { get; set; }                                //!< Flow
            public double FlowB { get; set; }                               //!< Flow B
            public double FlowC { get; set; }
            public double FlowD { get; set; }
            public bool ReccoveryPumpState { get; set; }                    //!< リカバリポンプ
            public bool OvenTurnOnAfterPurge { get; set; }                  //!< Turn Oven After Purge
        }

    }
}
