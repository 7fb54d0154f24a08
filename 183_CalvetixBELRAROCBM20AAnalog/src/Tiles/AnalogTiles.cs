namespace Calvetix.BELRARO.CBM20A.Analog.Tiles
{
    /// <summary>
    /// 通常サイズのアナログタイル: 大型タイルと同じ表示とゼロボタンを持つ。
    /// </summary>
    public class AnalogNormalTile : L_AnalogNormalTile
    {
    }

    /// <summary>
    /// 通常サイズのアナログ簡易タイル: ゼロボタンなしの表示。
    /// </summary>
    public class AnalogSimpleTile : L_AnalogSimpleTile
    {
    }

    /// <summary>
    /// 大型の詳細タイル: 通常サイズの詳細タイルと同じ表示。
    /// </summary>
    public class L_AnalogDetailTile : AnalogDetailTile
    {
    }
}
