namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// JASPERコンポーネントのメソッド設定画面を提供します。
    /// </summary>
    public class JasperMethodUI : MethodUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JasperMethodUI() : base("JASPER")
        {
        }
    }
}
