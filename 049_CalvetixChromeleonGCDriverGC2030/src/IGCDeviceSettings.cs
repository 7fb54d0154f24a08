/*
 * Extends IDeviceSettings with GC-specific members: a factory for module display-name settings and
 * the precision used when showing pressure values.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.GCDriver.PluginSupportIF;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    public interface IGCDeviceSettings : IDeviceSettings
    {
        GCModuleDisplayNameSettings CreateGCNameSettings();

        /// <summary>
        /// 圧力値の表示に使用する小数点以下の有効桁数
        /// </summary>
        int PressureUnitDigits { get; }
    }
}
