namespace Calvetix.UniversalControl.ResourceInterfaces
{
    /// <summary>
    /// IUCResourcesProvider interface.
    /// </summary>
    public interface IUCResourcesProvider
    {
        /// <summary>
        /// Returns an identifiable IUCResources interface
        /// </summary>
        /// <param name="identifier">Resource interface identifier</param>
        /// <param name="resources">Resource interface</param>
        void GetResourceInterface(string identifier, out IUCResources resources);
    }
}
