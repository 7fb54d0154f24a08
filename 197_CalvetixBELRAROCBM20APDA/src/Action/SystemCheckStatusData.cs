/*
 * Copies the system check fields out of a device StatusData XML string into the base
 * SystemCheckStatusData properties. The XML is checked with CanDeserialize before deserializing.
 * An invalid string throws an argument exception, and nothing is copied.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;


namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    /// DeviceActionItemとの通信用StatusDataで動作するSystemCheckのStatusData
    /// </summary>
    public class SystemCheckStatusData : SystemCheckStatusDataBase
    {
        protected override void OnSetStatusSettings(string statusXml)
        {
            var xs = StatusData.Serializer;

            var xr = System.Xml.XmlReader.Create(new StringReader(statusXml));
            if (!xs.CanDeserialize(xr))
            {
                // Unlike the action items, which use the invalid-status message, this one reports
                // an invalid request XML message.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // The as cast gives null when the result is not a StatusData.
            var status = xs.Deserialize(xr) as StatusData;


            this.SystemCheckTimeTable = status.SystemCheckTimeTable;
            this.SystemCheckProgress = status.SystemCheckProgress;
            this.SystemCheckRunState = status.SystemCheckRunState;
            // The last date checked and the last result go into the nested SystemCheckSummary, not
            // into top-level properties.
            this.SystemCheckSummary.DateChecked = status.SystemCheckLastDateChecked;
            this.SystemCheckSummary.Result = status.SystemCheckLastResult;
        }

    }
}
