namespace Calvetix.GCUCDriverDomain
{
    /// <summary>単位を持つコマンドのインターフェイスです。</summary>
    public interface ICommandUnit : ICommandWithArg,ICommand
    {
        /// <summary>単位を文字列として取得します</summary>
        string GetUnit();
    }
}
