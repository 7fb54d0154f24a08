/*
 * Declares the operations a driver configuration component offers: reading and writing
 * configuration text, reporting, showing a dialog that talks to the device through
 * ISendReceiveService, and line assignment.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    public interface IConfigurationService
    {
        void SetConfiguration(String configuration);

        String GetConfiguration();

        String GetConfigurationReport();

        Boolean ShowConfigurationDialog(Int32 parentWindowHandle, ISendReceiveService sendReceiveService);

        String GetConnectInfo();
        void SetMap(Dictionary<int, String> map);
        Int64 AttachedTo { get; set; }
        String InstrumentInfo(Int64 info);
    }
}
