namespace Calvetix.BELRARO.CBM20A.Oven
{
    using Calvetix.BELRARO.DataHelper;
    /// <summary>
    /// ステータスデータのプロパティ情報を保持するクラスに定義された xml ファイルの ResourceManager を、提供するクラスです。
    /// </summary>
    internal class StatusResources : RCResources<StatusData, StatusPropertyManager>
    { }
}
