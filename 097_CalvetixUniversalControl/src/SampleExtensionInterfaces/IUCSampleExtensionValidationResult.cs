namespace Calvetix.UniversalControl.SampleExtensionInterfaces
{
    /// <summary>
    /// Validation result
    /// </summary>
    public enum ESampleExtensionValidationResult
    {
        /// <summary>
        /// OK
        /// </summary>
        eOK = 0,

        /// <summary>
        /// Invalid type
        /// </summary>
        eInvalidType = 1,

        /// <summary>
        /// Invalid value
        /// </summary>
        eInvalidValue = 2,

        /// <summary>
        /// Unknown ID
        /// </summary>
        eUnknownID = 3,

        /// <summary>
        /// Invalid argument
        /// </summary>
        eInvalidArgument = 4,
    }

    /// <summary>
    /// Validation result
    /// </summary>
    public interface IUCSampleExtensionValidationResult
    {
        /// <summary>
        /// Overall or per-value outcome; eOK is zero, so a default-initialised value reads as
        /// success.
        /// </summary>
        ESampleExtensionValidationResult Result { get;}

        /// <summary>
        /// Text for showing the result to the user.
        /// </summary>
        string ResultString { get;}
    }
}
