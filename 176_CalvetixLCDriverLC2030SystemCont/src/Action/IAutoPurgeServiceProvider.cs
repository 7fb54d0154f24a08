/*
 * Declares what an auto-purge provider must offer: a request to start an automatic purge, a
 * request to cancel one for a given line, a readiness query, and one event per request that
 * returns the reply.
 */
#region Using Directives
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System;
using System.Xml.Serialization;
#endregion

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public interface IAutoPurgeServiceProvider
    {
        //DoAutoPurge
        void DoAutoPurge();
        //CancelAutoPurge
        void CancelAutoPurge(int cancelLine);

        bool IsReadyForAutoPurge();

        //DoAutoPurgeResponse
        event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;

        //CancelAutoPurgResponse
        event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;
    }

}
