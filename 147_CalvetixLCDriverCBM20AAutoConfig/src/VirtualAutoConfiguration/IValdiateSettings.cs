namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Settings情報に値が設定されているかのチェック
    /// <remarks>
    /// 項目は・・・
    /// SystemController -> XBridgeServerPort
    /// Pump -> PackingedType
    /// Oven -> FanLevel
    /// </remarks>
    /// </summary>
    public interface IValdiateSettings
    {
        /// <summary>
        /// Returns whether the module's required setting named in the remarks has a value.
        /// </summary>
        bool ValidateSettings();
    }
}
