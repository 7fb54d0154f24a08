namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// パッケージ情報
  /// </summary>
  public interface IPackageInformation
  {
    //MSIファイルのパス.
    string MsiFilePath { get; }
    //プロダクトコード
    string ProductCode { get; }
    //プロダクトネーム
    string ProductName { get; }
    //プロダクトのバージョン
    string Version { get; }
  }
}
