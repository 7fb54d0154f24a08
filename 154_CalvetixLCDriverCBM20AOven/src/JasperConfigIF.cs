namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// JASPERコンポーネントの基本情報クラスです。
    /// </summary>
    public class JasperConfigIF : ConfigIF
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JasperConfigIF() : base("JASPER")
        {
        }
    }
}
