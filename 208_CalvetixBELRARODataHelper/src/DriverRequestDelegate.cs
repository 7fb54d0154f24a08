using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// GUIからSampleSequenceコンポーネントを呼び出すためのデリゲート
    /// </summary>
    /// <param name="identifiers">取得項目</param>
    /// <returns>ドライバリクエストの結果</returns>
    public delegate IUCDriverRequest[] DriverRequestDelegate(string[] identifiers);
}
