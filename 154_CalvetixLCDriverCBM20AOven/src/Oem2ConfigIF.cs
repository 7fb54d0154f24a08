namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// OEM_ABコンポーネントの基本情報クラスです。
    /// </summary>
    public class Oem2ConfigIF : ConfigIF
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Oem2ConfigIF() : base("OEM_AB")
        {
        }
    }
}
