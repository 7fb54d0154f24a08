/*
 * Declares a contract whose single parameterless method produces an
 * ExtSysCheckReportUnifiedModuleInfo object.
 */
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// モジュール群の設定データクラス
    /// </summary>
    public interface IModulesConfig
    {
        ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo();
    }
}
