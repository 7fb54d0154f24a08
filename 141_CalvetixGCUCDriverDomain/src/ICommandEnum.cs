namespace Calvetix.GCUCDriverDomain
{
    /// <summary>列挙値（名称の文字列）の引数を取るコマンドのインターフェイスです。</summary>
    public interface ICommandEnum : ICommandWithArg, ICommand
    {
    }
}
