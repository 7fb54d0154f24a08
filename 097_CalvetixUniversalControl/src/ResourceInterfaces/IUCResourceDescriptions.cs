namespace Calvetix.UniversalControl.ResourceInterfaces
{
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

    /// <summary>
    /// IUCResourceDescriptions interface.
    /// </summary>
    public interface IUCResourceDescriptions : IUCResources
    {
        /// <summary>
        /// Returns an array with the resource descriptions.
        /// </summary>
        /// <param name="ids">Array with existing resource ids</param>
        /// <returns>Array with the resource descriptions</returns>
        IUCKeyIdentification[] GetResourceDescriptions(string[] ids);

        /// <summary>
        /// Returns the resource description.
        /// </summary>
        /// <param name="id">Resource id</param>
        /// <returns>The resource description</returns>
        IUCKeyIdentification GetResourceDescription(string id);

        /// <summary>
        /// Return an array of all available resource descriptions.
        /// </summary>
        /// <param name="strCategory">The category for which the resource descriptions are requested</param>
        /// <returns>Array with available resource ids</returns>
        /// <remarks>Parameter category - exisiting categories = { Configuration, Status, RuntimeMethod, RuntimePretreat,
        /// SystemMethod, Diagnostics, RealtimeCommand, StartRun, RecoveryActions }</remarks>
        IUCKeyIdentification[] GetResourceDescriptions(string strCategory);
    }
}
