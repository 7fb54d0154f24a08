using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>コマンド機能インタフェース (a DDK command the driver lists among its symbols and finds by ID)
    /// </summary>
    public interface ICMCommand : ICMSymbol
    {
    }
}
