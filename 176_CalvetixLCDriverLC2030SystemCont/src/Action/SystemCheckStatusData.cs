/*
 * Supplies the status-parsing step for the system check data base class. The override deserializes
 * status XML with StatusData's serializer and copies its system-check time table, progress, run
 * state, last check date and last result into the inherited properties.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// システムチェックステータスデータを保持するクラスです。
    /// </summary>
    public class SystemCheckStatusData : SystemCheckStatusDataBase
    {
        protected override void OnSetStatusSettings(string statusXml)
        {
            System.Xml.Serialization.XmlSerializer serializer = StatusData.Serializer;
            XmlReader r = XmlReader.Create(new StringReader(statusXml));
            // Input whose root StatusData's serializer cannot read throws before any property
            // changes, so the previous values stay intact.
            if (!serializer.CanDeserialize(r))
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }
            StatusData status = serializer.Deserialize(r) as StatusData;

            this.SystemCheckTimeTable = status.SystemCheckTimeTable;
            this.SystemCheckProgress = status.SystemCheckProgress;
            this.SystemCheckRunState = status.SystemCheckRunState;
            // The last check date and result are written into the existing SystemCheckSummary
            // object rather than replacing that object.
            this.SystemCheckSummary.DateChecked = status.SystemCheckLastDateChecked;
            this.SystemCheckSummary.Result = status.SystemCheckLastResult;
        }
    }
}
