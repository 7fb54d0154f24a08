/*
 * Control engine that can connect, reporting success as a bool, and can disconnect.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// CMの制御エンジンのインターフェース
    /// </summary>
    public interface ICMControlEngineSystem : ICMControlEngine
    {
        bool Connect();

        void Disconnect();
    }
}
