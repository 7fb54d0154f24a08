/*
 * Resolves a signal ID to the logical device ID and unit name of the module that owns it,
 * searching a private copy of the module info list. Chromatogram signal IDs of every module are
 * searched before any AUX signal IDs, so a signal listed as chromatogram in one module and as AUX
 * in another resolves to the chromatogram owner. Among several matches of the same kind, the
 * earliest module in the list wins. On no match both outputs are set to empty strings and false is
 * returned, so callers never see unset values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  public class SignalParentInfoProvider
  {
    private UCIFUniqueID _id;
    /// <summary>
    /// Filled in the constructor by copying, so later changes to the caller's list don't affect
    /// lookups.
    /// </summary>
    private List<GCModuleInfo> _moduleInfoList = new List<GCModuleInfo>();


    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="moduleID">モジュールID</param>
    /// <param name="deviceOrder">装置番号</param>
    /// <param name="moduleInfoList">モジュールIDリスト</param>
    public SignalParentInfoProvider(string moduleID, int deviceOrder,
                                     List<GCModuleInfo> moduleInfoList)
    {
      //リストのキーを取得
      this._id = new UCIFUniqueID(moduleID, deviceOrder);

      //コピーする
      this._moduleInfoList.AddRange(moduleInfoList);
    }




    //--------------------------------------------
    // メソッド
    //--------------------------------------------

    /// <summary>
    /// 親情報を取得
    /// </summary>
    /// <param name="signalID">シグナルID</param>
    /// <param name="logicalID">論理ID</param>
    /// <param name="deviceName">装置名</param>
    /// <returns>情報が取れたか</returns>
    public bool TryGetInfo(string signalID, out string logicalID, out string deviceName)
    {
      //Chrom信号で一致するか
      var infoChrom = this._moduleInfoList
                        .FirstOrDefault(one => one.ChromSignalIDs
                                                  .Contains(signalID));
      // Example: if module X lists signal S among its AUX IDs and module Y, later in the list,
      // lists S among its chromatogram IDs, Y's logical ID and unit name are returned.
      if (infoChrom != null)
      {
        logicalID = infoChrom.LogicalDeviceID;
        deviceName = infoChrom.UnitName;
        return true;
      }

      //Aux信号で一致するか
      var infoAux = this._moduleInfoList
                        .FirstOrDefault(one => one.AUXSignalIDs
                                                  .Contains(signalID));
      if (infoAux != null)
      {
        logicalID = infoAux.LogicalDeviceID;
        deviceName = infoAux.UnitName;
        return true;
      }

      //ないとき
      logicalID = string.Empty;
      deviceName = string.Empty;
      return false;
    }
  }
}
