/*
 * Tells whether a value sits a whole number of increments away from a minimum. It divides the
 * offset from the minimum by the increment in decimal, then uses DecimalPlacesService to test the
 * quotient for a fractional part. The minimum and increment are fixed at construction.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;

    /// <summary>
    /// 有効インクリメント値のチェッククラス
    /// </summary>
    public class IncrementCheckService
    {
        #region メンバ変数
        /// <summary>
        /// 最小値
        /// </summary>
        private double _minValue;

        /// <summary>
        /// インクリメント毎の値
        /// </summary>
        private double _increment;
        #endregion


        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="increment">刻み値</param>
        public IncrementCheckService(double minValue, double increment)
        {
            _minValue = minValue;
            _increment = increment;
        }

        /// <summary>
        /// ターゲット値の有効値チェック
        /// </summary>
        /// <returns>有効値の場合はture、無効値の場合はfalseが返る</returns>
        public bool Check(double doublevalue)
        {
            // 指定あり or 分解能がゼロの場合は妥当とみなす
            if (_minValue <= Convert.ToDouble(Decimal.MinValue) || 
                _increment <= DecimalPlacesService.RANGE_CHECK_EPSILON)
            {
                // A minimum at or below the lowest decimal value, or an increment of 1e-6 or less,
                // switches the check off, and every value passes.
                return true;
            }

            // 桁数計算クラス生成
            DecimalPlacesService placesService = new DecimalPlacesService();

            // 精度の大きな十進型に変換
            try
            {
                // Convert.ToDecimal rounds a double to 15 significant digits, so binary noise such
                // as 0.30000000000000004 becomes 0.3 before the division. Example: min 0,
                // increment 0.5, value 1.5 gives 3, with no decimal places, so true; value 1.2
                // gives 2.4, with one place, so false. NaN, infinity or values beyond decimal
                // range throw here, and the catch passes them as valid.
                decimal dectarget = Convert.ToDecimal(doublevalue);
                decimal decstd = Convert.ToDecimal(_minValue);
                decimal decInc = Convert.ToDecimal(_increment);

                // 現在値が分解能に収まるかを判定する
                decimal difference = (dectarget - decstd) / decInc;

                // sclidebarの値は、(テスト)最大値-(テスト)最小値までの以下数値の
                // ターゲット値(実際の値)に対して、昇順あるいは降順に並んだ整数値を返す。
                // 分解能ぎりぎり付近で判定する場合においても浮動小数のため、誤差が発生するが、
                // 上記処理のように指定分解能で割った値は整数値になるので、
                // その値が整数値であればOKとみなすように判定している

                // 桁数を計算し、その桁数が0となる場合は妥当とみなす
                bool result = placesService.GetDecimalPlaces(Convert.ToDouble(difference)) == 0;
                return result;
            }
            catch
            {
                // OK返しとする（エラー多発防止)
                return true;
            }
        }
        #endregion メソッド
    }
}
