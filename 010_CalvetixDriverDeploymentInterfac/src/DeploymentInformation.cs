/*
 * Tracks one package's installation state for the deployment UI: installed and latest versions,
 * the user's selection, the status and the installer's result code. Setting
 * CurrentInstallerVersion also derives CurrentVersion, which IsInstalled and IsLatest then read,
 * so the installer version must be set before those checks mean anything. GetStatus turns Status
 * and ResultCode into display text.
 */
using System.Collections.Generic;

namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// 各パッケージのインストール状態
  /// </summary>
  public class DeploymentInformation
  {
    //依存すパッケージリスト
    private List<string> _dependentPackageList = null;
    //チェックボックスのチェック
    public bool HasAction { get; set; }
    //GUID
    public string Guid { get; set; }
    //パッケージ名
    public string ProductName { get; set; }
    //現在のバージョン
    private string _currentVersion = "";
    //現在のインストーラーバージョン
    private string _currentInstallerVersion = "";
    //インストールされているバージョン
    public string CurrentVersion
    {
      get
      {
        return (_currentVersion);
      }
    }
    //インストールされているインストーラーバージョン
    public string CurrentInstallerVersion
    {
      // This setter is the only way to fill CurrentVersion, which stays empty (not installed)
      // until it is called.
      set
      {
        _currentInstallerVersion = value;
        //インストーラーバージョンからプロダクトバージョンに変換
        _currentVersion = ConvertToProductVersion(value);
      }
      private get
      {
        return _currentInstallerVersion;
      }
    }
    //最新のバージョン
    public string LatestVersion { get; set; }
    //最新のインストーラーのバージョン
    public string LatestInstallerVersion { get; set; }
    //依存するパッケージリスト
    public List<string> DependentPackageList
    {
      set
      {
        // Copies the given list, so later changes to the caller's list do not show here; a null
        // value throws ArgumentNullException.
        _dependentPackageList = new List<string>(value);
      }
      get
      {
        return (_dependentPackageList);
      }
    }
    //コンポーネントを更新可能か？
    public bool canUpdate { get; set; }
    //コンポーネントの状態
    public EnumDeploymentStatus Status { private get; set; }
    //インストーラーの戻り値
    public int ResultCode { get; set; }
    //MSIファイルのパス
    public string MsiFilePath { get; set; }

    /// <summary>
    /// インストールされているか？
    /// </summary>
    /// <returns></returns>
    public bool IsInstalled()
    {
      // True only when a version was derived and it is not the "Not Installed" text.
      return (!string.IsNullOrEmpty(CurrentVersion) && CurrentVersion != "Not Installed");
    }

    /// <summary>
    /// 最新のバージョンか？
    /// </summary>
    /// <returns>true : 最新</returns>
    public bool IsLatest()
    {
      if (!IsInstalled())
      {
        return false;
      }
      return CheckLatestVersion();
    }


    /// <summary>
    /// ステータス表示に利用
    /// </summary>
    /// <returns></returns>
    public string GetStatus()
    {
      switch (Status)
      {
        case EnumDeploymentStatus.None:
          return ("");
        case EnumDeploymentStatus.Failed:
          // For example, Status Failed with ResultCode 5 gives "Failed(5)".
          return (System.String.Format("{0}({1})", Status.ToString(), ResultCode));
        default:
          return (Status.ToString());
      }
    }

    /// <summary>
    /// 最新のバージョンか？
    /// </summary>
    /// <returns>true : 最新</returns>
    private bool CheckLatestVersion()
    {
      // Compares by exact string equality, not by version order; with no latest installer version
      // it falls back to comparing product versions.
      if (System.String.IsNullOrEmpty(LatestInstallerVersion))
      {
        return (this.CurrentVersion == this.LatestVersion);
      }
      return (CurrentInstallerVersion == LatestInstallerVersion);
    }

    //インストーラーバージョンからプロダクトバージョンに変換
    static string ConvertToProductVersion(string msiVersion)
    {
      string[] versions = msiVersion.Split('.');
      // Only four-part versions are converted; any other shape is returned unchanged, and null
      // input throws on Split.
      if (versions.Length != 4)
      {
        return (msiVersion);
      }
      return (System.String.Format("{0}.{1}{2}", versions[0], versions[1], versions[2]));
    }
  }
}
