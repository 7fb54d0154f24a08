using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システムチェックを停止するコマンドの Interface
    /// </summary>
    public interface ISystemCheckStopCommand : ICommand
    {
    }

    /// <summary>
    /// システムチェックのカウンタをリセットするコマンドの Interface
    /// </summary>
    public interface ISystemCheckResetCounterCommand : ICommand
    {
    }

    /// <summary>
    /// GC2030のリレーコマンドの Interface
    /// </summary>
    public interface ICommandGCZRelay : ICommandWithArgData, ICommandWithArg, ICommand
    {
    }
}
