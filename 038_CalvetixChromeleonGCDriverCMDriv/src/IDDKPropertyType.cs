using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;
using EAuditLevel = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel;
using IIntProperty = Dionex.Chromeleon.Symbols.IIntProperty;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;





namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>ドライバ用DDKプロパティのクリエイター
    /// </summary>
    public interface IDDKPropertyType
    {
        /// <summary>ドライバ用の任意プロパティ生成
        /// </summary>
        /// <param name="targetDDKDevice">Strucへ属しているデバイス</param>
        /// <param name="id">プロパティ識別子ID</param>
        /// <returns>ドライバ用プロパティ</returns>
        ICMSymbol CreateCMProeprty( IDevice targetDDKDevice, CMPropertyId id, string helpText );

        /// <summary>ドライバ用の任意プロパティ生成
        /// </summary>
        /// <param name="targetStruct">Strucへ属しているStruc</param>
        /// <param name="id">プロパティ識別子ID</param>
        /// <param name="helpText">HelpText</param>
        /// <returns>ドライバ用プロパティ</returns>
        ICMSymbol CreateCMProeprty( IStruct targetStruct, CMPropertyId id, string helpText );
    }
}
