namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// JASPERコンポーネントの設定画面を提供します。
    /// </summary>
    public class JasperConfigUI : ConfigUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JasperConfigUI() : base("JASPER")
        {
        }
    }
}
