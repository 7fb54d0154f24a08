namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// モード
  /// </summary>
  public enum EnumMode
  {
    //不明
    Unknown,
    //追加
    Add,
    //削除
    Remove,
  }
}
