namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Jasperモードのワークエリア
    /// </summary>
    public class JasperVirtualAutoConfigurationIF : VirtualAutoConfigurationIFBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public JasperVirtualAutoConfigurationIF()
            : base(new JasperVirtualAutoConfigDataCreator())
        {
            // なし
        }
    }
}
