/*
 * Builds a system check status from three integer resource properties, looked up by key names:
 * progress percent, remaining seconds and total seconds. The constructor stores the three keys,
 * and CreateGC and CreateHSS supply fixed key sets. Create reads each key from the given
 * resources, turns seconds into minutes and passes the values to UCSystemCheckStatus.
 */
using System;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver {
  /// <summary>
  /// This class creates GC system check status objects from resources.
  /// </summary>
  internal class GCSystemCheckStateFactory : IUCSystemCheckStatusFactory {

    public GCSystemCheckStateFactory( string progressID, string remainID, string totalTimeID ) {
      _progressID = progressID;
      _remainID = remainID;
      _totalTimeID = totalTimeID;
    }

    public static GCSystemCheckStateFactory CreateGC() {
      return new GCSystemCheckStateFactory( "GCZSystemCheckStatus_ProgressPercent", "GCZSystemCheckStatus_RemainTimeInSec", "GCZSystemCheckStatus_TotalTimeInSec" );
    }

    public static GCSystemCheckStateFactory CreateHSS() {
      return new GCSystemCheckStateFactory( "SystemCheck_ProgressPercent", "SystemCheck_RemainTimeInSec", "SystemCheck_TotalTimeSec" );
    }

    /// <summary>
    /// This method picks up resources and returns UCSystemCheckStatus object.
    /// </summary>
    /// <param name="status">Status.</param>
    public UCSystemCheckStatus Create( IUCResources status ) {
      // If the returned value is null or is not an IUCKeyValueInt, the as cast gives null, and
      // that value becomes 0 below.
      status.GetResourceProperty( _progressID, out UniversalControl.KeyValueInterfaces.IUCKeyValue progressID );
      UniversalControl.KeyValueInterfaces.IUCKeyValueInt progress = progressID as UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

      status.GetResourceProperty( _remainID, out UniversalControl.KeyValueInterfaces.IUCKeyValue remainID );
      UniversalControl.KeyValueInterfaces.IUCKeyValueInt remain = remainID as UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

      status.GetResourceProperty( _totalTimeID, out UniversalControl.KeyValueInterfaces.IUCKeyValue totalTimeID );
      UniversalControl.KeyValueInterfaces.IUCKeyValueInt totalTime = totalTimeID as UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

      int progressValue = progress != null ? progress.Value : 0;
      // The value is converted to double before dividing, so 90 seconds gives 1.5 minutes instead
      // of a truncated 1.
      double remainMinutes = remain != null ? System.Convert.ToDouble( remain.Value ) / 60 : 0;
      double totalMinutes = totalTime != null ? System.Convert.ToDouble( totalTime.Value ) / 60 : 0;
      // Argument order is total, remaining, progress, which differs from the order the values were
      // read.
      UCSystemCheckStatus systemCheckStatus = new UCSystemCheckStatus( totalMinutes, remainMinutes, progressValue );

      return systemCheckStatus;
    }

    /// <summary>
    /// The constructor always overwrites these initial values.
    /// </summary>
    private string _progressID = string.Empty;
    private string _remainID = string.Empty;
    private string _totalTimeID = string.Empty;
  }
}
