using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl.Simulation
{
    /// <summary>
    /// トレース取得用のデータクラス
    /// </summary>
    public class UCTraceDataInfo
    {
        /// <summary>
        /// EOD(End Of Data)のステータスです。
        /// </summary>
        protected bool _endOfData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCTraceDataInfo(bool endOfData)
        {
            _endOfData = endOfData;
        }

        /// <summary>
        /// EOD(End Of Data)のステータスを取得します
        /// </summary>
        public bool EndOfData
        {
            get { return _endOfData; }
            // The setter lets a holder of the instance change the flag after construction.
            set { _endOfData = value; }
        }
    }

    /// <summary>
    /// クロマトグラムトレース情報
    /// </summary>
    public class UCChromTraceDataInfo : UCTraceDataInfo, IUCChromTraceDataInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCChromTraceDataInfo(bool endOfData)
            : base(endOfData) { }

    }

    /// <summary>
    /// UVスペクトル用TraceData情報
    /// </summary>
    public class UCUVSpectrumTraceDataInfo : UCTraceDataInfo, IUCUVSpectrumTraceDataInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCUVSpectrumTraceDataInfo(bool endOfData) : base(endOfData) { }
    }
}
