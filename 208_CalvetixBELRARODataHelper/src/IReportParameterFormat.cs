namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// レポートパラメータ表示IF
    /// </summary>
    public interface IReportParameterFormat
    {
        /// <summary>
        /// 文字列を取得する
        /// </summary>
        /// <param name="parameterData">パラメータ情報</param>
        /// <param name="indent">インデント</param>
        /// <param name="useSubIndentText">次行からのインデント適用</param>
        /// <returns>文字列</returns>
        string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText);
    }
}
