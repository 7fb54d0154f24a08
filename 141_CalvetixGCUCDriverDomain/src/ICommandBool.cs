namespace Calvetix.GCUCDriverDomain
{
    /// <summary>ブール値の引数を取るコマンドのインターフェイスです。</summary>
    public interface ICommandBool : ICommandWithArgData, ICommandWithArg, ICommand
    {
    }
}
