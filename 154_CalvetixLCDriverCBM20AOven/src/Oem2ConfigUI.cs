namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// OEM_ABコンポーネントの設定画面を提供します。
    /// </summary>
    public class Oem2ConfigUI : ConfigUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Oem2ConfigUI() : base("OEM_AB")
        {
        }
    }
}
