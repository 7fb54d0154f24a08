using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>シンボル機能インタフェース
    /// </summary>
    public interface ICMSymbol
    {
        /// <summary>識別子
        /// </summary>
        CMPropertyId ID{ get; }

        /// <summary>ドライバー用Chromeleonシンボル
        /// </summary>
        ISymbol Symbol{ get; }
    }
}
