namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    /// <summary>
    /// IUCUIAutoConfigModifyState IF
    /// </summary>
    public interface IUCUIAutoConfigModifyState : IUCUIAutoConfigSetInfo, IUCUIAutoConfigModifyStateEvents
    {
        /// <summary>
        /// Is Dirty
        /// </summary>
        /// <returns>True: is dirty, false: is clean</returns>
        bool IsDirty();
        
        /// <summary>
        /// Set Read-Only Mode
        /// </summary>
        /// <param name="readOnly">True: read only, false: writable</param>
        void SetReadOnlyMode(bool readOnly);
    }
}
