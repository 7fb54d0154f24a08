using System;


namespace Calvetix.UniversalControl.CommnicationInterfaces
{
    /// <summary>
    /// Delegate to be called on data callback
    /// </summary>
    /// <param name="eventData">XML string which contains the data
    /// </param>
    public delegate void DirectDeviceCommunicationEventHandler(String eventData);

    /// <summary>
    /// Direct settings-in, data-out channel to a device. Callback is expected on the thread of
    /// Execute, so a handler must not block waiting for Execute to return.
    /// </summary>
    public interface IUCDirectDeviceCommunication
    {
        //Event for returning data that was requested
        //It is expected that Callback will always occur in the
        //same tread as Execute
        event DirectDeviceCommunicationEventHandler Callback;

        //return value for Execute is the returned data via settings.
        //Callback event is only for additionally supplied data
        string Execute(string settings);

    }
}
