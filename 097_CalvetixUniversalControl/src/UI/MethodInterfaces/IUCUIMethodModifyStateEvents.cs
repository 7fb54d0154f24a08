namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIMethodModifyStateEvents IF
    /// </summary>
    public interface IUCUIMethodModifyStateEvents : IUCIFBase
    {
        /// <summary>
        /// Dirty Event
        /// </summary>
        event DirtyEventHandler DirtyEvent;
    }
}
