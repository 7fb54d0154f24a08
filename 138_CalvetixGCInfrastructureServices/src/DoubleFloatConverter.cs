namespace Calvetix.GCInfrastructureServices
{
    using System;

    /// <summary>
    /// Double -> Floatの変換時に誤差が出ないように変換するクラス
    /// </summary>
    public class DoubleFloatConverter
    {
        /// <summary>
        /// float値に変換を実施する(double -> float)
        /// </summary>
        /// <param name="doubleValue">入力Double値</param>
        /// <returns>float型へSingle(ビット数・表記の誤差を含む)</returns>
        public float ToFloat(double doubleValue)
        {
            // 精度の大きなdecimal型に変換
            decimal decimalDoubleValue = Convert.ToDecimal(doubleValue);

            // convert doubleToFloat
            return Convert.ToSingle(decimalDoubleValue);
        }

        /// <summary>
        /// double値に変換(float -> double)
        /// </summary>
        /// <param name="floatValue">入力float値</param>
        /// <returns>double値</returns>
        public double ToDouble(float floatValue)
        {
            // 精度の大きなdecimal型に変換
            decimal decimalFloatValue = Convert.ToDecimal(floatValue);

            // convert floatToDouble
            return Convert.ToDouble(decimalFloatValue);
        }
    }
}
