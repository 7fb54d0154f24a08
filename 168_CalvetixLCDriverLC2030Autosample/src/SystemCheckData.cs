/*
 * Holds seven integer counters reported for needle use, sampling loop use and the high- and
 * low-pressure valves, and can copy itself.
 */
using System;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class SystemCheckData: ICloneable
    {
        #region プロパティ
        /// <summary>
        /// ニードル位置制御実施済み回数のプロパティ
        /// </summary>
        public int MaxNumberOfNeedleSeal { get; set; }

        /// <summary>
        /// ニードル使用済み回数のプロパティ
        /// </summary>
        public int MaxNumberOfUsingNeedle { get; set; }

        /// <summary>
        /// サンプリングループ使用済み回数のプロパティ
        /// </summary>
        public int MaxNumberOfSampleLoop { get; set; }
        
        /// <summary>
        /// 高圧試料バルブステータスローテーションのプロパティ
        /// </summary>
        public int HighPressureValveStatorUsed { get; set; }

        /// <summary>
        /// 高圧試料バルブローテーション回数記録のプロパティ
        /// </summary>
        public int HighPressureValveRotations { get; set; }

        /// <summary>
        /// 低圧試料バルブステータスローテーションのプロパティ
        /// </summary>
        public int LowPressureValveStatorUsed { get; set; }

        /// <summary>
        /// 低圧試料バルブローテーション回数記録のプロパティ
        /// </summary>
        public int LowPressureValveRotations { get; set; }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns>インスタンス</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field; since all are int, the copy shares nothing with
            // the original.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
