/*
 * Builds the list of commands that a PDA device exposes. A clear-error command comes first,
 * followed by the acquisition-on and acquisition-off commands of each channel, in channel order.
 * Each call to Create returns a new list.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties;
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    class PDACommandFactory
    {
        DDKConfig _config;
        IPDACMControl _control;
        List<ICMChannel> _channelDevices;
        IDDK _ddk;
        ICMDevice _device;
        DriverLogger _rootLogger;

        public PDACommandFactory(IDDK ddk, DDKConfig config, IPDACMControl control, ICMDevice device, List<ICMChannel> channelDevices)
        {
            _ddk = ddk;
            _config = config;
            _control = control;
            _device = device;
            // The device must also implement ICMDeviceLoggingService. Otherwise the as-cast gives
            // null and reading Logger throws.
            _rootLogger = (_device as ICMDeviceLoggingService).Logger;
            _channelDevices = channelDevices;
        }

        public List<ICMCommand> Create()
        {
            List<ICMCommand> commandList = new List<ICMCommand>();

            commandList.Add(ClearErrorCommand.Create(_device, _control, _rootLogger));
             
            // For example, three channels give 1 + 2 × 3 = 7 commands.
            foreach (var channelDevice in _channelDevices)
            {               
                commandList.Add(channelDevice.AcquisitionOnCommand);
                commandList.Add(channelDevice.AcquisitionOffCommand);
            }
            return commandList;
        }
    }
}
