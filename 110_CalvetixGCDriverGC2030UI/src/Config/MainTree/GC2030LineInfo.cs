/*
 * Gathers the GC2030 main tree's data: one line item per line number, plus the heater and flow
 * module configurations that are to be added.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
   public class GC2030LineInfo
   {
      public Dictionary<ELineNo, GC2030LineItem> LineItemsDic { get; set; } //< ChannelNo毎のHWに対するチャンネルタブView.LineItemのマップ
      public List<HeaterModuleConfig> AddHeaterList { get; set; }           //< Heaterの追加
      public List<APCModuleConfig> AddFlowList { get; set; }                //< Flowの追加

      public GC2030LineInfo()
      {
         // All three collections start empty rather than null. Because the map is keyed by
         // ELineNo, each line number holds at most one item.
         LineItemsDic = new Dictionary<Calvetix.GCDriver.GC2030Definitions.ELineNo, GC2030LineItem>();
         AddHeaterList = new List<HeaterModuleConfig>();
         AddFlowList = new List<APCModuleConfig>();
      }
   }

}
