using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    /// <summary>
    /// IUCUIConfigModifyStateEvents IF
    /// </summary>
    public interface IUCUIConfigModifyStateEvents : IUCIFBase
    {
        /// <summary>
        /// Dirty Event
        /// </summary>
        event DirtyEventHandler DirtyEvent;
    }
}
