using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>プロパティ機能インタフェース
    /// </summary>
    public interface ICMProperty : ICMSymbol
    {
        /// <summary>再更新要否
        /// </summary>
        /// <returns>再更新の要がある場合true</returns>
        bool NeedMonitoring();

        /// <summary>再更新
        /// </summary>
        void Update();
    }
    
    
    /// <summary>Disconnect時に通知を受けるプロパティ
    /// </summary>
    public interface ICMPropertyActionOnConnect : ICMProperty
    {
        /// <summary>Disconnectを通知
        /// </summary>
        void NotifyDisconnected();
    }
}
