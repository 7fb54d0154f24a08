using Dionex.Chromeleon.DDK;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>セットアクション機能インタフェース
    /// </summary>
    public interface ICMSymbolUseSetAction : ICMSymbol
    {
        /// <summary>指定プロパティの更新を行う
        /// </summary>
        /// <param name="setPropertyAction">セットアクションプロパティ</param>
        /// <param name="preflightSetAction">プリフライト用セットアクションプロパティ</param>
        void SetOnSetAction( ISetPropertyAction setPropertyAction,
                             ISetPropertyAction preflightSetAction );
    }
}
