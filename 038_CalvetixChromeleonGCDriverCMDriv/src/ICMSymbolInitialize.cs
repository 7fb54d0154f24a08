using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>Chromeleon用シンボルインタフェース
    /// </summary>
    public interface ICMSymbolInitialize : ICMSymbol
    {
        /// <summary>ドライバ用への初期化が完了しているか否か
        /// </summary>
        /// <returns>初期化が完了している場合true</returns>
        bool IsInitialized();
    }
}
