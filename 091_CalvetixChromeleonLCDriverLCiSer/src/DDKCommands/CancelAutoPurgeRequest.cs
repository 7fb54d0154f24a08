using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKCommands
{
    /// <summary>
    /// Data of the system controller's CancelAutoPurge command: the line whose auto purge is
    /// cancelled (AutoPurgeLine.ALL_LINE cancels every requested purge).
    /// </summary>
    public class CancelAutoPurgeRequest
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(CancelAutoPurgeRequest));

        public int CancelLine { get; set; }

        /// <summary>
        /// The command data that cancels the auto purge of every line.
        /// </summary>
        public static string CreateCancelAllData()
        {
            var writer = new StringWriter();
            _serializer.Serialize(writer, new CancelAutoPurgeRequest() { CancelLine = AutoPurgeLine.ALL_LINE });
            return writer.ToString();
        }
    }
}
