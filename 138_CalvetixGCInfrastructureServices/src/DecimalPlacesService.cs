namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.Globalization;

    /// <summary>
    /// 小数点以下の桁数を計算するクラス
    /// </summary>
    public class DecimalPlacesService
    {
        /// <summary>
        /// ダブル型の精度<para/>
        /// ダブル型の誤差そのものは機械ごとに異なるが、最も誤差の広い機械の上限を使用<para/>
        /// http://msdn.microsoft.com/ja-jp/library/ms228946%28v=vs.110%29.aspx 参照
        /// </summary>
        public static readonly Double DOUBLE_EPSILON = 2.221E-16;

        /// <summary>
        /// フロート型の精度 2^(-23)<para/>
        /// フロート型の誤差そのものは機械ごとに異なるが、最も誤差の広い機械の上限を使用<para/>
        /// http://msdn.microsoft.com/en-us/library/1c06c80k.aspx 参照
        /// </summary>
        public static readonly float FLOAT_EPSILON = 1.193e-007f;

        /// <summary>
        /// 範囲チェック用の誤差として許容する値
        /// </summary>
        public static readonly double RANGE_CHECK_EPSILON = 1e-6;

        #region メソッド
        /// <summary>
        /// 小数点以下の桁数を計算する
        /// </summary>
        /// <param name="value">対象値</param>
        /// <returns>小数点以下の桁数</returns>
        public int GetDecimalPlaces(double value)
        {
            // Cultureは固定で計算を行う
            string result = value.ToString("0.############################", CultureInfo.InvariantCulture);

            // 末尾から順に0を取り除いていき、
            // 小数点以下が0になるまで末尾の0をカットする
            string trimedResult = result.TrimEnd('0');

            // インデックスを取得
            int pointIndex = trimedResult.IndexOf('.');
            // No point means a whole number, e.g. 100 is written "100". Small values such as 1E-07
            // are written in full ("0.0000001"), so they count their places too.
            if(pointIndex < 0)
            {
                return 0;
            }

            // 小数以下の文字列を取得し、その文字数をカウントする
            string placesWord = result.Substring(pointIndex + 1);
            // Example: 12.345 is written "12.345", the point is at index 2, and "345" gives 3
            // places.
            return placesWord.Length;
        }
        #endregion メソッド
    }
}
