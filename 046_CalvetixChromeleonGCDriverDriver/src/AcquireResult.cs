/*
 * Carries one QueryData result for a control channel: parallel time and value arrays, plus a flag
 * that says whether every data point has been fetched. The arrays are kept and returned as the
 * same references the constructor received. HasData is true only when both arrays hold at least
 * one element.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// 制御ユニットからのQueryData処理の結果を保持するクラス。
    /// </summary>
    public class AcquireResult
    {
        private ControlChannelID _id;
        private bool _isEndOfData;

        /// <summary>
        /// These start as empty arrays, but the constructor always overwrites them with whatever
        /// arrays it is given.
        /// </summary>
        private double[] _time = new double[0];
        private double[] _data = new double[0];


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="id">制御ユニットのチャネルID。</param>
        /// <param name="time">データ時間配列（1次元配列）。</param>
        /// <param name="data">データ値配列（1次元配列）。</param>
        /// <param name="isEndOfData">全データ数が取得できているならばTrue。未取得のデータがある場合はFalse。</param>
        public AcquireResult(ControlChannelID id, double[] time, double[] data, bool isEndOfData)
        {
            _id = id;
            _isEndOfData = isEndOfData;
            _time = time;
            _data = data;
        }

        /// <summary>
        /// 制御ユニットのチャネルID。
        /// </summary>
        public ControlChannelID ID
        {
            get { return _id; }
        }

        /// <summary>
        /// 全データ数が取得できているならばTrue。未取得のデータがある場合はFalse。
        /// </summary>
        /// <returns></returns>
        public bool IsEndOfData()
        {
            return _isEndOfData;
        }

        /// <summary>
        /// データが空ではない場合True。
        /// </summary>
        /// <returns></returns>
        public bool HasData()
        {
            // Both arrays must be non-empty. For example, 5 times with 0 values gives false.
            // Count() is the LINQ extension, which on an array returns its length.
            return 0 < _time.Count() && 0 < _data.Count();
        }

        /// <summary>
        /// データの時間配列（1次元）。
        /// </summary>
        public double[] Time
        {
            get { return _time; }
        }

        /// <summary>
        /// データ値の配列（1次元）。
        /// </summary>
        public double[] Data
        {
            get { return _data; }
        }
    }
}
