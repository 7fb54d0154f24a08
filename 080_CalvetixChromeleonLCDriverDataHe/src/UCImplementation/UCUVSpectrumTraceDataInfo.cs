using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    /// <summary>
    /// IUCUVSpectrumTraceDataInfoの拡張データ
    /// </summary>
    public class UCUVSpectrumTraceDataInfo : IUCUVSpectrumTraceDataInfo
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public UCUVSpectrumTraceDataInfo() { }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="endOfData">データの終了．データが残っている場合: False データが残ってない場合: True</param>
        public UCUVSpectrumTraceDataInfo(bool endOfData)
        {
            // True means no data remains; the default constructor leaves it false.
            this.EndOfData = endOfData;
        }

        /// <summary>
        /// データの終了．データが残っている場合: False データが残ってない場合: True
        /// </summary>
        public bool EndOfData { get; set; }
    }
}
