namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// ParameterDataをReportファイルへ変更するためのフォーマッター
    /// </summary>
    public interface IReportParameterFormat
    {
        /// <summary>
        /// ファイル出力する文字列を作成する。
        /// </summary>
        /// <param name="parameterData">ParameterDataオブジェクト</param>
        /// <param name="indent">テキストのインデント量</param>
        /// <param name="useSubIndentText">サブインデントを使用する場合にtrue</param>
        /// <returns>作成した文字列</returns>
        string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText);
    }
}
