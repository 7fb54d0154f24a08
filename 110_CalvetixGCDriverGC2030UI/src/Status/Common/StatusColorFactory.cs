/*
 * Maps a GC status value, either the instrument's own GCStatus or the coarser EExtStatusType, to
 * one of five fixed RGB display colors. Both overloads draw on the same static palette, so the
 * same category gives the same color whichever overload is called.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;
using System.Drawing;

namespace Calvetix.GCDriver.GC2030UI.Status.Common
{
    public class StatusColorFactory
    {
        /// <summary>
        /// Shared read-only palette; factory instances hold no state of their own, so any instance
        /// returns the same colors.
        /// </summary>
        private static readonly Color ColorProcessing = Color.FromArgb(209, 196, 94);
        private static readonly Color ColorRunning = Color.FromArgb(135, 197, 207);
        private static readonly Color ColorReady = Color.FromArgb(142, 193, 83);
        private static readonly Color ColorDisconnect = Color.FromArgb(166, 169, 173);
        private static readonly Color ColorError = Color.FromArgb(227, 136, 136);

        /// <summary>
        /// Folds the many instrument states into four colors; this overload never returns
        /// ColorRunning.
        /// </summary>
        public Color Create(GCStatus statusType)
        {
            switch (statusType)
            {
                case GCStatus.NoStatus:
                case GCStatus.NotConnected:
                    return ColorDisconnect;
                case GCStatus.NotReady:
                case GCStatus.Prerun:
                case GCStatus.Baking:
                case GCStatus.WaitSTRTtime:
                case GCStatus.WaitSTOPtime:
                case GCStatus.SlopeTest:
                case GCStatus.SystemCheck:
                case GCStatus.Preparing:
                case GCStatus.Prep_NotReady:
                case GCStatus.INJMaintainance:
                case GCStatus.AFCCheck:
                case GCStatus.Power_StartingUp:
                    return ColorProcessing;
                case GCStatus.Ready:
                    return ColorReady;
                case GCStatus.GCError:
                case GCStatus.OtherError:
                    return ColorError;
                // Any GCStatus value not listed above falls back to the disconnected gray rather
                // than throwing.
                default:
                    return ColorDisconnect;
            }
        }

        public Color Create(EExtStatusType statusType)
        {
            switch (statusType)
            {
                case EExtStatusType.NoStatusOrNotConnected:    return ColorDisconnect;
                case EExtStatusType.NotReadyOrProcessing:  return ColorProcessing;
                case EExtStatusType.Ready:      return ColorReady;
                // This is the only case in either overload that yields the running color.
                case EExtStatusType.RunningCorrectly:    return ColorRunning;
                case EExtStatusType.Error:      return ColorError;
                // Unlisted values, including out-of-range casts to the enum, fall back to gray.
                default:                        return ColorDisconnect;
            }
        }
    }
}
