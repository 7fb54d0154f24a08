/*
 * Pairs a list of module type codes with the ROM version strings allowed for them; both
 * constructors leave both lists non-null.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
  public class VirtualRomVersionInformation
  {
    public List<int> TypeList { get; set; }  // モジュールタイプリスト
    public List<string> PossibleRomVersionList {get; set;}  // モジュールタイプに対応するROMバージョンリスト
    public VirtualRomVersionInformation()
    {
      TypeList = new List<int>();
      PossibleRomVersionList = new List<string>();
    }
    /// <summary>
    /// Both arrays are copied into new lists, so changing an array later does not change this
    /// object. A null array throws.
    /// </summary>
    public VirtualRomVersionInformation(int[] types, string[] possibleRomVersions)
    {
      TypeList = new List<int>(types);
      PossibleRomVersionList = new List<string>();
      foreach (string version in possibleRomVersions)
      {
        PossibleRomVersionList.Add(version);
      }
    }
  }
}
