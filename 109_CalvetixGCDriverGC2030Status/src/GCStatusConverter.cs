/*
 * Translates instrument status values between the GCStatus and EGCUCStatus enumerations.
 * ToUCStatus maps each GCStatus to the EGCUCStatus of the same name, with two exceptions. Four
 * preparation-related states get a Standby variant when the caller passes readyToRun. Acuire
 * becomes PreviewRun or Acquire according to the flag fixed at construction. ToNCBMStatus goes the
 * other way and folds every Standby and PreviewRun variant back into its base state, so a round
 * trip keeps the base state but loses those variants unless the same flags are supplied again.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Status
{
	public class GCStatusConverter
	{
		/// <summary>
		/// Decides whether Acuire is reported as PreviewRun or Acquire.
		/// </summary>
		private bool _isPreviewRun;
		
		/// <summary>
		/// The flag is set only here and afterwards only read, so one converter instance reports
		/// Acuire the same way for its whole life.
		/// </summary>
		public GCStatusConverter(bool isPreviewRun)
		{
			_isPreviewRun = isPreviewRun;
		}
		
		/// <summary>
		/// Defaults to non-preview mode, so Acuire maps to Acquire.
		/// </summary>
		public GCStatusConverter () : this(false)
		{
		}

		/// <summary>
		/// readyToRun picks the Standby variant for Ready, NotReady, Prep_NotReady and Preparing.
		/// It has no effect on other states.
		/// </summary>
		public EGCUCStatus ToUCStatus(GCStatus status, bool readyToRun)
		{
			// Example: Ready with readyToRun true gives ReadyStandby; ToNCBMStatus turns that back
			// into Ready, and ToUCStatus with readyToRun false then yields plain Ready.
			switch (status)
			{
				case GCStatus.NotConnected:
					return EGCUCStatus.NotConnected;

				case GCStatus.Ready:
					return readyToRun ? EGCUCStatus.ReadyStandby : EGCUCStatus.Ready;

				case GCStatus.NotReady:
					return readyToRun ? EGCUCStatus.NotReadyStandby : EGCUCStatus.NotReady;

				case GCStatus.Acuire:
					return _isPreviewRun ? EGCUCStatus.PreviewRun : EGCUCStatus.Acquire;

				case GCStatus.Run:
					return EGCUCStatus.Run;

				case GCStatus.Prerun:
					return EGCUCStatus.Prerun;

				case GCStatus.Baking:
					return EGCUCStatus.Baking;

				case GCStatus.WaitSTRTtime:
					return EGCUCStatus.WaitSTRTtime;

				case GCStatus.WaitSTOPtime:
					return EGCUCStatus.WaitSTOPtime;

				case GCStatus.SlopeTest:
					return EGCUCStatus.SlopeTest;

				case GCStatus.SystemCheck:
					return EGCUCStatus.SystemCheck;

				case GCStatus.GCError:
					return EGCUCStatus.GCError;

				case GCStatus.AOCError:
					return EGCUCStatus.AOCError;

				case GCStatus.HSSError:
					return EGCUCStatus.HSSError;

				case GCStatus.OtherError:
					return EGCUCStatus.OtherError;

				case GCStatus.Power_Off:
					return EGCUCStatus.Power_Off;

				case GCStatus.Power_StartingUp:
					return EGCUCStatus.Power_StartingUp;

				case GCStatus.Power_ReadyStarting:
					return EGCUCStatus.Power_ReadyStarting;

				case GCStatus.Power_Shuttingdown:
					return EGCUCStatus.Power_Shuttingdown;

				case GCStatus.Prep_NotReady:
					return readyToRun ? EGCUCStatus.Prep_NotReadyStandby : EGCUCStatus.Prep_NotReady;

				case GCStatus.Preparing:
					return readyToRun ? EGCUCStatus.PreparingStandby : EGCUCStatus.Preparing;

				case GCStatus.INJMaintainance:
					return EGCUCStatus.INJMaintainance;

				case GCStatus.AFCCheck:
					return EGCUCStatus.AFCCheck;

				case GCStatus.WaitFlowOFFTime:
					return EGCUCStatus.WaitFlowOffTime;

				case GCStatus.SleepTime:
					return EGCUCStatus.SleepTime;

				// Any GCStatus value without a case here, including a numeric value outside the
				// named members, is reported as NoStatus instead of throwing.
				default:
					return EGCUCStatus.NoStatus;
				
			}
		}
		
		public GCStatus ToNCBMStatus(EGCUCStatus status)
		{
			// Several EGCUCStatus values share one target: each Standby variant and PreviewRun
			// fall through to the case below them, so this mapping is many-to-one.
			switch (status)
			{
				case EGCUCStatus.NotConnected:
					return GCStatus.NotConnected;

				case EGCUCStatus.Ready:
				case EGCUCStatus.ReadyStandby:
					return GCStatus.Ready;

				case EGCUCStatus.NotReady:
				case EGCUCStatus.NotReadyStandby:
					return GCStatus.NotReady;

				case EGCUCStatus.Acquire:
				case EGCUCStatus.PreviewRun:
					return GCStatus.Acuire;

				case EGCUCStatus.Run:
					return GCStatus.Run;

				case EGCUCStatus.Prerun:
					return GCStatus.Prerun;

				case EGCUCStatus.Baking:
					return GCStatus.Baking;

				case EGCUCStatus.WaitSTRTtime:
					return GCStatus.WaitSTRTtime;

				case EGCUCStatus.WaitSTOPtime:
					return GCStatus.WaitSTOPtime;

				case EGCUCStatus.SlopeTest:
					return GCStatus.SlopeTest;

				case EGCUCStatus.SystemCheck:
					return GCStatus.SystemCheck;

				case EGCUCStatus.GCError:
					return GCStatus.GCError;

				case EGCUCStatus.AOCError:
					return GCStatus.AOCError;

				case EGCUCStatus.HSSError:
					return GCStatus.HSSError;

				case EGCUCStatus.OtherError:
					return GCStatus.OtherError;

				case EGCUCStatus.Power_Off:
					return GCStatus.Power_Off;

				case EGCUCStatus.Power_StartingUp:
					return GCStatus.Power_StartingUp;

				case EGCUCStatus.Power_ReadyStarting:
					return GCStatus.Power_ReadyStarting;

				case EGCUCStatus.Power_Shuttingdown:
					return GCStatus.Power_Shuttingdown;

				case EGCUCStatus.Prep_NotReady:
				case EGCUCStatus.Prep_NotReadyStandby:
					return GCStatus.Prep_NotReady;

				case EGCUCStatus.Preparing:
				case EGCUCStatus.PreparingStandby:
					return GCStatus.Preparing;

				case EGCUCStatus.INJMaintainance:
					return GCStatus.INJMaintainance;

				case EGCUCStatus.AFCCheck:
					return GCStatus.AFCCheck;

				case EGCUCStatus.WaitFlowOffTime:
					return GCStatus.WaitFlowOFFTime;

				case EGCUCStatus.SleepTime:
					return GCStatus.SleepTime;

				// NoStatus and any unlisted value come back as default(GCStatus), the
				// enumeration's zero value, not as an error, so callers cannot tell that result
				// apart from a real status with that value.
				default:
					return default(GCStatus);
			}
		}
	}
}
