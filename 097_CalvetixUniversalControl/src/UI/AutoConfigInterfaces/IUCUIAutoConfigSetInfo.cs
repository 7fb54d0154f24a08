namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// IUCUIAutoConfigSetInfo IF
    /// </summary>
    public interface IUCUIAutoConfigSetInfo : IUCUIAutoConfig, IUCUIAutoConfigEvents
    {
        /// <summary>
        /// Set AutoConfig Info
        /// </summary>
        /// <param name="xmlAutoConfigInfo">AutoConfig Info</param>
        void SetAutoConfigInfo(string xmlAutoConfigInfo);

        /// <summary>
        /// Set Connection Info
        /// </summary>
        /// <param name="connectionInfo">Connection Info</param>
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);
    }
}
