/*
 * Injection maintenance control: check whether it can start, start it, abort it, and monitor its
 * status.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZ_InjMaintenance
    {
        ColumnOrSeptumChangeProcStatus MonitInjMaintenanceStatus();
        void StartInjMaintenance();
        void AbortInjMaintenance();
        bool CanStartInjMaintenance();
    }
}
