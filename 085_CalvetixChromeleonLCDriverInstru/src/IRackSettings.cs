namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// オートサンプラのトレイ設定を扱うインターフェース
    /// </summary>
    public interface IRackSettings
    {
        /// <summary>
        /// オートサンプラのトレイ設定
        /// </summary>
        RackSetting RackSetting { get; }
        /// <summary>
        /// オートサンプラのトレイ設定を更新
        /// </summary>
        /// <param name="rackSettings"></param>
        void UpdateRackSetting( RackSetting rackSettings );
    }
}
