using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Interface to notify instrument control of particular states in
    /// the device
    /// </summary>
    public interface IUCControlSampleContainerDevice : IUCControlIFBase, IUCControlSampleContainerDeviceEvents
    {

        /// <summary>
        /// Gets the device(s) that are to be used for this control module, if the instrument provides the
        /// capability to select different devices for the control module.  This call is non-volatile, if the
        /// value is later set in software, the instrument will call this function when the
        /// <see cref="SampleContainerDeviceChanged"/> event is fired.
        /// This call should return the empty string, if the device doesn't list a device.
        /// </summary>
        /// <returns>The device ID of the unified control for for the sample container device </returns> 
        string UploadSampleContainerDevice();

        /// <summary>
        /// Called by the instrument control each time a sample container has been modified.  The
        /// instrument control assumes that the driver will not persist settings without an active
        /// configuration.  Providing a null value for the container provided means that the container 
        /// at the specified location edge no longer exists.
        /// </summary>
        /// <param name="containerLocationAddress">
        /// The location of the container to be modified to reflect the device changes made to it.
        /// </param>
        /// <param name="container">
        /// The container to modify.
        /// </param>
        void SetSampleContainer(string containerLocationAddress, IUCSampleContainerDesciption container);

        /// <summary>
        /// Called to get a sample container with full detail. This is not
        /// called in the event of a refresh, but rather when a sample container
        /// is identified in the sample information, to complete the information for
        /// the container in question. This function is always done after the Visibility of the
        /// container is set to Active.
        /// </summary>
        /// <param name="containerId">
        /// [in]The identifier of the container to get the information on.
        /// </param>
        /// <returns>String containing the complete container or <see cref="String.Empty"/> if the information should be obtained 
        /// from the stream contained version of the UnifiedControl</returns>
        string UploadSampleContainer(string containerId);

        /// <summary>
        /// This function is used to send the sample containers to the instrument control system to 
        /// determine the container state.  This function is expected to be called after the
        /// device definition has been loaded and the configurations have been selected.
        /// <para>All locations in the containers will be provided, however the instrument will only be
        /// reporting information about those containers which are specifically listed as a part of this
        /// configuration.  The idea is to let the instrument control understand what the device believes
        /// the system looks like.</para>
        /// <para>
        /// NOTE: When a call is made to this function, the call is cumulative.
        /// i.e., if subsequent calls are made to this function, they are
        /// expected to only contain the information which is new OR modified, in relation
        /// to the container information that has already been provided.  
        /// </para>
        /// </summary>
        /// <param name="definitions">XML serialized sample containers which declare the vial, plates and any other container possible
        /// for the devices which support containers.</param>
        void DownloadSampleContainers(string[] definitions);
    }
}
