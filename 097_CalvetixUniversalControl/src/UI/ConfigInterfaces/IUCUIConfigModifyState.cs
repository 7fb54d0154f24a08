namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    /// <summary>
    /// IUCUIConfigModifyState IF
    /// </summary>
    public interface IUCUIConfigModifyState : IUCUIConfigBase, IUCUIConfigModifyStateEvents
    {
        /// <summary>
        /// Is Dirty
        /// </summary>
        /// <returns>True: is dirty, false: not dirty</returns>
        bool IsDirty();
        
        /// <summary>
        /// Set Read-Only Mode
        /// </summary>
        /// <param name="readOnly">True: read only, false: writable</param>
        void SetReadOnlyMode(bool readOnly);
    }
}
