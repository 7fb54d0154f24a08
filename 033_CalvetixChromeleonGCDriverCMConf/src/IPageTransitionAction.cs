namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the mechanism for performing an operation when it move to next or previous page from this page.
    /// </summary>
    public interface IPageTransitionAction
    {
        /// <summary>
        /// Execute the operation.
        /// </summary>
        /// <returns>Indicates the action was processed successfully.</returns>
        bool Execute();

    }
}
