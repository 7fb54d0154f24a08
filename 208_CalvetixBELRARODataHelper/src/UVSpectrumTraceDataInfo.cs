/*
 * Settable holder for the end-of-data flag of a UV spectrum trace.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    internal class UVSpectrumTraceDataInfo : IUCUVSpectrumTraceDataInfo
    {
        public bool EndOfData { get; set; }
    }
}
