using Agilent.RapidControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// GUIからSampleSequenceコンポーネントを呼び出すためのデリゲート
    /// </summary>
    /// <param name="identifiers">取得項目</param>
    /// <returns>ドライバリクエストの結果</returns>
    public delegate IRCDriverRequest[] DriverRequestDelegate(string[] identifiers);
}
