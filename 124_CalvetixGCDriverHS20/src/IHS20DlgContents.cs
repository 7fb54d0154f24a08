namespace Calvetix.GCDriver.HS20
{
    #region * Interface IHS20DlgContents

    /// <summary>
    ///  Representing Direct Control UI.
    /// </summary>
    public interface IHS20DlgContents
    {
        /// <summary>
        /// Caption shown on the direct control dialog.
        /// </summary>
        string DlgTitle { get; set; }
        bool ShowHelp();
    }
    #endregion
}
