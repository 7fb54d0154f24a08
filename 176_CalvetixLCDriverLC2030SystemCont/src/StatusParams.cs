/*
 * Fills StatusData from the controller parameters listed in the status resource map, then takes
 * RidStatus from the monitor's RIDBSTATUS value cast to int.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LC2030.SystemController.ValDat;

namespace Calvetix.LCDriver.LC2030.SystemController {
  internal class StatusParams : CbmParamManager<StatusData> {
    protected override void LoadParameterMap() {
      LoadParameterMap(Syscon_StatusParamMap.ResourceManager);
    }
    protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm) {
      dst.RidStatus = (int)cbm.Mon.RIDBSTATUS;
    }
  }
}
