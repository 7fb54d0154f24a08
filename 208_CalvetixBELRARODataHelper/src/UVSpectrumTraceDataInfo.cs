using Agilent.RapidControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Data holder whose only state is the end-of-data flag.
    /// </summary>
    internal class UVSpectrumTraceDataInfo : IRCUVSpectrumTraceDataInfo
    {
        public bool EndOfData { get; set; }
    }
}
