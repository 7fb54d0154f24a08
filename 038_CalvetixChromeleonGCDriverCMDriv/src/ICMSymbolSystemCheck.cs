using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>システムチェック使用インタフェース
    /// </summary>
    public interface ICMSymbolSystemCheck : ICMSymbolInitialize
    {
        /// <summary>システムチェック用デバイスの初期化
        /// </summary>
        /// <param name="systemCheck">システムチェック用デバイス管理部</param>
        void Initialize( CMSystemCheck systemCheck );
    }
}
