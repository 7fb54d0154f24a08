/*
 * Flattens the device list of a config driver entry into one list of GCDeviceSettings. Each
 * configured device is asked for its own expanded settings list, which is appended whole; when
 * that list is empty, the device is copied field by field into a new settings object stamped with
 * the running order number. The order number grows by one per source device, and the same number
 * is passed into that device's expansion. Get returns a fresh copy of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chm = Calvetix.ChromeleonGCDriver;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  /// <summary>
  /// From(XML to GCDeviceSettings) 展開リスト
  /// </summary>
  class GCExtractedConfigList
  {

    /// <summary>
    /// Filled only by the entry constructor; it stays empty when the default constructor is used.
    /// </summary>
    private List<GCDeviceSettings> _extractedList = new List<GCDeviceSettings>();


    /// <summary>
    /// default constructor
    /// </summary>
    public GCExtractedConfigList()
      : base()
    {
    }

    /// <summary>
    /// initialize device list
    /// </summary>
    /// <param name="configEntry">config entry</param>
    public GCExtractedConfigList(GCConfigDriverEntry configEntry)
      : this()
    {
      //リモートI/Oを含まないドライバの場合
      var orderNo = 0;
      foreach (GCDeviceSettings oneSetting in configEntry.DeviceList)
      {
        List<GCDeviceSettings> extractedDeviceSettingsList = 
          oneSetting.CreateExtractedDeviceSettingsList(orderNo);
        // Example: for devices A (empty expansion) and B (expands to three entries), A is copied
        // with order 0, then B's three entries are appended after it, built with order 1; the next
        // device would get order 2.
        if (extractedDeviceSettingsList.Count() <= 0)
        {
          //展開リストがない場合
          var gcDeviceSettings = new GCDeviceSettings()
          {
            DeviceOrder = orderNo,
            DeviceName = oneSetting.DeviceName,
            UnitID = oneSetting.UnitID,
            TypeName = oneSetting.TypeName,
            SignalSettings = oneSetting.SignalSettings,
            ModuleID = oneSetting.ModuleID,
            ModelName = oneSetting.ModelName,
            Enabled = oneSetting.Enabled,
            PackageKey = oneSetting.PackageKey,
            CBMConfiguration = oneSetting.CBMConfiguration,
            NameSettings = oneSetting.NameSettings
          };
          this._extractedList.Add(gcDeviceSettings);

          orderNo++; //Order番号を加算
          continue;
        }

        //展開リストがある場合（tryUC/IOPlugin分）
        extractedDeviceSettingsList.ForEach(one => this._extractedList.Add(one));
        orderNo++; //Order番号を加算
      }
    }

    /// <summary>
    /// リストを返す
    /// </summary>
    /// <returns>GCDeviceSettingsリスト</returns>
    public List<GCDeviceSettings> Get()
    {
      var listRet = new List<GCDeviceSettings>();
      listRet.AddRange(this._extractedList);
      return listRet;
    }

  }
}
