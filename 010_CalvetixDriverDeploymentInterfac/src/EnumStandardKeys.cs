namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// 標準のキー名
  /// </summary>
  public enum EnumStandardKeys
  {
    /// <summary>
    /// Values follow declaration order, so inserting a member renumbers every member after it.
    /// </summary>
    Welcome,            //ようこそ
    SelectMode,         //モード選択
    SelectPackage,      //パッケージ選択
    SetCommonProperty,  //共通プロパティ設定
    SetCustomProperty,  //個別プロパティ設定
    VerifyReady,        //インストールの確認

    Finish,             //インストールの完了（最後のみ有効）

    Others,             //その他
  };
}
