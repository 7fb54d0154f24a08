namespace Calvetix.UniversalControl.ResourceInterfaces
{
    using Calvetix.UniversalControl.GenericInterfaces;

    /// <summary>
    /// Event handling for resource description change
    /// </summary>
    public interface IUCResourceDescriptionsChangedEvent
    {
        /// <summary>
        /// Resource description Changed event
        /// </summary>
        event ObjectChangedEventHandler Changed;
    }
}
