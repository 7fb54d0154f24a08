/*
 * Keeps the status bar's view state: a status text, an indicator color category, whether the
 * analysis time is shown, and the formatted analysis time. The constructor registers on a
 * StatusIndicatorData source and applies its current system status and times at once. After that,
 * PropertyChangedHandler routes SystemStatus, PdaStatus and RetentionTime notifications to the
 * matching update method. UpdateSystemStatus and UpdateStandAlonePdaStatus write the same three
 * properties, so whichever status notification arrived last decides what is shown. Each of them
 * maps an enum value to a text and a color, with Processing and a hidden time as the default.
 */
using System.ComponentModel;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.CBM20A.CommonUI.Resources;

namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
	/// <summary>
	/// ステータスインジケータの表示に必要なデータを管理するクラスです
	/// </summary>
	public class StatusIndicatorUIData : ViewModelBase
	{
        /// <summary>
        /// Source object from the static GetInstance; read at construction and again on each
        /// notification it raises.
        /// </summary>
        StatusIndicatorData _data = StatusIndicatorData.GetInstance();

		#region パブリックプロパティ

		/// <summary>分析時間の文字列フォーマット</summary>
		private string _formattedAnalysisTime;
		/// <summary>
		/// 分析時間の文字列フォーマットを取得または設定します。
		/// </summary>
		public string FormattedAnalysisTime
		{
			get
			{
				return _formattedAnalysisTime;
			}

			set
			{
				// The equality check suppresses notifications for unchanged values; the other
				// setters here work the same way.
				if (_formattedAnalysisTime == value)
				{
					return;
				}

				_formattedAnalysisTime = value;
				this.NotifyPropertyChanged("FormattedAnalysisTime");
			}
		}


		/// <summary>分析時間の表示フラグ</summary>
		private bool _isVisibleAnalysisTime = false;
		/// <summary>
		/// 分析時間の表示フラグを取得または設定します。
		/// </summary>
		public bool IsVisibleAnalysisTime
		{
			// Written only by the two status update methods: true for Running, and for the PDA's
			// Measuring and Running, and false for every other state.
			get
			{
				return _isVisibleAnalysisTime;
			}
			set
			{
				if (_isVisibleAnalysisTime == value)
				{
					return;
				}

				_isVisibleAnalysisTime = value;
				this.NotifyPropertyChanged("IsVisibleAnalysisTime");
			}
		}


		/// <summary>ステータス</summary>
		private string _statusText;
		/// <summary>
		/// ステータスを取得または設定します。
		/// </summary>
		public string StatusText
		{
			get
			{
				return _statusText;
			}
			set
			{
				if (_statusText == value)
				{
					return;
				}

				_statusText = value;
				this.NotifyPropertyChanged("StatusText");
			}
		}


		/// <summary>ステータスインジケータ</summary>
		private EnumStatusIndicatorStatus _statusIndicatorColor;
		/// <summary>
		/// ステータスインジケータを取得または設定します
		/// </summary>
		public EnumStatusIndicatorStatus StatusIndicatorColor
		{
			// After construction it holds Disconnect, Error, Running, Ready or Processing, the
			// only values the update methods assign. They set it after StatusText.
			get
			{
				return _statusIndicatorColor;
			}
			set
			{
				if (_statusIndicatorColor == value)
				{
					return;
				}

				_statusIndicatorColor = value;
				this.NotifyPropertyChanged("StatusIndicatorColor");
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ステータスインジケータの表示に必要なデータを管理するクラスの新しいインスタンスを初期化します
		/// </summary>
		public StatusIndicatorUIData()
		{
            // The current system status and analysis time are copied from the source at
            // construction; later changes arrive through the listener.
            PropertyChangedEventListenerManager.AddListener(new PropertyChangedEventListener(_data, PropertyChangedHandler));
            // PdaStatus is not applied here, so PDA-specific texts appear only after a PdaStatus
            // notification.
            this.UpdateSystemStatus(_data.SystemStatus);
            this.UpdateAnalysisTime(_data.RetentionTime, _data.StopTime);
		}
        
		#endregion

		#region プロパティ変更イベントハンドラ

        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Senders other than a StatusIndicatorData are dropped; property names without a case
            // below are ignored.
            StatusIndicatorData sendData = sender as StatusIndicatorData;
            if (sendData == null)
            {
                return;
            }

            //プロパティ名で分岐し、ロジック側から取得した値をViewModelに適用する
            switch (e.PropertyName)
            {
                case "SystemStatus":

                    this.UpdateSystemStatus(sendData.SystemStatus);

                    break;

                case "PdaStatus":

                    // Overwrites the text, color and time visibility set by the last system
                    // status, and a later SystemStatus notification overwrites them in turn.
                    this.UpdateStandAlonePdaStatus(sendData.PdaStatus);

                    break;

                case "RetentionTime":

                    // StopTime is read together with RetentionTime, but there is no StopTime case,
                    // so a change to the stop time alone shows only when RetentionTime next
                    // changes.
                    this.UpdateAnalysisTime(sendData.RetentionTime, sendData.StopTime);

                    break;

            }
        }

		#endregion

		#region SystemStatus

		private void UpdateSystemStatus(EnumSystemStatus systemStatus)
		{
			// Defaults for every case that does not override them: most states leave the indicator
			// at Processing with the analysis time hidden, and only a few cases below change
			// either value.
			EnumStatusIndicatorStatus status = EnumStatusIndicatorStatus.Processing;
			bool visibleAnalysisTime = false;

			switch (systemStatus)
			{
				// The three connection-loss states map to Disconnect; NotInitialized shows an
				// empty text rather than a status string.
				case (EnumSystemStatus.NotInitialized):
					StatusText = string.Empty;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

				case (EnumSystemStatus.Offline):
					StatusText = SystemStatus.Offline;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

				case (EnumSystemStatus.NotConnected):
					StatusText = SystemStatus.NotConnected;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

                // The integrated-LC power and initialization states only change the text and keep
                // Processing.
                case (EnumSystemStatus.IntegratedLC_PowerDown):
                    StatusText = SystemStatus.IntegratedLC_PowerDown;
                    break;

                case (EnumSystemStatus.IntegratedLC_ShutdownSequencing):
                    StatusText = SystemStatus.IntegratedLC_ShutdownSequencing;
                    break;

                case (EnumSystemStatus.IntegratedLC_Initializing):
                    StatusText = SystemStatus.IntegratedLC_Initializing;
                    break;

				// Only the general Error state turns the indicator to Error; the PDA fault states
				// below, including PdaError, stay at Processing.
				case (EnumSystemStatus.Error):
					StatusText = SystemStatus.Error;
					status = EnumStatusIndicatorStatus.Error;
					break;

                case (EnumSystemStatus.IntegratedLC_MeintenanceValidation):
                    StatusText = SystemStatus.IntegratedLC_MeintenanceValidation;
                    break;

                // The PDA readiness states each get their own text and stay at Processing.
                case EnumSystemStatus.PdaNotConnected:
					StatusText = SystemStatus.PdaNotConnected;
					break;

				case (EnumSystemStatus.PdaNotConnectCell):
					StatusText = SystemStatus.PdaNotConnectCell;
					break;

				case (EnumSystemStatus.PdaNotRegisterCell):
					StatusText = SystemStatus.PdaNotRegisterCell;
					break;

				case (EnumSystemStatus.PdaNotAdjustExposureTime):
					StatusText = SystemStatus.PdaNotAdjustExposureTime;
					break;

				case (EnumSystemStatus.PdaCalibrateWavelength):
					StatusText = SystemStatus.PdaNotCalibrateWavelength;
					break;

				case (EnumSystemStatus.PdaError):
					StatusText = SystemStatus.PdaError;
					break;

				case (EnumSystemStatus.OpticalLinkOff):
					StatusText = SystemStatus.OpticalLinkOff;
					break;

				case (EnumSystemStatus.LocalMode):
					StatusText = SystemStatus.LocalMode;
					break;

				case (EnumSystemStatus.StackOpen):
					StatusText = SystemStatus.StackOpen;
					break;

				// Door, rack and changer states are text-only and keep Processing, even though the
				// device may be blocked.
				case (EnumSystemStatus.SILDoorOpen_SafetyLock):
					StatusText = SystemStatus.SILDoorOpen_SafetyLock;
					break;

				case (EnumSystemStatus.SILDoorOpen):
					StatusText = SystemStatus.SILDoorOpen;
					break;

				case (EnumSystemStatus.NoRack_RackPlateL):
					StatusText = SystemStatus.NoRack_RackPlateL;
					break;

				case (EnumSystemStatus.NoRack_RackPlateM):
					StatusText = SystemStatus.NoRack_RackPlateM;
					break;

				case (EnumSystemStatus.NoRack_RackPlateR):
					StatusText = SystemStatus.NoRack_RackPlateR;
					break;

				case (EnumSystemStatus.NoRack_CtlRack):
					StatusText = SystemStatus.NoRack_CtlRack;
					break;

				case (EnumSystemStatus.SILDoorOpen_CtrlRack):
					StatusText = SystemStatus.SILDoorOpen_CtrlRack;
					break;

				case (EnumSystemStatus.SILDoorOpen_FrontPanel):
					StatusText = SystemStatus.SILDoorOpen_FrontPanel;
					break;

				case (EnumSystemStatus.ChangingRack):
					StatusText = SystemStatus.ChangingRack;
					break;

				case (EnumSystemStatus.InitializingChanger):
					StatusText = SystemStatus.InitializingChanger;
					break;

				case (EnumSystemStatus.SILNeedleZHome):
					StatusText = SystemStatus.SILNeedleZHome;
					break;

				case (EnumSystemStatus.WaitSIL):
					StatusText = SystemStatus.WaitSIL;
					break;

				case (EnumSystemStatus.ManualPrime):
					StatusText = SystemStatus.ManualPrime;
					break;

				case (EnumSystemStatus.PurgeMeasuringLineWithR0):
					StatusText = SystemStatus.PurgeMeasuringLineWithR0;
					break;

				case (EnumSystemStatus.PurgeRinsePortWithR0):
					StatusText = SystemStatus.PurgeRinsePortWithR0;
					break;

				case (EnumSystemStatus.PurgeRinsePortWithR1):
					StatusText = SystemStatus.PurgeRinsePortWithR1;
					break;

				case (EnumSystemStatus.PurgeRinsePortWithR2):
					StatusText = SystemStatus.PurgeRinsePortWithR2;
					break;

				case (EnumSystemStatus.Purge):
					StatusText = SystemStatus.Purge;
					break;

				case (EnumSystemStatus.WaitSuppressor):
					StatusText = SystemStatus.WaitSuppressor;
					break;

				case (EnumSystemStatus.Pause):
					StatusText = SystemStatus.Pause;
					break;

				case (EnumSystemStatus.Hold):
					StatusText = SystemStatus.Hold;
					break;

				case (EnumSystemStatus.PerformingTimeProgram):
					StatusText = SystemStatus.PerformingTimeProgram;
					break;

				// Running is the only system state that shows the analysis time. Going from
				// Running to Stopping, for example, hides it again, because visibleAnalysisTime
				// starts as false.
				case (EnumSystemStatus.Running):
					StatusText = SystemStatus.Running;
					status = EnumStatusIndicatorStatus.Running;
					visibleAnalysisTime = true;
					break;


				// Pump purge states for lines A to D, plus the IntegratedLC_ variants numbered 1
				// and 2, each have their own text and keep Processing.
				case (EnumSystemStatus.PumpPurgeA):
					StatusText = SystemStatus.PumpPurgeA;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeA1):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeA1;
					break;
				case (EnumSystemStatus.PumpPurgeB):
					StatusText = SystemStatus.PumpPurgeB;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeB1):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeB1;
					break;
				case (EnumSystemStatus.PumpPurgeC):
					StatusText = SystemStatus.PumpPurgeC;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeC1):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeC1;
					break;
				case (EnumSystemStatus.PumpPurgeD):
					StatusText = SystemStatus.PumpPurgeD;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeD1):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeD1;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeA2):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeA2;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeB2):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeB2;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeC2):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeC2;
					break;
				case (EnumSystemStatus.IntegratedLC_PumpPurgeD2):
					StatusText = SystemStatus.IntegratedLC_PumpPurgeD2;
					break;


				case (EnumSystemStatus.InitConcFlow):
					StatusText = SystemStatus.InitConcFlow;
					break;

                case (EnumSystemStatus.IntagratedLC_WarmUp):
                    StatusText = SystemStatus.IntagratedLC_WarmUp;
                    break;

				case (EnumSystemStatus.ExecutingRIDetectorAutopurge):
					StatusText = SystemStatus.ExecutingRIDetectorAutopurge;
					break;

				case (EnumSystemStatus.PdaTurnOnOffLamp):
					StatusText = SystemStatus.PdaTurnOnOffLamp;
					break;


                case (EnumSystemStatus.IntegratedLC_DrainOpen):
                    StatusText = SystemStatus.IntegratedLC_DrainOpen;
                    break;


				// The oven, thermostat, cooler and detector wait states are text-only and keep
				// Processing with the time hidden.
				case (EnumSystemStatus.WaitOvenA):
					StatusText = SystemStatus.WaitOvenA;
					break;

				case (EnumSystemStatus.WaitOvenB):
					StatusText = SystemStatus.WaitOvenB;
					break;

				case (EnumSystemStatus.WaitOvenC):
					StatusText = SystemStatus.WaitOvenC;
					break;

				case (EnumSystemStatus.WaitOvenD):
					StatusText = SystemStatus.WaitOvenD;
					break;

				case (EnumSystemStatus.WaitOven):
					StatusText = SystemStatus.WaitOven;
					break;

				case (EnumSystemStatus.DetectingRack):
					StatusText = SystemStatus.DetectingRack;
					break;

				case (EnumSystemStatus.CollectingFractions):
					StatusText = SystemStatus.CollectingFractions;
					break;

				case (EnumSystemStatus.Transmitting):
					StatusText = SystemStatus.Transmitting;
					break;

				case (EnumSystemStatus.WaitingForStartSignal):
					StatusText = SystemStatus.WaitingForStartSignal;
					break;

				case (EnumSystemStatus.Posttreatment):
					StatusText = SystemStatus.Posttreatment;
					break;

				case (EnumSystemStatus.Pretreatment):
					StatusText = SystemStatus.Pretreatment;
					break;

				case (EnumSystemStatus.Stopping):
					StatusText = SystemStatus.Stopping;
					break;

				case (EnumSystemStatus.Rinsing):
					StatusText = SystemStatus.Rinsing;
					break;

				case EnumSystemStatus.Plot:
					StatusText = SystemStatus.Plot;
					break;

				case (EnumSystemStatus.Scannig):
					StatusText = SystemStatus.Scannig;
					break;

				case (EnumSystemStatus.WaitingDP):
					StatusText = SystemStatus.WaitingDP;
					break;

                case (EnumSystemStatus.PerformingSystemCheck):
                    StatusText = SystemStatus.PerformingSystemCheck;
                    break;

                case (EnumSystemStatus.OvenDoorOpen):
                    StatusText = SystemStatus.OvenDoorOpen;
                    break;

                case (EnumSystemStatus.WaitSampleCooler):
                    StatusText = SystemStatus.WaitSampleCooler;
                    break;

                case (EnumSystemStatus.PdaWaitFlowCellThermostat):
                    StatusText = SystemStatus.PdaWaitFlowCellThermostat;
                    break;

                case (EnumSystemStatus.WaitFlowCellThermostat):
                    StatusText = SystemStatus.WaitFlowCellThermostat;
                    break;

				case (EnumSystemStatus.WaitingForRIDetector):
					StatusText = SystemStatus.WaitingForRIDetector;
					break;

                case (EnumSystemStatus.PdaStandby):
					StatusText = SystemStatus.PdaStandby;
					break;

                // Ready gives the Ready color, but the analysis time stays hidden.
                case EnumSystemStatus.Ready:
					StatusText = SystemStatus.Ready;
					status = EnumStatusIndicatorStatus.Ready;
					break;

				// Values without a case show their enum member name, so an added status still
				// produces visible text, with the Processing color.
				default:
					StatusText = systemStatus.ToString();
					break;
			}

			// Color and visibility are applied after the switch, so every branch, default
			// included, resets them. Notifications fire in the order text, color, visibility.
			this.StatusIndicatorColor = status;
			this.IsVisibleAnalysisTime = visibleAnalysisTime;
		}

		#endregion

		/// <summary>
		/// Does the same as UpdateSystemStatus for the stand-alone PDA status enum, taking texts
		/// from both PdaStatus and Resources.SystemStatus members.
		/// </summary>
		private void UpdateStandAlonePdaStatus(EnumPdaStatus pdaStatus)
		{
			EnumStatusIndicatorStatus status = EnumStatusIndicatorStatus.Processing;
			bool visibleAnalysisTime = false;

			switch (pdaStatus)
			{
				// As with the system status, the three connection-loss states map to Disconnect,
				// and NotInitialized shows an empty text.
				case EnumPdaStatus.NotInitialized:
					StatusText = string.Empty;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

				case EnumPdaStatus.Offline:
					StatusText = Resources.SystemStatus.Offline;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

				case EnumPdaStatus.NotConnected:
					StatusText = Resources.SystemStatus.NotConnected;
					status = EnumStatusIndicatorStatus.Disconnect;
					break;

				// FatalError is the only PDA state mapped to the Error color.
				case EnumPdaStatus.FatalError:
					StatusText = PdaStatus.FatalError;
					status = EnumStatusIndicatorStatus.Error;
					break;

				case EnumPdaStatus.NotConnectCell:
					StatusText = PdaStatus.NotConnectCell;
					break;

				case EnumPdaStatus.NotRegisterCell:
					StatusText = PdaStatus.NotRegisterCell;
					break;

				case EnumPdaStatus.NotAdjustExposureTime:
					StatusText = PdaStatus.NotAdjustExposureTime;
					break;

				case EnumPdaStatus.NotCalibrateWavelength:
					StatusText = PdaStatus.NotCalibrateWavelength;
					break;

				// Plain Error shows the shared error text but leaves the indicator at Processing,
				// unlike FatalError above.
				case EnumPdaStatus.Error:
					StatusText = Resources.SystemStatus.Error;
					break;

                case EnumPdaStatus.PerformingSystemCheck:
                    StatusText = Resources.SystemStatus.PerformingSystemCheck;
                    break;

				case EnumPdaStatus.Standby:
					StatusText = PdaStatus.Standby;
					break;

				// Measuring and Running both count as running: indicator Running and analysis time
				// visible.
				case EnumPdaStatus.Measuring:
					StatusText = PdaStatus.Measuring;
					status = EnumStatusIndicatorStatus.Running;
					visibleAnalysisTime = true;
					break;

                case EnumPdaStatus.Running:
                    StatusText = Resources.SystemStatus.Running;
                    status = EnumStatusIndicatorStatus.Running;
                    visibleAnalysisTime = true;
                    break;

				case EnumPdaStatus.TurnOnOffLamp:
					StatusText = PdaStatus.TurnOnOffLamp;
					break;

                // Thermostat wait and Ready reuse the system status texts, so both paths display
                // identical wording.
                case EnumPdaStatus.WaitFlowCellThermostat:
                    StatusText = Resources.SystemStatus.WaitFlowCellThermostat;
                    break;

                case EnumPdaStatus.Ready:
					StatusText = Resources.SystemStatus.Ready;
					status = EnumStatusIndicatorStatus.Ready;
					break;

				// Unmapped PDA values show their enum member name with the Processing color.
				default:
					StatusText = pdaStatus.ToString();
					break;
			}

			// Assigned after the switch, so each PDA state resets both values; this replaces
			// whatever the system status path showed last.
			this.StatusIndicatorColor = status;
			this.IsVisibleAnalysisTime = visibleAnalysisTime;
		}

		#region AnalysisTime
		/// <summary>
		/// Format_AnalysisTime receives retentionTime as argument 0 and stopTime as argument 1 and
		/// is formatted with the current culture. A result equal to the previous text raises no
		/// notification.
		/// </summary>
		private void UpdateAnalysisTime(double retentionTime, double stopTime)
		{
			this.FormattedAnalysisTime = string.Format(Resources.SystemStatus.Format_AnalysisTime, retentionTime, stopTime);
		}
		#endregion
	}
}
