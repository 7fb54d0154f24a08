/*
 * Shows a status tile: a status label whose text and panel color come from a system or PDA status
 * value, plus a time label and unit label that appear only in the running or measuring states.
 * Each public setter stores its value and then calls a private update method, which re-runs itself
 * on the UI thread through Invoke when needed before rewriting labels and colors. SystemStatus and
 * PdaStatus both write the same label, panel color and time-label visibility, so whichever was set
 * last is what shows. The status label's font is refit to the label width after each text change
 * and each resize, always starting again from the base size kept in the label's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;

using S = Calvetix.LCDriver.CBM20A.CommonUI.Resources.SystemStatus;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    public partial class StatusIndicatorUI : UserControl
    {
        #region Private Method (Variable)
        public EnumSystemStatus _systemStatus = (EnumSystemStatus)(-2); //オブジェクトが生成された時点では「"」（空文字列） を設定する。
        private EnumPdaStatus _pdaStatus = (EnumPdaStatus)(-2);        //オブジェクトが生成された時点では「"」（空文字列） を設定する。
        /// <summary>
        /// Both times start at zero, so the text the constructor writes into the time label is the
        /// format string filled with 0 and 0.
        /// </summary>
        private double _retentionTime = 0;
        private double _stopTime = 0;

        /// <summary>
        /// These colors go only to the panel's Appearance.BackColor. ColorDisconnect has the same
        /// components as the panel color set in the designer, so a fresh tile already looks like
        /// the disconnected state. Any status case that does not pick a color keeps
        /// ColorProcessing.
        /// </summary>
        private static readonly Color ColorProcessing = Color.FromArgb(209, 196, 94);
        private static readonly Color ColorRunning = Color.FromArgb(135, 197, 207);
        private static readonly Color ColorReady = Color.FromArgb(142, 193, 83);
        private static readonly Color ColorDisconnect = Color.FromArgb(166, 169, 173);
        private static readonly Color ColorError = Color.FromArgb(227, 136, 136);
        #endregion

        #region Public Property
        /// <summary>
        /// The setter does not compare old and new values. Setting RetentionTime and then StopTime
        /// formats the time label twice, once with the new retention time and the old stop time.
        /// </summary>
        public double RetentionTime
        {
            get { return this._retentionTime; }
            set
            {
                this._retentionTime = value;
                this.UpdateAnalysisTime();
            }
        }
        /// <summary>
        /// The time label is rewritten even while it is hidden, so its text is already current when
        /// a running state shows it again.
        /// </summary>
        public double StopTime
        {
            get { return this._stopTime; }
            set
            {
                this._stopTime = value;
                this.UpdateAnalysisTime();
            }
        }
        /// <summary>
        /// Every assignment re-runs the full mapping and re-applies color and visibility, even if
        /// the value has not changed. The label text, and so the font fit, changes only when the
        /// mapped string differs from the text already shown.
        /// </summary>
        public EnumSystemStatus SystemStatus
        {
            get { return this._systemStatus; }
            set
            {
                this._systemStatus = value;
                this.UpdateSystemStatus();
            }
        }
        /// <summary>
        /// The getter returns the last value that the setter accepted. Both setters drive the same
        /// status label, so a later SystemStatus assignment overwrites what a PdaStatus assignment
        /// showed, and the other way round.
        /// </summary>
        public EnumPdaStatus PdaStatus
        {
            get { return this._pdaStatus; }
            set
            {
                // While IsCalvetixPDA is false the value is dropped and the getter keeps the
                // previous one. The constructor sets IsCalvetixPDA to false, so it must be set to
                // true before PdaStatus has any effect.
                if (!this.IsCalvetixPDA) return;
                this._pdaStatus = value;
                this.UpdateStandAlonePdaStatus();
            }
        }
        /// <summary>
        /// This flag gates only the PdaStatus setter. SystemStatus assignments are applied whatever
        /// its value.
        /// </summary>
        public bool IsCalvetixPDA { get; set; }    //add 20140820 他社製PDA対応

        #endregion

        #region Private Delegate
        /// <summary>
        /// Invoke時に使用するデリゲート
        /// </summary>
        private delegate void DelegateUpdateUI();
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusIndicatorUI()
        {
            // Initialize method.
            this.InitializeComponent();

            //add 20140820 他社製PDA対応
            this.IsCalvetixPDA = false;

            //add 20130626
            this._ultraLabelSystemStatus.Tag = this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints; //form size_96dpi基準のUI

            // The Tag was filled with a boxed float just before this call. Any later font fit
            // unboxes Tag as float, so Tag must hold a float before the label's text can change.
            this.UpdateAnalysisTime();
        }

        #region Private Method (Function)
        #region アイドリング時間を更新
        /// <summary>
        /// アイドリング時間文字列を更新する。
        /// </summary>
        private void UpdateAnalysisTime()
        {
            // Invoke is synchronous, so the setter returns only after the label has changed. The
            // method reads the fields again on the UI thread, and they already hold the new value.
            // Before the control's handle exists InvokeRequired is false, so the body runs on the
            // caller's thread, as it does from the constructor.
            if (this.InvokeRequired) this.Invoke(new DelegateUpdateUI(this.UpdateAnalysisTime));
            else
            {
                // The retention time and the stop time are passed as format arguments 0 and 1 of
                // the localized resource string.
                this._ultraLabelAnalysisTime.Text = string.Format(S.Format_AnalysisTime, this._retentionTime, this._stopTime);
            }
        }
        #endregion

        # region システム状態を更新
        /// <summary>
        /// システム状態を更新する
        /// </summary>
        private void UpdateSystemStatus()
        {
            // The same marshalling applies here as in UpdateAnalysisTime. The property is read
            // only after the call has reached the UI thread.
            if (this.InvokeRequired) this.Invoke(new DelegateUpdateUI(this.UpdateSystemStatus));
            else
            {
                string statusString;
                Color indicatorColor;
                bool isVisibleError;

                // These three values are used for any status that no case overrides: the enum
                // member name as text, the processing color, and hidden time labels.
                statusString = SystemStatus.ToString();
                indicatorColor = ColorProcessing;
                isVisibleError = false;

                switch (SystemStatus)
                {
                    // NotInitialized blanks the label instead of showing the enum name. It shares
                    // the disconnect color with Offline and NotConnected.
                    case EnumSystemStatus.NotInitialized:
                        statusString = string.Empty;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumSystemStatus.Offline:
                        statusString = S.Offline;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumSystemStatus.NotConnected:
                        statusString = S.NotConnected;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumSystemStatus.IntegratedLC_PowerDown:
                        statusString = S.IntegratedLC_PowerDown;
                        break;
                    case EnumSystemStatus.IntegratedLC_ShutdownSequencing:
                        statusString = S.IntegratedLC_ShutdownSequencing;
                        break;
                    case EnumSystemStatus.IntegratedLC_Initializing:
                        statusString = S.IntegratedLC_Initializing;
                        break;
                    // Error is the only status on this path that uses the error color. PdaError
                    // and the door and rack states keep the processing color.
                    case EnumSystemStatus.Error:
                        statusString = S.Error;
                        indicatorColor = ColorError;
                        break;
                    case EnumSystemStatus.IntegratedLC_MeintenanceValidation:
                        statusString = S.IntegratedLC_MeintenanceValidation;
                        break;
                    case EnumSystemStatus.PdaNotConnected:
                        statusString = S.PdaNotConnected;
                        break;
                    case EnumSystemStatus.PdaNotConnectCell:
                        statusString = S.PdaNotConnectCell;
                        break;
                    case EnumSystemStatus.PdaNotRegisterCell:
                        statusString = S.PdaNotRegisterCell;
                        break;
                    case EnumSystemStatus.PdaNotAdjustExposureTime:
                        statusString = S.PdaNotAdjustExposureTime;
                        break;
                    // This member maps to the resource named PdaNotCalibrateWavelength. The enum
                    // name and the resource key differ.
                    case EnumSystemStatus.PdaCalibrateWavelength:
                        statusString = S.PdaNotCalibrateWavelength;
                        break;
                    case EnumSystemStatus.PdaError:
                        statusString = S.PdaError;
                        break;
                    case EnumSystemStatus.OpticalLinkOff:
                        statusString = S.OpticalLinkOff;
                        break;
                    case EnumSystemStatus.LocalMode:
                        statusString = S.LocalMode;
                        break;
                    case EnumSystemStatus.StackOpen:
                        statusString = S.StackOpen;
                        break;
                    case EnumSystemStatus.SILDoorOpen_SafetyLock:
                        statusString = S.SILDoorOpen_SafetyLock;
                        break;
                    case EnumSystemStatus.SILDoorOpen:
                        statusString = S.SILDoorOpen;
                        break;
                    case EnumSystemStatus.NoRack_RackPlateL:
                        statusString = S.NoRack_RackPlateL;
                        break;
                    case EnumSystemStatus.NoRack_RackPlateM:
                        statusString = S.NoRack_RackPlateM;
                        break;
                    case EnumSystemStatus.NoRack_RackPlateR:
                        statusString = S.NoRack_RackPlateR;
                        break;
                    case EnumSystemStatus.NoRack_CtlRack:
                        statusString = S.NoRack_CtlRack;
                        break;
                    case EnumSystemStatus.SILDoorOpen_CtrlRack:
                        statusString = S.SILDoorOpen_CtrlRack;
                        break;
                    case EnumSystemStatus.SILDoorOpen_FrontPanel:
                        statusString = S.SILDoorOpen_FrontPanel;
                        break;
                    case EnumSystemStatus.ChangingRack:
                        statusString = S.ChangingRack;
                        break;
                    case EnumSystemStatus.InitializingChanger:
                        statusString = S.InitializingChanger;
                        break;
                    case EnumSystemStatus.SILNeedleZHome:
                        statusString = S.SILNeedleZHome;
                        break;
                    case EnumSystemStatus.WaitSIL:
                        statusString = S.WaitSIL;
                        break;
                    case EnumSystemStatus.ManualPrime:
                        statusString = S.ManualPrime;
                        break;
                    case EnumSystemStatus.PurgeMeasuringLineWithR0:
                        statusString = S.PurgeMeasuringLineWithR0;
                        break;
                    case EnumSystemStatus.PurgeRinsePortWithR0:
                        statusString = S.PurgeRinsePortWithR0;
                        break;
                    case EnumSystemStatus.PurgeRinsePortWithR1:
                        statusString = S.PurgeRinsePortWithR1;
                        break;
                    case EnumSystemStatus.PurgeRinsePortWithR2:
                        statusString = S.PurgeRinsePortWithR2;
                        break;
                    case EnumSystemStatus.Purge:
                        statusString = S.Purge;
                        break;
                    case EnumSystemStatus.WaitSuppressor:
                        statusString = S.WaitSuppressor;
                        break;
                    case EnumSystemStatus.Pause:
                        statusString = S.Pause;
                        break;
                    case EnumSystemStatus.Hold:
                        statusString = S.Hold;
                        break;
                    case EnumSystemStatus.PerformingTimeProgram:
                        statusString = S.PerformingTimeProgram;
                        break;
                    // Running is the only system status that makes the time label and unit label
                    // visible.
                    case EnumSystemStatus.Running:
                        statusString = S.Running;
                        indicatorColor = ColorRunning;
                        isVisibleError = true;
                        break;
                    case EnumSystemStatus.PumpPurgeA:
                        statusString = S.PumpPurgeA;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeA1:
                        statusString = S.IntegratedLC_PumpPurgeA1;
                        break;
                    case EnumSystemStatus.PumpPurgeB:
                        statusString = S.PumpPurgeB;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeB1:
                        statusString = S.IntegratedLC_PumpPurgeB1;
                        break;
                    case EnumSystemStatus.PumpPurgeC:
                        statusString = S.PumpPurgeC;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeC1:
                        statusString = S.IntegratedLC_PumpPurgeC1;
                        break;
                    case EnumSystemStatus.PumpPurgeD:
                        statusString = S.PumpPurgeD;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeD1:
                        statusString = S.IntegratedLC_PumpPurgeD1;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeA2:
                        statusString = S.IntegratedLC_PumpPurgeA2;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeB2:
                        statusString = S.IntegratedLC_PumpPurgeB2;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeC2:
                        statusString = S.IntegratedLC_PumpPurgeC2;
                        break;
                    case EnumSystemStatus.IntegratedLC_PumpPurgeD2:
                        statusString = S.IntegratedLC_PumpPurgeD2;
                        break;
                    case EnumSystemStatus.InitConcFlow:
                        statusString = S.InitConcFlow;
                        break;
                    case EnumSystemStatus.IntagratedLC_WarmUp:
                        statusString = S.IntagratedLC_WarmUp;
                        break;
                    case EnumSystemStatus.ExecutingRIDetectorAutopurge:
                        statusString = S.ExecutingRIDetectorAutopurge;
                        break;
                    case EnumSystemStatus.PdaTurnOnOffLamp:
                        statusString = S.PdaTurnOnOffLamp;
                        break;
                    case EnumSystemStatus.IntegratedLC_DrainOpen:
                        statusString = S.IntegratedLC_DrainOpen;
                        break;
                    case EnumSystemStatus.WaitOvenA:
                        statusString = S.WaitOvenA;
                        break;
                    case EnumSystemStatus.WaitOvenB:
                        statusString = S.WaitOvenB;
                        break;
                    case EnumSystemStatus.WaitOvenC:
                        statusString = S.WaitOvenC;
                        break;
                    case EnumSystemStatus.WaitOvenD:
                        statusString = S.WaitOvenD;
                        break;
                    case EnumSystemStatus.WaitOven:
                        statusString = S.WaitOven;
                        break;
                    case EnumSystemStatus.DetectingRack:
                        statusString = S.DetectingRack;
                        break;
                    case EnumSystemStatus.CollectingFractions:
                        statusString = S.CollectingFractions;
                        break;
                    case EnumSystemStatus.Transmitting:
                        statusString = S.Transmitting;
                        break;
                    case EnumSystemStatus.WaitingForStartSignal:
                        statusString = S.WaitingForStartSignal;
                        break;
                    case EnumSystemStatus.Posttreatment:
                        statusString = S.Posttreatment;
                        break;
                    case EnumSystemStatus.Pretreatment:
                        statusString = S.Pretreatment;
                        break;

                    case EnumSystemStatus.PdaStandby:
                        statusString = S.PdaStandby;
                        break;
                    case EnumSystemStatus.Stopping:
                        statusString = S.Stopping;
                        break;
                    case EnumSystemStatus.Rinsing:
                        statusString = S.Rinsing;
                        break;
                    case EnumSystemStatus.Plot:
                        statusString = S.Plot;
                        break;
                    case EnumSystemStatus.Scannig:
                        statusString = S.Scannig;
                        break;
                    case EnumSystemStatus.WaitingDP:
                        statusString = S.WaitingDP;
                        break;
                    case EnumSystemStatus.PerformingSystemCheck:
                        statusString = S.PerformingSystemCheck;
                        break;
                    case EnumSystemStatus.OvenDoorOpen:
                        statusString = S.OvenDoorOpen;
                        break;
                    case EnumSystemStatus.WaitSampleCooler:
                        statusString = S.WaitSampleCooler;
                        break;
                    case EnumSystemStatus.PdaWaitFlowCellThermostat:
                        statusString = S.PdaWaitFlowCellThermostat;
                        break;
                    case EnumSystemStatus.WaitFlowCellThermostat:
                        statusString = S.WaitFlowCellThermostat;
                        break;
                    case EnumSystemStatus.WaitingForRIDetector:
                        statusString = S.WaitingForRIDetector;
                        break;
                    // Ready is the only status here that uses the ready color.
                    case EnumSystemStatus.Ready:
                        statusString = S.Ready;
                        indicatorColor = ColorReady;
                        break;
                    // This repeats the values set before the switch, so enum values that have no
                    // case show their member name in the processing color.
                    default:
                        statusString = SystemStatus.ToString();
                        indicatorColor = ColorProcessing;
                        break;
                }

                // Setting Text raises TextChanged, which the designer wires to
                // _ultraLabelSystemStatus_TextChanged. That handler resets the font to the Tag
                // size and refits it, and the next line fits it again from the same starting
                // point. When the text is unchanged, neither step runs and the font keeps its
                // current size.
                if (this._ultraLabelSystemStatus.Text != statusString)
                {
                    this._ultraLabelSystemStatus.Text = statusString;
                    this.AdjustSystemStatusFontSize();
                }
                // The color is assigned on every call, even when the text did not change.
                this._ultraPanelIndicator.Appearance.BackColor = indicatorColor;
                // False for every case except Running, so any other status hides the time label
                // and the unit label.
                this.VisibleRetentionTime(isVisibleError);
            }
        }
        #endregion

        #region PDAスタンドアロンのシステム状態を取得
        /// <summary>
        /// Maps PdaStatus to a label text, panel color and time-label visibility in the same way
        /// UpdateSystemStatus does. Some texts come from the PDA resource set and some from the
        /// system resource set.
        /// </summary>
        private void UpdateStandAlonePdaStatus()
        {
            if (this.InvokeRequired) this.Invoke(new DelegateUpdateUI(this.UpdateStandAlonePdaStatus));
            else
            {
                // With no default case in the switch below, these starting values are kept for any
                // PDA status that is not listed.
                string statusString = this.PdaStatus.ToString();
                Color indicatorColor = ColorProcessing;
                bool isVisibleError = false;

                // Only FatalError uses the error color. EnumPdaStatus.Error shows the system Error
                // text but keeps the processing color.
                switch (this.PdaStatus)
                {
                    case EnumPdaStatus.NotInitialized:
                        statusString = string.Empty;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumPdaStatus.Offline:
                        statusString = S.Offline;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumPdaStatus.NotConnected:
                        statusString = S.NotConnected;
                        indicatorColor = ColorDisconnect;
                        break;
                    case EnumPdaStatus.FatalError:
                        statusString = Resources.PdaStatus.FatalError;
                        indicatorColor = ColorError;
                        break;
                    case EnumPdaStatus.NotConnectCell:
                        statusString = Resources.PdaStatus.NotConnectCell;
                        break;
                    case EnumPdaStatus.NotRegisterCell:
                        statusString = Resources.PdaStatus.NotRegisterCell;
                        break;
                    case EnumPdaStatus.NotAdjustExposureTime:
                        statusString = Resources.PdaStatus.NotAdjustExposureTime;
                        break;
                    case EnumPdaStatus.NotCalibrateWavelength:
                        statusString = Resources.PdaStatus.NotCalibrateWavelength;
                        break;
                    case EnumPdaStatus.Error:
                        statusString = Resources.SystemStatus.Error;
                        break;
                    case EnumPdaStatus.PerformingSystemCheck:
                        statusString = Resources.SystemStatus.PerformingSystemCheck;
                        break;
                    case EnumPdaStatus.Standby:
                        statusString = Resources.PdaStatus.Standby;
                        break;
                    // Measuring and Running are the only PDA states that show the time label and
                    // unit label.
                    case EnumPdaStatus.Measuring:
                        statusString = Resources.PdaStatus.Measuring;
                        indicatorColor = ColorRunning;
                        isVisibleError = true;
                        break;
                    case EnumPdaStatus.Running:
                        statusString = Resources.SystemStatus.Running;
                        indicatorColor = ColorRunning;
                        isVisibleError = true;
                        break;
                    case EnumPdaStatus.TurnOnOffLamp:
                        statusString = Resources.PdaStatus.TurnOnOffLamp;
                        break;
                    case EnumPdaStatus.WaitFlowCellThermostat:
                        statusString = Resources.SystemStatus.WaitFlowCellThermostat;
                        break;
                    case EnumPdaStatus.Ready:
                        statusString = Resources.SystemStatus.Ready;
                        indicatorColor = ColorReady;
                        break;
                }
                // This path never calls AdjustSystemStatusFontSize itself. The font is refit only
                // through the TextChanged handler that the text assignment raises.
                if (this._ultraLabelSystemStatus.Text != statusString)
                {
                    this._ultraLabelSystemStatus.Text = statusString;
                }
                this._ultraPanelIndicator.Appearance.BackColor = indicatorColor;
                this.VisibleRetentionTime(isVisibleError);
            }
        }
        #endregion

        #region 保持時間ラベルの表示・非表示
        /// <summary>
        /// The time label and the unit label are always shown or hidden together.
        /// </summary>
        private void VisibleRetentionTime(bool isVisible)
        {
            this._ultraLabelAnalysisTime.Visible = isVisible;
            this._ultraLabelUnit.Visible = isVisible;
        }
        #endregion
        #endregion

        #region Public Method
        /// <summary>
        /// パネルのサイズを変更する
        /// </summary>
        /// <param name="panelSize">パネルのサイズ</param>
        public void ResizePanel(EnumTileSize panelSize)
        {
            // A size other than Normal or Large changes no sizes or positions, but the Tag refresh, the
            // time-label placement and the font fit below still run.
            switch (panelSize)
            {
                // Normal sets the control to 332x40, the panel to 325x28 and each label to its
                // designer minimum size.
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    this._ultraPanelIndicator.Size = this._ultraPanelIndicator.MinimumSize;
                    this._ultraLabelSystemStatus.Size = this._ultraLabelSystemStatus.MinimumSize;
                    this._ultraLabelAnalysisTime.Size = this._ultraLabelAnalysisTime.MinimumSize;
                    this._ultraLabelUnit.Size = this._ultraLabelUnit.MinimumSize;

                    // Only the left edge of the status label is set. Its top and the panel's inner
                    // layout keep the positions from the designer resources.
                    this._ultraPanelIndicator.Location = new Point(5, 6);
                    this._ultraLabelUnit.Location = new Point(298, 1);
                    this._ultraLabelSystemStatus.Left = 6;

                    //add 20130626
                    this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = 15F; //form size_125dpi基準のUI
                    // These sizes replace the designer fonts, and the Tag refresh that follows
                    // records the new status-label size as the base for later fits.
                    this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 10.5F; //form size_96dpi基準のUI
                    this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 9F; //form size_125dpi基準のUI
                    break;

                // Large sets the control to 452x54, the panel to 445x38 and each label to its
                // designer maximum size.
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    this._ultraPanelIndicator.Size = this._ultraPanelIndicator.MaximumSize;
                    this._ultraLabelSystemStatus.Size = this._ultraLabelSystemStatus.MaximumSize;
                    this._ultraLabelAnalysisTime.Size = this._ultraLabelAnalysisTime.MaximumSize;
                    this._ultraLabelUnit.Size = this._ultraLabelUnit.MaximumSize;

                    this._ultraPanelIndicator.Location = new Point(7, 8);
                    this._ultraLabelUnit.Location = new Point(406, 1);
                    this._ultraLabelSystemStatus.Left = 8;

                    //add 20130626
                    this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = 20.25F; //form size_96dpi基準のUI
                    this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 14.25F; //form size_96dpi基準のUI
                    this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 12F; //form size_96dpi基準のUI
                    break;
            }

            //add 20130626
            this._ultraLabelSystemStatus.Tag = this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints;    //form size_96dpi基準のUI

            //保持時間ラベルの表示位置を変更する(単位ラベルの左位置-パディング4-保持時間ラベル幅)
            this._ultraLabelAnalysisTime.Left = this._ultraLabelUnit.Left - 4 - this._ultraLabelAnalysisTime.Width;

            // The fit must run last because it measures against the label width that this method
            // has just set. For example, with Normal the time label is 126 wide, so its left edge
            // becomes 298 - 4 - 126 = 168. With Large it becomes 406 - 4 - 214 = 188.
            this.AdjustSystemStatusFontSize(); //フォントサイズ調整はリサイズの最後に処理する
        }
        #endregion

        #region テキスト長によりラベルのフォントサイズを変更する
        /// <summary>
        /// システム状態ラベルのフォントサイズを調整する
        /// </summary>
        private void AdjustSystemStatusFontSize()
        {
            //20130516 戻す
            //初期設定値(リサイズ後の値)に戻す
            this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = (float)this._ultraLabelSystemStatus.Tag;

            // The font is rebuilt from the label's font name and current point size so that
            // MeasureString measures the text in the size the label will draw it.
            Font defautFont = new Font(this._ultraLabelSystemStatus.Appearance.FontData.Name,
                this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints);
            // The Graphics comes from the label itself, so the measured widths are in the label's
            // own pixel units.
            Graphics graphic = this._ultraLabelSystemStatus.CreateGraphics();
            // The loop below fits the text while leaving a 10-pixel margin. For example, a
            // 315-wide Normal label at 15 pt with text measuring 320 gives 305 < 320, so the size
            // drops to 14 pt and the text is measured again.
            SizeF sizeF = graphic.MeasureString(this._ultraLabelSystemStatus.Text, defautFont);

            //フォントサイズ調整
            //最小フォントサイズは10
            while (this._ultraLabelSystemStatus.Width - 10 < sizeF.Width && this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints > 10)
            {
                // Each step takes exactly 1 point off, so the steps depend on the fractional part
                // of the starting size. From 20.25 they run 19.25 down to 10.25 and then on to
                // 9.25, because 10.25 is still above 10.
                this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints--;
                // The previous measuring font is disposed before it is replaced, so each pass
                // holds only one Font.
                defautFont.Dispose();
                defautFont = null;
                defautFont = new Font(this._ultraLabelSystemStatus.Appearance.FontData.Name,
                    this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints);
                sizeF = graphic.MeasureString(this._ultraLabelSystemStatus.Text, defautFont);
            }
            // Both objects were created in this method and are released here once the loop ends.
            defautFont.Dispose();
            graphic.Dispose();
        }
        #endregion

        private void _ultraLabelSystemStatus_TextChanged(object sender, EventArgs e)
        {
            // Every text change starts the fit again from the size in Tag. This lets a shorter
            // text grow back to the base size instead of keeping the smaller size chosen for a
            // longer one.
            this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = (float)this._ultraLabelSystemStatus.Tag;
            this.AdjustSystemStatusFontSize(); //やはりレイアウト必要
        }
    }
}
