namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// 範囲設定用クラス
    /// </summary>
    public class HS10ConfigRangeInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="increment">増減値</param>
        public HS10ConfigRangeInfo(double minValue, double maxValue, double defaultValue, double increment)
        {
            this.Min = minValue;
            this.Max = maxValue;
            this.DefaultValue = defaultValue;
            this.Increment = increment;
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public double Min { get; private set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public double Max { get; private set; }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public double DefaultValue { get; private set; }

        /// <summary>
        /// 増減値
        /// </summary>
        public double Increment { get; private set; }
    }
}
