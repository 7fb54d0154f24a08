namespace Calvetix.UniversalControl.ResourceInterfaces
{
    /// <summary>
    ///  The status of the last resource action.
    /// </summary>
    public enum EResourceResult
    {
        /// <summary>
        /// Execution of the resource action has been successful.
        /// </summary>
        OK = 0,

        /// <summary>
        /// The resource action cannot be executed due to instrument condition.
        /// </summary>
        Unavailable = 1,

        /// <summary>
        /// The type of the resource value to be set does not match with the internal data type
        /// </summary>
        InvalidType = 2,

        /// <summary>
        /// The resource value to be set is out of the valid range
        /// </summary>
        InvalidValue = 3,

        /// <summary>
        /// The requested resource id is not known by the driver.
        /// </summary>
        UnknownID = 4,

        /// <summary>
        /// The resource may be used in a future driver version
        /// </summary>
        AccessDenied = 5,

        /// <summary>
        /// Execution of the resource action failed due invalid input parameters
        /// </summary>
        InvalidArgument = 6,
    };

    /// <summary>
    /// This interface provides the result of the last resource operation.
    /// </summary>
    /// <remarks>
    /// The resource result is the result of resource operation of the following method.
    /// 1.IUCResources::GetResourceProperty
    /// 2.IUCResources::GetResourceProperties
    /// 3.IUCResources::SetResourceProperty
    /// 4.IUCResources::SetResourceProperties
    /// 5.IUCResources::CheckResource
    /// 6.IUCResources::CheckResources
    /// 7.IUCResources::ExecuteResourceAction
    /// </remarks>
    public interface IUCResourceResult
    {
        /// <summary>
        /// Returns the result of the last resource operation.
        /// </summary>
        EResourceResult ResourceResult { get; }

        /// <summary>
        /// Returns a string representation of the resource result. 
        /// The string representation can be used to display the result in the user interface. 
        /// </summary>
        string ResultString { get; }
    }
}
