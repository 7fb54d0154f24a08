/*
 * Command action whose Execute does nothing, usable wherever an ICommandAction is required.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// 何も実行しないコマンドアクション
    /// </summary>
    public class NoExecuteCommandAction : ICommandAction
    {
        public void Execute(Dionex.Chromeleon.Symbols.CommandEventArgs args)
        {
        }
    }
}
