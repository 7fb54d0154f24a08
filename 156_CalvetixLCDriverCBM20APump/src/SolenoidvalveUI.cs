/*
 * Shows the solenoid valve and mixing settings for up to three pumps (A, B, C) in child controls,
 * loading them from module configuration and method data and reading them back. UpdateUI must run
 * first. It stores the module count in _pumpCount, hides pumps beyond that count or without an
 * installed valve, and fills in the rest. GetData sizes its result array from that same count.
 * Dirty notices from any child set IsDirty and are passed on through DirtyEvent; child error
 * reports are renumbered per pump and forwarded through AddErrorEvent with this control as their
 * parent.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CBM20A.Pump.Properties;

namespace Calvetix.LCDriver.CBM20A.Pump 
{
    /// <summary>
    /// ソレノイドバルブユーザーインタフェースを提供
    /// </summary>
    internal partial class SolenoidvalveUI : UserControl
    {
        #region 型定義

        /// <summary>
        /// Per-pump data carried in and out of this control: the valve mode string and the B, C and
        /// D mixing percentages, indexed by PUMP_A, PUMP_B and PUMP_C in the arrays passed to
        /// UpdateUI and returned by GetData.
        /// </summary>
        internal class SolenoidValveMethod
        {
            public string SolenoidValveMode { get; set; }
            public double MixingB { get; set; }
            public double MixingC { get; set; }
            public double MixingD { get; set; }
        }

        #endregion

        #region メンバフィールド

        /// <summary>
        /// Number of modules in the configuration last passed to UpdateUI; pumps B and C are only
        /// filled or read when their index is below it.
        /// </summary>
        private int _pumpCount;

        /// <summary>
        /// Indices into both ConfigData.ModuleConfigDataList and the SolenoidValveMethod arrays,
        /// also compared against _pumpCount.
        /// </summary>
        private static readonly int PUMP_A = 0;
        private static readonly int PUMP_B = 1;
        private static readonly int PUMP_C = 2;

        /// <summary>
        /// Offsets added to a child's SenderID so errors from different pumps stay distinct, e.g.
        /// SenderID 5 from pump B becomes 2105.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_A_INDEX = 2000;
        private static readonly int FORM_ERROR_BASE_B_INDEX = 2100;
        private static readonly int FORM_ERROR_BASE_C_INDEX = 2200;

        #endregion

        #region プロパティ
        
        internal bool IsDirty { get; set; }

        #endregion

        #region イベント

        public event DirtyEventHandler DirtyEvent;
        public event AddErrorInformationEventHandler AddErrorEvent;

        #endregion

        #region 生成と破棄

        public SolenoidvalveUI()
        {
            InitializeComponent();

            // Replaces the designer's fixed pump names with resource strings, so it has to follow
            // InitializeComponent, which creates the child controls.
            _pumpA.PumpName = Properties.Resources.Solenoidvalve_PumpName_A;
            _pumpB.PumpName = Properties.Resources.Solenoidvalve_PumpName_B;
            _pumpC.PumpName = Properties.Resources.Solenoidvalve_PumpName_C;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// UI更新
        /// </summary>
        /// <param name="config">モジュール情報</param>
        /// <param name="solenoidValveMethod">ソレノイドバルブ情報</param>
        /// <returns>処理結果</returns>
        internal bool UpdateUI(ConfigData config, SolenoidValveMethod[] solenoidValveMethod)
        {
            // Remembered for GetData; a count of 2 fills pumps A and B and hides C.
            _pumpCount = config.ModuleConfigDataList.Count;

            UpdatePumpUI(_pumpA, config.ModuleConfigDataList[PUMP_A], solenoidValveMethod[PUMP_A], config.Type);
            // Only pump A receives the operation mode.
            _pumpA.PumpOperationMode = config.OperationMode;

            if (PUMP_B < _pumpCount)
            {
                UpdatePumpUI(_pumpB, config.ModuleConfigDataList[PUMP_B], solenoidValveMethod[PUMP_B], config.Type);
            }
            else
            {
                _pumpB.Visible = false;
            }

            if (PUMP_C < _pumpCount)
            {
                UpdatePumpUI(_pumpC, config.ModuleConfigDataList[PUMP_C], solenoidValveMethod[PUMP_C], config.Type);
            }
            else
            {
                _pumpC.Visible = false;
            }

            // Cleared after all values are loaded so that the freshly loaded state counts as
            // unmodified.
            _pumpA.IsDirty = false;
            _pumpB.IsDirty = false;
            _pumpC.IsDirty = false;

            // In this code the result is always true.
            return true;
        }

        /// <summary>
        /// Pump UIの更新
        /// </summary>
        /// <param name="pumpUI">Pump UIのコントロール</param>
        /// <param name="configData">コンフィグ情報</param>
        /// <param name="valveMethod">NE/ソレノイドバルブメソッド情報</param>
        /// <param name="mode">ポンプモード</param>
        private void UpdatePumpUI(MixingSettingsUI pumpUI, ModuleConfigData configData, SolenoidValveMethod valveMethod, EnumComponentID mode)
        {
            // A pump without an installed valve is hidden and keeps its previous values.
            if (!configData.ValveInstalled)
            {
                pumpUI.Visible = false;
                return;
            }

            pumpUI.Visible = true;

            pumpUI.SolenoidValveType = configData.ValveConfig.Model;
            pumpUI.PumpType = configData.Model;
            // In LPGE mode mobile phase mixing is forced off whatever the valve configuration
            // says; in other modes it follows the valve configuration.
            if (EnumComponentID.LPGE != mode)
            {
                pumpUI.IsMobilePhaseMixing = configData.ValveConfig.MobilePhaseMixingEnabled;
                if (string.IsNullOrEmpty(valveMethod.SolenoidValveMode))
                {
                    // The default is written back into the caller's SolenoidValveMethod object as
                    // well as shown in the UI.
                    valveMethod.SolenoidValveMode = "A";    // default
                }
            }
            else
            {
                pumpUI.IsMobilePhaseMixing = false;
                if (string.IsNullOrEmpty(valveMethod.SolenoidValveMode))
                {
                    valveMethod.SolenoidValveMode = "A";    // default
                }
            }
            pumpUI.SolenoidValveMode = valveMethod.SolenoidValveMode;
            pumpUI.MixingBPercent = valveMethod.MixingB; // B,C,Dを選択できるかは、IsMobilePhaseMixingとソレノイドバルブモードによるため、値の有無でチェックしない。
            pumpUI.MixingCPercent = valveMethod.MixingC;
            pumpUI.MixingDPercent = valveMethod.MixingD;

            pumpUI.IsDirty = false;
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>入力値チェック結果　True: 入力値に異常なし False:入力値に異常あり</returns>
        internal bool ValidateData()
        {
            bool retVal = true;
            // Short-circuits, so once one pump fails, the pumps after it are not validated; all
            // three are called regardless of visibility.
            retVal = retVal && _pumpA.ValidateData();
            retVal = retVal && _pumpB.ValidateData();
            retVal = retVal && _pumpC.ValidateData();

            return retVal;
        }

        /// <summary>
        /// UI情報を取得 
        /// </summary>
        /// <param name="solenoidValveMethod">ソレノイドバルブ情報</param>
        internal void GetData(out SolenoidValveMethod[] solenoidValveMethod)
        {
            // Entries past _pumpCount do not exist, and only the pumps whose index is below the
            // count are filled.
            solenoidValveMethod = new SolenoidValveMethod[_pumpCount];

            GetPumpData(_pumpA, out solenoidValveMethod[PUMP_A]);

            if (PUMP_B < _pumpCount)
            {
                GetPumpData(_pumpB, out solenoidValveMethod[PUMP_B]);
            }

            if (PUMP_C < _pumpCount)
            {
                GetPumpData(_pumpC, out solenoidValveMethod[PUMP_C]);
            }
        }

        /// <summary>
        /// UIコントロールを使用不可に設定
        /// </summary>
        /// <param name="readOnly">読み取り専用かどうか</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _pumpA.IsReadOnly = readOnly;
            _pumpB.IsReadOnly = readOnly;
            _pumpC.IsReadOnly = readOnly;
        }

        #endregion

        #region プライベート メソッド

        private void GetPumpData(MixingSettingsUI pumpUI, out SolenoidValveMethod valveMethod)
        {
            if (!pumpUI.Visible)
            {
                valveMethod = null;
            }

            valveMethod = new SolenoidValveMethod();
            // With mixing enabled the valve mode is not copied and stays null; the percentages are
            // copied in either case.
            if (!pumpUI.IsMobilePhaseMixing)
            {
                valveMethod.SolenoidValveMode = pumpUI.SolenoidValveMode;
            }

            valveMethod.MixingB = pumpUI.MixingBPercent;
            valveMethod.MixingC = pumpUI.MixingCPercent;
            valveMethod.MixingD = pumpUI.MixingDPercent;

            // An empty mode string read from the UI is turned into null.
            if (string.IsNullOrEmpty(valveMethod.SolenoidValveMode))
            {
                valveMethod.SolenoidValveMode = null;
            }
        }

        /// <summary>
        /// エラー情報追加
        /// </summary>
        private void AddErrorMessage(object sender, AddErrorInformationEventArgs e)
        {
            // With no subscriber the error is dropped.
            if (AddErrorEvent == null)
            {
                return;
            }

            // Marks this control as the parent before forwarding, so the receiver sees where the
            // error came from.
            e.Parent = this;
            AddErrorEvent(sender, e);
        }

        #endregion

        #region イベント ハンドラ

        private void Pump_DirtyEvent()
        {
            // Set even when nobody is subscribed to DirtyEvent.
            IsDirty = true;

            if (DirtyEvent == null)
            {
                return;
            }

            DirtyEvent();
        }

        private void _pumpA_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Shifts the child's SenderID into pump A's range before forwarding; the event args
            // object itself is modified.
            e.SenderID = e.SenderID + FORM_ERROR_BASE_A_INDEX;
            AddErrorMessage(sender, e);
        }

        private void _pumpB_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            e.SenderID = e.SenderID + FORM_ERROR_BASE_B_INDEX;
            AddErrorMessage(sender, e);
        }

        private void _pumpC_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            e.SenderID = e.SenderID + FORM_ERROR_BASE_C_INDEX;
            AddErrorMessage(sender, e);
        }

        #endregion
    }
}
