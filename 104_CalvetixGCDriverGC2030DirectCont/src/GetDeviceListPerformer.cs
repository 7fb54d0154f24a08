/*
 * Performs the parameterless device-list command. It asks the USB device list creator for the
 * serial numbers of units matching the combined GCZ and CAGC2030 flags, passing the demo-mode flag
 * through.
 */
using System.Collections.Generic;

using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class GetDeviceListPerformer : INoArgCommandPerformer
    {
        private bool _isDemoMode;
        public GetDeviceListPerformer(string id, bool isDemoMode)
        {
            _id = id;
            _isDemoMode = isDemoMode;
        }

        private string _id = string.Empty;
        #region INoArgCommandPerformer メンバ

        public ICommandResult Perform(CommandInfo commandInfo)
        {
            List<string> serialNoList;
            GCUSBDeviceListCreator creator = new GCUSBDeviceListCreator();
            creator.GetSerialNoList(Unit_ID.GCZ | Unit_ID.CAGC2030, _isDemoMode, out serialNoList);
            // Success is reported whatever the list holds; the serial numbers travel inside the
            // response object.
            return new DefaultCommandResult(_id, commandInfo, true, string.Empty, string.Empty, new DeviceListRequestResponse(serialNoList));
        }

        #endregion
    }
}
