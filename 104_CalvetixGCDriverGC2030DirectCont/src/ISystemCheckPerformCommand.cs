using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システムチェックを実行するコマンドの Interface
    /// </summary>
    public interface ISystemCheckPerformCommand : ICommand
    {
        /// <summary>
        /// 引数なし State変化が起きないコマンドかを返す
        /// </summary>
        /// <returns>引数なし State変化が起きないコマンドならtrue</returns>
        bool IsSilent();
    }
}
