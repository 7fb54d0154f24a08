using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 識別子に対応するドライバ要求を取得します。
    /// </summary>
    /// <param name="identifiers">識別子の配列</param>
    /// <returns>IUCDriverRequestの配列</returns>
    public delegate IUCDriverRequest[] DriverRequestDelegate(string[] identifiers);
}
