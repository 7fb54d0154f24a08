namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// NeedleStrokeCommonUI の列 (テーブルに追加する順: ラックタイプ, ニードルストローク)
    /// </summary>
    public enum EnumNeedleStrokeColumn
    {
        ClmRackType = 0,
        ClmStroke = 1,
    }
}
