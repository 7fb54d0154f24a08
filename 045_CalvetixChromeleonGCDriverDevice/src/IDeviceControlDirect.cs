/*
 * Declares direct control: sending XML control or request text, flagged for the controller device,
 * and setting or getting single properties as key values.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlDirectUnified : IDeviceControlDirect
    {
        /// <summary>
        /// The unified variant also receives the controller device number.
        /// </summary>
        void SetControllerDeviceNumber(int controllerDeviceID);
    }

    public interface IDeviceControlDirect
    {
        void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice);
        void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice);
        bool SetProperty(string identifer, IUCKeyValue setValue);
        IUCKeyValue GetProperty(string identifer, string resourceID);
    }
}
