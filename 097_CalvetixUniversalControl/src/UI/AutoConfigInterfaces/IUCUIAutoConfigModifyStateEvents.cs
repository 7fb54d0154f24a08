namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIAutoConfigModifyStateEvents IF
    /// </summary>
    public interface IUCUIAutoConfigModifyStateEvents : IUCIFBase
    {
        /// <summary>
        /// Dirty Event
        /// </summary>
        event DirtyEventHandler DirtyEvent;
    }
}
