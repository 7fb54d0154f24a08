namespace Calvetix.UniversalControl.SampleExtensionInterfaces
{
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    #region IF

    /// <summary>
    /// SampleExtensionControl IF
    /// </summary>
    public interface IUCControlIFSampleExtension : IUCIFBase
    {
        /// <summary>
        /// Set sample extension values
        /// </summary>
        /// <param name="sampleExtensionValues">Sample extension values</param>
        void SetSampleExtensionValues(IUCKeyValue[] sampleExtensionValues);
    }

    /// <summary>
    /// SampleExtensionConfig IF
    /// </summary>
    public interface IUCConfigIFSampleExtension : IUCIFBase
    {
        /// <summary>
        /// Get the sample extension type list
        /// </summary>
        /// <returns>array of IUCKeyIdentification</returns>
        IUCKeyIdentification[] GetSampleExtensions();
    }

    /// <summary>
    /// SampleExtensionProcess IF
    /// </summary>
    public interface IUCProcessIFSampleExtension : IUCIFBase
    {
        /// <summary>
        /// Validate sample extension values
        /// </summary>
        /// <param name="sampleExtensionValues">Sample extension values</param>
        /// <param name="validationResults">Validation result of each value</param>
        /// <returns>Overall validation result</returns>
        IUCSampleExtensionValidationResult ValidateSampleExtensionValues(IUCKeyValue[] sampleExtensionValues, out IUCSampleExtensionValidationResult[] validationResults);
    }

    #endregion
}
