/*
 * Exposes a settable Name, the one member that typed system-check parameters share.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// 継承クラスをListに格納するためのクラス
    /// </summary>
    public interface IConfigUISystemCheckParameter
    {

        string Name { get; set; }
    }
}
