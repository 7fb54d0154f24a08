namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// OEM_GLSコンポーネントの基本情報クラスです。
    /// </summary>
    public class OemConfigIF : ConfigIF
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OemConfigIF()
            : base("OEM_GLS")
        {
        }
    }
}
