using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Presets injection information in the device
    /// </summary>
    public interface IUCControlInjectionInfo : IUCControlIFBase
    {
        /// <summary>
        /// Presets the injection information
        /// </summary>
        /// <param name="injectInfo">Injection information</param>
        void PresetInjectionInfo(IUCInjectionInfo injectInfo);

        /// <summary>
        /// Returns true if presetting the injection information is complete
        /// </summary>
        bool IsPresetInjectionInfoComplete();
    }
}
