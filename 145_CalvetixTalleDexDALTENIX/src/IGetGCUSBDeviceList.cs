/*
 * Fills an out list with serial numbers for a unit ID, with a demo mode flag.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGetGCUSBDeviceList
    {
        void GetSerialNoList(Unit_ID gcUnitID, bool isDemoMode, out List<string> listSerialNo);
    }
}
