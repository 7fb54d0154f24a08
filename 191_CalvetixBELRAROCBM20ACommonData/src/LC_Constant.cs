namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// LCドライバで使用する定数定義クラス
    /// </summary>
    public class LC_Constant
    {
        /// <summary>
        /// double型の比較用定数(イプシロン)
        /// </summary>
        public static readonly double DoubleEpsilon = 0.000001;
    }
}
