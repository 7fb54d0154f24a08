/*
 * Classifies a logical device ID string by finding which of eight ID enums declares a member with
 * exactly that name. It checks the GC, Column, AOC, Inj, Det, AFT, Heater and APC enums in that
 * order, and returns None when none of them matches.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
  /// <summary>
  /// ロジカルデバイスIDの判定
  /// </summary>
  public static class LogicalDeviceIDTypeProvider
  {
    /// <summary>
    /// タイプ判定
    /// </summary>
    /// <param name="logicalDeviceID">ロジカルデバイスID</param>
    public static LogicalDeviceIDType  GetType(string logicalDeviceID)
    {      
      //GCか
      if (Enum.GetNames(typeof(LogicalDeviceIDGC)).Contains(logicalDeviceID))        
      {
        // The match is case-sensitive on the member name, and the first enum that contains it
        // wins, so a name present in two enums is classed by the earlier check.
        return LogicalDeviceIDType.GC;
      }

      //カラムか
      if ( Enum.GetNames(typeof(LogicalDeviceIDColumn)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.Column;
      }

      //オーブンか
      if (Enum.GetNames(typeof(LogicalDeviceIDAOC)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.AOC;
      }

      //インジェクタか
      if (Enum.GetNames(typeof(LogicalDeviceIDInj)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.Inj;
      }

      //ディテクタか
      if (Enum.GetNames(typeof(LogicalDeviceIDDet)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.Det; 
      }

      //AFTか
      if (Enum.GetNames(typeof(LogicalDeviceIDAFT)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.AFT;
      }

      //ヒーターか
      if (Enum.GetNames(typeof(LogicalDeviceIDHeater)).Contains(logicalDeviceID) )
      {
        return LogicalDeviceIDType.Heater;
      }

      //電子流量制御か
      if (Enum.GetNames(typeof(LogicalDeviceIDAPC)).Contains(logicalDeviceID) )
      {
        // A null ID matches no name and, like an unknown one, gets None.
        return LogicalDeviceIDType.APC;
      }

      //有効なロジカルデバイスIDではない
      return LogicalDeviceIDType.None;      
    }


}
}
