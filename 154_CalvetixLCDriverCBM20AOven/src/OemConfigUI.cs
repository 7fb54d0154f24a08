namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// OEM_GLSコンポーネントの設定画面を提供します。
    /// </summary>
    public class OemConfigUI : ConfigUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OemConfigUI() : base("OEM_GLS")
        {
        }
    }
}
