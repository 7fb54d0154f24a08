using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Control interface for autosamplers
    /// </summary>
    public interface IUCControlAutosampler : IUCControlIFBase
    {
        /// <summary>
        /// Performs an injection
        /// </summary>
        /// <param name="injectInfo">Injection information</param>
        void PerformInjection(IUCInjectionInfo injectInfo);

        /// <summary>
        /// Performs an injection with pretreatment
        /// </summary>
        /// <param name="injectInfo">Injection information</param>
        void PerformPretreatInjection(IUCInjectionInfo injectInfo);

        /// <summary>
        /// Downloads the pretreatment settings to the device
        /// </summary>
        /// <param name="xmlPretreat">Pretreatment settings</param>
        void DownloadPretreatSettings(string xmlPretreat);
    }
}
