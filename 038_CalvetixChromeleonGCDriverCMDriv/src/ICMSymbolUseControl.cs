using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>制御を使用するシンボルインタフェース
    /// </summary>
    public interface ICMSymbolUseControl : ICMSymbolInitialize
    {
        /// <summary>初期化
        /// </summary>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御情報</param>
        void Initialize( ControlIFCollection controlIFList,
                         UnifiedControlState controlState );
    }
}
