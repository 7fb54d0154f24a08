/*
 * Delegate types for reading or writing one resource value directly, each returning an
 * IUCResourceResult.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// The read value comes back through the out parameter, while the return value carries the
    /// call's result.
    /// </summary>
    public delegate IUCResourceResult UCDirectControlGetValueDelegate(string resourceID, string propertyID, out IUCKeyValue value);
    /// <summary>
    /// Writing takes no property ID, only the resource ID and the key-value.
    /// </summary>
    public delegate IUCResourceResult UCDirectControlSetValueDelegate(string resourceID, IUCKeyValue value);
}
