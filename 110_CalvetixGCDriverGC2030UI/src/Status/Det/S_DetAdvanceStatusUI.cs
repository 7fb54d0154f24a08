/*
 * Builds the detector status panel inside its constructor, after the designer layout exists. It
 * gives each command button a per-port command ID and binds the on/off buttons and the nine
 * parameter displays to IDs from the detector status data. Only the toggle panels that suit the
 * detector type read from the configuration view model are shown. Each parameter display is passed
 * to SetupParamUI, and the left and right display controls are then added to _displayControlList
 * before SetControlCommand runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    /// <summary>
    /// 機器ステータスUIクラスです。
    /// </summary>
    public partial class S_DetAdvanceStatusUI : DetStatusUIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S_DetAdvanceStatusUI(
            GC2030Status.GCZStatusData refStatusData, GC2030Status.DetStatus detStatusData, GC2030Config.DetModuleConfig detConfigData,
            Calvetix.GCGenericUI.IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, detStatusData, detConfigData, deviceName)
        {
            // This must run first, because it creates every button, panel and parameter control
            // that the lines below assign to.
            InitializeComponent();

            // 対象ポートのオブジェクトを特定する
            var oneDetStatus = refStatusData.DetsStatus.OfType<GC2030Status.DetStatus>().FirstOrDefault(one => one.GetPortNo() == detConfigData.Port.GetEnumValue());

            // Det制御コマンドを設定する
            _zeroButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            // Each command ID comes from a GCZCommandProvider template filled with the port's enum
            // value, formatted as a decimal ("D") string. One template therefore serves whichever
            // port this detector sits on; for example, a port value of 2 puts "2" into the
            // placeholder.
            _zeroFreeButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_ZEROPOINTADJUST_FREE_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            _detOnfOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_UNIT_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            _flameOnOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_FLAME_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            _powerControlButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_POWERCONTROL_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            _adjustButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_FTDADJUST_DET, detConfigData.Port.GetEnumValue().ToString("D"));
            _plazmaOnOffButton.ID_CMD_Set = string.Format(GCZCommandProvider.ID_PLASMA_ONOFF_DET, detConfigData.Port.GetEnumValue().ToString("D"));

            // モニター状態を設定する
            _detOnfOffButton.ID_Monitor = detStatusData.IsDetectorOn.GetID();
            // Monitor IDs tie each on/off button's shown state to the matching flag in the
            // detector status. The two zero buttons keep the empty monitor ID set by the designer.
            _flameOnOffButton.ID_Monitor = detStatusData.IsFlameOn.GetID();
            _powerControlButton.ID_Monitor = detStatusData.IsPowerControlOn.GetID();
            _adjustButton.ID_Monitor = detStatusData.IsAdjustMonitorOn.GetID();
            _plazmaOnOffButton.ID_Monitor = detStatusData.IsPlasmaOn.GetID();

            // パネルの表示状態を初期化する
            _detOnOffBtnPanel.Visible = false;
            // Together with the line above, every toggle panel starts hidden. The switch below
            // shows only the ones the detector type uses, so an unmatched type leaves all of them
            // hidden.
            _flameBtnPanel.Visible = false;
            _powCtrlBtnPanel.Visible = false;
            _adjustBtnPanel.Visible = false;
            _plazmaBtnPanel.Visible = false;

            // 機器情報からデバイスを取得する
            Calvetix.GCGenericUI.ViewModelFindService viewModelFind = new GCGenericUI.ViewModelFindService();
            // The unit type is looked up in the configuration view model and used only if it is an
            // IViewModelString. Otherwise detId stays the enum's default value. Enum.Parse throws
            // if the string names no Det_ID member.
            var viewModelString = viewModelFind.Find(detConfigData.UnitType.GetID(), configViewModel) as Calvetix.GCGenericUI.IViewModelString;
            var detId = default(Calvetix.TalleDex.GC2Def.Det_ID);
            if (viewModelString != null) detId = (Calvetix.TalleDex.GC2Def.Det_ID)System.Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.Det_ID), viewModelString.Value);

            // Each type gets its own set: FID and DFID show on/off plus flame; ECD shows on/off,
            // power control and adjust; FPD shows on/off plus plasma; the other four listed types
            // show on/off only. The panels are docked left, so hidden ones take no space and the
            // visible ones pack to the left.
            switch (detId)
            {
                case Calvetix.TalleDex.GC2Def.Det_ID.FID:
                case Calvetix.TalleDex.GC2Def.Det_ID.DFID:
                    _detOnOffBtnPanel.Visible = true;
                    _flameBtnPanel.Visible = true;
                    break;
                case Calvetix.TalleDex.GC2Def.Det_ID.ECD:
                    _detOnOffBtnPanel.Visible = true;
                    _powCtrlBtnPanel.Visible = true;
                    _adjustBtnPanel.Visible = true;
                    break;
                case Calvetix.TalleDex.GC2Def.Det_ID.FPD:
                    _detOnOffBtnPanel.Visible = true;
                    _plazmaBtnPanel.Visible = true;
                    break;
                case Calvetix.TalleDex.GC2Def.Det_ID.FTD:
                case Calvetix.TalleDex.GC2Def.Det_ID.TCD_S:
                case Calvetix.TalleDex.GC2Def.Det_ID.BID:
                case Calvetix.TalleDex.GC2Def.Det_ID.TCD_L:
                    _detOnOffBtnPanel.Visible = true;
                    break;
                default:
                    break;
            }

            // モニター・計算値を設定する
            _indicateStrengthParameterUI.ID_Monitor = detStatusData.Intensity.GetID();
            // All nine displays receive a monitor ID whatever the detector type is.
            _indicateTempParameterUI.ID_Monitor = detStatusData.Temp.GetID();
            _indicateMakupFlowParamUI.ID_Monitor = detStatusData.MakeupFlow.GetID();
            _indicateH2FlowParamUI.ID_Monitor = detStatusData.H2Flow.GetID();
            _indicateAirFlowParamUI.ID_Monitor = detStatusData.AirFlow.GetID();
            _indicateDischargeGasParamUI.ID_Monitor = detStatusData.DischargeFlow.GetID();
            _indicateRefGasParamUI.ID_Monitor = detStatusData.RefGasFlow.GetID();
            _indicatePreTempParamUI.ID_Monitor = detStatusData.TempPre.GetID();
            _indicateECDGasParamUI.ID_Monitor = detStatusData.ECDGasFlow.GetID();

            // Each call gets the shared status data and a control whose ID_Monitor was assigned
            // just above.
            SetupParamUI(refStatusData, _indicateStrengthParameterUI);
            SetupParamUI(refStatusData, _indicateTempParameterUI);
            SetupParamUI(refStatusData, _indicateMakupFlowParamUI);
            SetupParamUI(refStatusData, _indicateH2FlowParamUI);
            SetupParamUI(refStatusData, _indicateAirFlowParamUI);
            SetupParamUI(refStatusData, _indicateDischargeGasParamUI);
            SetupParamUI(refStatusData, _indicateRefGasParamUI);
            SetupParamUI(refStatusData, _indicatePreTempParamUI);
            SetupParamUI(refStatusData, _indicateECDGasParamUI);

            // コントローラー制御リストにコントロールを追加する
            var oneControlPanel = new List<System.Windows.Forms.Control>();
            // Children are copied in collection order: PreTemp, Temp and Strength from the left
            // panel, then ECD through Makeup flow from the right. The left controls are added to
            // _displayControlList ahead of the right ones.
            foreach(var oneProperty in _leftContentsPanel.ClientArea.Controls) oneControlPanel.Add(oneProperty as System.Windows.Forms.Control);
            var oneControlPanel2 = new List<System.Windows.Forms.Control>();
            foreach (var oneProperty in _rightContentsPanel.ClientArea.Controls) oneControlPanel2.Add(oneProperty as System.Windows.Forms.Control);
            _displayControlList.AddRange(oneControlPanel);
            _displayControlList.AddRange(oneControlPanel2);

            // 制御コマンドの設定
            SetControlCommand();
        }
    }
}
