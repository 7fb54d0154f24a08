namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// ステータス表示ラベル用文字列リソース
    /// </summary>
    class StatusResources : DataHelper.RCResources<StatusData, StatusPropertyManager>
    {
    }
}
