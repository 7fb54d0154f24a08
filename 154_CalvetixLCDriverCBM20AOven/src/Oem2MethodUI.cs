namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// OEM_ABコンポーネントのメソッド設定画面を提供します。
    /// </summary>
    public class Oem2MethodUI : MethodUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Oem2MethodUI() : base("OEM_AB")
        {
        }
    }
}
