/*
 * Holds one MSI package's path, product code, name, version, installer version and dependency
 * names.
 */
using System.Collections.Generic;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// パッケージの情報リスト
  /// </summary>
  public class PackageInformation
  {
    //MSIファイルのパス.
    public string MsiFilePath { get; set; }
    //プロダクトコード
    public string ProductCode { get; set; }
    //プロダクトネーム
    public string ProductName { get; set; }
    //プロダクトのバージョン
    public string Version { get; set; }
    //インストーラーのバージョン
    public string InstallerVersion { get; set; }
    //依存するパッケージリスト
    public List<string> DependentPackageList { get; set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PackageInformation()
    {
      // Every string starts empty rather than null, so readers need no null checks unless a caller
      // later assigns null.
      MsiFilePath = "";
      ProductCode = "";
      ProductName = "";
      Version = "";
      InstallerVersion = "";
      // A fresh list per instance, so two packages share a dependency list only if a caller
      // assigns the same one.
      DependentPackageList = new List<string>();
    }
  }
}
