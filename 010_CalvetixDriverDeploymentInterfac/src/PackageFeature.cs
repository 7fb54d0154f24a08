using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// パッケージ名、バージョンなどを格納
  /// </summary>
  public class PackageFeature
  {
    /// <summary>
    /// GUID
    /// </summary>
    public string Guid { get; set; }
    /// <summary>
    /// 依存するパッケージリスト
    /// </summary>
    public List<string> DependentPackageList { get; set; }
    /// <summary>
    /// インストールステータス
    /// true:状態を変えたい
    /// false:状態を変えたくない
    /// </summary>
    public bool Action { get; set; }
    /// <summary>
    /// プロダクトネーム
    /// </summary>
    public string Title { get; set; }
    /// <summary>
    /// インストール済みのパッケージのバージョン
    /// </summary>
    public string CurrentVersion { get; set; }
    /// <summary>
    /// 提供しているパッケージのバージョン
    /// </summary>
    public string LatestVersion { get; set; }
    /// <summary>
    /// 状態
    /// </summary>
    public string Status { get; set; }
    /// <summary>
    /// インストールされているか
    /// </summary>
    public bool IsInstalled { get; set; }
    /// <summary>
    /// 最新か？
    /// </summary>
    public bool IsLatest { get; set; }

    /// <summary>
    /// 初期化
    /// </summary>
    public PackageFeature()
    {
      // Strings start empty rather than null. IsLatest is left at its default of false.
      Action = false;
      Title = "";
      CurrentVersion = "";
      LatestVersion = "";
      Status = "";
      IsInstalled = false;
      Guid = "";
      DependentPackageList = new List<string>();
    }
    public bool IsDependentPackage
    {
      get
      {
        // The list can be set to null through its public setter, so null counts as having no
        // dependencies.
        return (DependentPackageList != null && DependentPackageList.Count != 0);
      }
    }
  }
}
