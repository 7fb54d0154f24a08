namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// RCProperty値要素の種類
    /// </summary>
    public enum RCPropertyTypeEnum
    {
        /// <summary>
        /// int型Min-Max制限
        /// </summary>
        IntMinmax,

        /// <summary>
        /// int型List制限
        /// </summary>
        IntList,

        /// <summary>
        /// int型Hybrid制限
        /// </summary>
        IntHybrid,

        /// <summary>
        /// int型Min-Maxリスト制限
        /// </summary>
        IntMinmaxList,

        /// <summary>
        /// double型Min-Max制限
        /// </summary>
        DoubleMinmax,

        /// <summary>
        /// double型List制限
        /// </summary>
        DoubleList,

        /// <summary>
        /// double型Hybrid制限
        /// </summary>
        DoubleHybrid,

        /// <summary>
        /// double型Min-Maxリスト制限
        /// </summary>
        DoubleMinmaxList,

        /// <summary>
        /// 真偽値
        /// </summary>
        Bool,

        /// <summary>
        /// 文字列型
        /// </summary>
        String,

        /// <summary>
        /// 文字列リストの中から選択する型
        /// </summary>
        StringList,

        /// <summary>
        /// プロパティのリスト
        /// </summary>
        Collection
    }
}
