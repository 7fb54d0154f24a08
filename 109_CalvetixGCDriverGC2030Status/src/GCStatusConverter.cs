using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Status
{
	/// <summary>
	/// Maps instrument run states to the software's general status values and back.
	/// </summary>
	public class GCStatusConverter
	{
		/// <summary>
		/// Decides whether PREIWRAN is reported as PreviewRun or Acquire.
		/// </summary>
		private bool _isPreviewRun;
		
		public GCStatusConverter(bool isPreviewRun)
		{
			_isPreviewRun = isPreviewRun;
		}
		
		public GCStatusConverter () : this(false)
		{
		}

		/// <summary>
		/// readyToRun picks the Standby variant for READY, NOT_READY, PREP_NOT_READY and PREPARING.
		/// It has no effect on other states.
		/// </summary>
		public EGCUCStatus ToUCStatus(GCStatus status, bool readyToRun)
		{
			switch (status)
			{
				case GCStatus.NOT_CONNECTED:
					return EGCUCStatus.NotConnected;

				case GCStatus.READY:
					return readyToRun ? EGCUCStatus.ReadyStandby : EGCUCStatus.Ready;

				case GCStatus.NOT_READY:
					return readyToRun ? EGCUCStatus.NotReadyStandby : EGCUCStatus.NotReady;

				case GCStatus.PREIWRAN:
					return _isPreviewRun ? EGCUCStatus.PreviewRun : EGCUCStatus.Acquire;

				case GCStatus.RUNNING:
					return EGCUCStatus.Run;

				case GCStatus.PRERUN:
					return EGCUCStatus.Prerun;

				case GCStatus.BAKING:
					return EGCUCStatus.Baking;

				case GCStatus.WAITSTRT:
					return EGCUCStatus.WaitSTRTtime;

				case GCStatus.WAITSTOP:
					return EGCUCStatus.WaitSTOPtime;

				case GCStatus.SLPOPETSTING:
					return EGCUCStatus.SlopeTest;

				case GCStatus.SYSTEMCHECK:
					return EGCUCStatus.SystemCheck;

				case GCStatus.GCERR:
					return EGCUCStatus.GCError;

				case GCStatus.AOCERR:
					return EGCUCStatus.AOCError;

				case GCStatus.HSSERR:
					return EGCUCStatus.HSSError;

				case GCStatus.OTHERERR:
					return EGCUCStatus.OtherError;

				case GCStatus.PON_OFF:
					return EGCUCStatus.Power_Off;

				case GCStatus.PON_STARTING:
					return EGCUCStatus.Power_StartingUp;

				case GCStatus.PON_V_STARTING:
					return EGCUCStatus.Power_ReadyStarting;

				case GCStatus.PON_SHUTDOWN:
					return EGCUCStatus.Power_Shuttingdown;

				case GCStatus.PREP_NOT_READY:
					return readyToRun ? EGCUCStatus.Prep_NotReadyStandby : EGCUCStatus.Prep_NotReady;

				case GCStatus.PREPARING:
					return readyToRun ? EGCUCStatus.PreparingStandby : EGCUCStatus.Preparing;

				case GCStatus.INJMAINTENANCE:
					return EGCUCStatus.INJMaintainance;

				case GCStatus.AFC_CHECK:
					return EGCUCStatus.AFCCheck;

				case GCStatus.FLOWOFF_WAIT:
					return EGCUCStatus.WaitFlowOffTime;

				case GCStatus.SLEEP:
					return EGCUCStatus.SleepTime;

				// Any state without a mapping becomes NoStatus rather than throwing.
				default:
					return EGCUCStatus.NoStatus;
				
			}
		}
		
		/// <summary>
		/// Inverse of ToUCStatus. Each Standby variant and its plain form map back to one state, as
		/// do PreviewRun and Acquire, so the round trip loses readyToRun and the preview flag.
		/// </summary>
		public GCStatus ToNCBMStatus(EGCUCStatus status)
		{
			switch (status)
			{
				case EGCUCStatus.NotConnected:
					return GCStatus.NOT_CONNECTED;

				case EGCUCStatus.Ready:
				case EGCUCStatus.ReadyStandby:
					return GCStatus.READY;

				case EGCUCStatus.NotReady:
				case EGCUCStatus.NotReadyStandby:
					return GCStatus.NOT_READY;

				case EGCUCStatus.Acquire:
				case EGCUCStatus.PreviewRun:
					return GCStatus.PREIWRAN;

				case EGCUCStatus.Run:
					return GCStatus.RUNNING;

				case EGCUCStatus.Prerun:
					return GCStatus.PRERUN;

				case EGCUCStatus.Baking:
					return GCStatus.BAKING;

				case EGCUCStatus.WaitSTRTtime:
					return GCStatus.WAITSTRT;

				case EGCUCStatus.WaitSTOPtime:
					return GCStatus.WAITSTOP;

				case EGCUCStatus.SlopeTest:
					return GCStatus.SLPOPETSTING;

				case EGCUCStatus.SystemCheck:
					return GCStatus.SYSTEMCHECK;

				case EGCUCStatus.GCError:
					return GCStatus.GCERR;

				case EGCUCStatus.AOCError:
					return GCStatus.AOCERR;

				case EGCUCStatus.HSSError:
					return GCStatus.HSSERR;

				case EGCUCStatus.OtherError:
					return GCStatus.OTHERERR;

				case EGCUCStatus.Power_Off:
					return GCStatus.PON_OFF;

				case EGCUCStatus.Power_StartingUp:
					return GCStatus.PON_STARTING;

				case EGCUCStatus.Power_ReadyStarting:
					return GCStatus.PON_V_STARTING;

				case EGCUCStatus.Power_Shuttingdown:
					return GCStatus.PON_SHUTDOWN;

				case EGCUCStatus.Prep_NotReady:
				case EGCUCStatus.Prep_NotReadyStandby:
					return GCStatus.PREP_NOT_READY;

				case EGCUCStatus.Preparing:
				case EGCUCStatus.PreparingStandby:
					return GCStatus.PREPARING;

				case EGCUCStatus.INJMaintainance:
					return GCStatus.INJMAINTENANCE;

				case EGCUCStatus.AFCCheck:
					return GCStatus.AFC_CHECK;

				case EGCUCStatus.WaitFlowOffTime:
					return GCStatus.FLOWOFF_WAIT;

				case EGCUCStatus.SleepTime:
					return GCStatus.SLEEP;

				default:
					// An unmapped value yields the enum's zero value, not an error.
					return default(GCStatus);
			}
		}
	}
}
