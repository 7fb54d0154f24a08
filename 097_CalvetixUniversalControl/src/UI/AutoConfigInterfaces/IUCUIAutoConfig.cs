namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    ///  IUCUIAutoConfig IF
    /// </summary>
    public interface IUCUIAutoConfig : IUCIFBase
    {
        /// <summary>
        /// Get AutoConfig Info
        /// </summary>
        /// <param name="xmlAutoConfigInfo">Output AutoConfig Info</param>
        void GetAutoConfigInfo(out string xmlAutoConfigInfo);
        
        /// <summary>
        /// Validate AutoConfig Info
        /// </summary>
        bool ValidateAutoConfigInfo();

        /// <summary>
        /// Get Connection Info
        /// </summary>
        /// <param name="connectionInfo">Output Connection Info</param>
        void GetConnectionInfo(out IUCConnectionInfo connectionInfo);

        /// <summary>
        /// Show Help Window
        /// </summary>
        void ShowHelp();
    }
}
