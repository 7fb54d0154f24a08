namespace Calvetix.GCUCDriverDomain
{
    /// <summary>実行権限を問わずに実行できるCommandを表します。</summary>
    public interface ICommandNoPrivileges : ICommand
    {
    }

    /// <summary>分析中など状態を問わずにいつでも実行できるCommandを表します。</summary>
    public interface ICommandAnytime : ICommand
    {
    }
}
