namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Calvetixモードのワークエリア
    /// </summary>
    public class CalvetixVirtualAutoConfigurationIF : VirtualAutoConfigurationIFBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CalvetixVirtualAutoConfigurationIF()
            : base(new CalvetixVirtualAutoConfigDataCreator())
        {
            // なし
        }
    }
}
