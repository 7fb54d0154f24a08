namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// ユーザーコントロールプロパティのデータ構造を表すEnum
    /// </summary>
    public enum UCPropertyTypeEnum
    {
        /// <summary>
        /// 整数の最大、最小境界を持つデータ構造
        /// </summary>
        IntMinmax,

        /// <summary>
        /// 整数のリストを持つデータ構造
        /// </summary>
        IntList,

        /// <summary>
        /// 整数の最大境界、最小境界と整数のリストを持つデータ構造
        /// </summary>
        IntHybrid,

        /// <summary>
        /// 整数の最大境界と最小境界を含むリストを持つデータ構造
        /// </summary>
        IntMinmaxList,

        /// <summary>
        /// 小数の最大、最小境界を持つデータ構造
        /// </summary>
        DoubleMinmax,

        /// <summary>
        /// 小数のリストを持つデータ構造
        /// </summary>
        DoubleList,

        /// <summary>
        /// 小数の最大境界、最小境界と小数のリストを持つデータ構造
        /// </summary>
        DoubleHybrid,

        /// <summary>
        /// 小数の最大境界と最小境界を含むリストを持つデータ構造
        /// </summary>
        DoubleMinmaxList,

        /// <summary>
        /// ブーリアンデータを持つデータ構造
        /// </summary>
        Bool,

        /// <summary>
        /// 文字列データを持つデータ構造
        /// </summary>
        String,

        /// <summary>
        /// 文字列のリストを持つデータ構造
        /// </summary>
        StringList,

        /// <summary>
        /// コレクションを持つデータ構造
        /// </summary>
        Collection,
    }
}
