/*
 * Holds the GC2030 configuration screen's options as a structured data object identified by
 * "ConfigUIOption", with a flag for whether the SNROM feature is used.
 */
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030UI.Config
{
   /// <summary>
   /// GC2030Config画面のオプション情報を保持します。
   /// </summary>
   public class GCConfigUIOption : StructDataBase<GCConfigUIOption>
   {
      static private readonly string ID = "ConfigUIOption";

      public BoolData EnableSNROM { get; private set; }   //< SNROM機能を利用するか

      public GCConfigUIOption()
         : base(ID, ID, true, false)
      {
         // Both name arguments are taken from a lambda on EnableSNROM rather than from a string
         // literal.
         PropertyNameGetter pNameGetter = new PropertyNameGetter();
         //BoolData
         EnableSNROM = new BoolData(
             pNameGetter.GetName<BoolData>(() => EnableSNROM), pNameGetter.GetName<BoolData>(() => EnableSNROM), true, true, false);
      }

   }
}
