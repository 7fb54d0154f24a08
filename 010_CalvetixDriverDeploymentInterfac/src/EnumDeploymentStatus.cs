namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// インストールの状態
  /// </summary>
  public enum EnumDeploymentStatus
  {
    /// <summary>
    /// None is the default value, and GetStatus shows it as blank text.
    /// </summary>
    None,
    NoAction,      //アクション無し
    NotInstalled,  //インストールされていない([Install]チェック時)
    Preparing,   //準備中
    Installing,   //インストール中
    Uninstalling,  //アンインストール中
    Finished,     //完了
    Canceled,     //キャンセル
    Failed,       //失敗
    NotFound,     //見つからない
  };
}
