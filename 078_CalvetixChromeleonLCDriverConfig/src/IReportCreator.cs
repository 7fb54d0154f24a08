using System.Linq;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// Interface to create IQOQ report from XML
    /// </summary>
    public interface IReportCreator
    {
        /// <summary>
        /// Crates IQOQ report string
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        string CreateReportText(IConfiguration config);
    }
}
