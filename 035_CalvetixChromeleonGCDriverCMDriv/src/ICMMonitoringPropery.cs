/*
 * Contract for a property that refreshes itself through a parameterless Update.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// 監視系ID以外は、Valueを継承した値となる
    /// </summary>
    public interface ICMMonitoringPropery
    {
        void Update();
    }
}
