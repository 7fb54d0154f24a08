/*
 * Decides whether modules may be controlled directly, judged from the unit's overall status. Any
 * status in a fixed deny list refuses control, and every other status allows it.
 */
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCUCStatusService
    {
        /// <summary>
        /// Statuses in which direct module control is refused; adding a value here blocks it.
        /// </summary>
        private static readonly List<EGCUCStatus> MODULE_OPRATION_NG_LIST =
            new List<EGCUCStatus>()
            {
                EGCUCStatus.NoStatus,
                EGCUCStatus.NotConnected,
                EGCUCStatus.ReadyStandby,
                EGCUCStatus.NotReadyStandby,
                EGCUCStatus.Acquire,
                EGCUCStatus.Run,
                EGCUCStatus.PreviewRun,
                EGCUCStatus.Prerun,
                EGCUCStatus.SlopeTest,
                EGCUCStatus.SystemCheck,
                EGCUCStatus.PreparingStandby,
                EGCUCStatus.Prep_NotReadyStandby,
                EGCUCStatus.Power_Off,
                EGCUCStatus.Power_StartingUp,
                EGCUCStatus.Power_ReadyStarting,
                EGCUCStatus.Power_Shuttingdown,
                EGCUCStatus.INJMaintainance,
                EGCUCStatus.AFCCheck,
            };
        public bool CanModulesDirectControl( EGCUCStatus gcucStatus )
        {
            // Any status not in the list is allowed, including enum values added later.
            return ( !MODULE_OPRATION_NG_LIST.Contains( gcucStatus ) );
        }
    }
}
