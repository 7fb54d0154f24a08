namespace Calvetix.GCUCDriverDomain
{
    /// <summary>文字列の引数を取るコマンドのインターフェイスです。</summary>
    public interface ICommandString : ICommandWithArgData, ICommandWithArg, ICommand
    {
    }
}
