namespace Calvetix.UniversalControl.ResourceInterfaces
{
    using Calvetix.UniversalControl.GenericInterfaces;

    /// <summary>
    /// Event handling for resource change
    /// </summary>
    public interface IUCResourcesChangedEvent
    {
        /// <summary>
        /// Resource Changed event
        /// </summary>
        event ObjectChangedEventHandler Changed;
    }
}
