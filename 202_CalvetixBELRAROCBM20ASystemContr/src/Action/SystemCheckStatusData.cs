/*
 * Turns a status XML string into StatusData and copies its system check fields into this object
 * when the base class calls OnSetStatusSettings. The copied fields are time table, progress, run
 * state, and last check date and result.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    /// <summary>
    /// [Inherit: SystemCheckStatusDataBase]
    /// </summary>
    public class SystemCheckStatusData : SystemCheckStatusDataBase
    {
        /// <summary>
        /// When status settings
        /// </summary>
        /// <param name="statusXml">status settings</param>
        protected override void OnSetStatusSettings(string statusXml)
        {
            XmlSerializer serializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(statusXml));
            // XML whose root does not match StatusData raises an argument exception here, before
            // any field of this object is changed.
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            var status = serializer.Deserialize(reader) as StatusData;

            this.SystemCheckTimeTable = status.SystemCheckTimeTable;
            this.SystemCheckProgress = status.SystemCheckProgress;
            this.SystemCheckRunState = status.SystemCheckRunState;
            // The last check date and result are set on the SystemCheckSummary object itself
            // rather than on this object.
            this.SystemCheckSummary.DateChecked = status.SystemCheckLastDateChecked;
            this.SystemCheckSummary.Result = status.SystemCheckLastResult;            
        }

        public SystemCheckStatusData()
        {
        }
    }
}
