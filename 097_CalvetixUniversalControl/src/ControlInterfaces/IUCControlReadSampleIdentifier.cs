using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// This interface contains functions to read a sample identifier from the device
    /// </summary>
    public interface IUCControlReadSampleIdentifier : IUCControlIFBase
    {
        /// <summary>
        /// Reads a sample identifier from the device. 
        /// Possible identifiers may be a barcode, a container serial number or an RFID.
        /// </summary>
        /// <param name="sampleIdentifier" >[out] A string which holds the read sample identifier.</param>
        void ReadSampleIdentifier(out string sampleIdentifier);

        /// <summary>
        /// Reads the sample identifier at the specified location. The location address
        /// is comprised of the device identifier, followed by the colon delimited path
        /// to the container or the location.
        /// </summary>
        /// <param name="sampleLocation">The address of the container to read.</param>
        /// <param name="sampleIdentifier" >A string containing the sample identifier</param>
        void ReadSampleIdentifierAt(string sampleLocation, out string sampleIdentifier);


        /// <summary>
        /// Called to return the identifier for the sample at a time that the run was started.
        /// </summary>
        /// <param name="injectorID" >The injector ID where the sample is housed</param>
        /// <param name="sampleIdentifier" >A string which contains the sample identifier</param>
        /// <param name="compareState" >A value indicating what the information returned means.</param>
        void GetRuntimeSampleIdentifier(string injectorID, out string sampleIdentifier, out ESampleIdentifierCompareStates compareState);

    }
}
