using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;
using EAuditLevel = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel;
using GCStandardPropertyID = Calvetix.ChromeleonGCDriver.CMDriverProperty.GCStandardPropertyID;
using IIntProperty = Dionex.Chromeleon.Symbols.IIntProperty;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;
using PropertyObstacleSourceRegistry = Calvetix.ChromeleonGCDriver.DriverEngine.PropertyObstacleSourceRegistry;
using PropertyObstacleListener = Calvetix.ChromeleonGCDriver.DriverEngine.PropertyObstacleListener;
using CMActPlant = Calvetix.ChromeleonGCDriver.DriverEngine.CMActPlant;
using CMSensePlant = Calvetix.ChromeleonGCDriver.DriverEngine.CMSensePlant;
using SetPropertyUpdater = Calvetix.ChromeleonGCDriver.DriverEngine.SetPropertyUpdater;

using CMAutoSamplerSensePlant = Calvetix.ChromeleonGCDriver.DriverEngine.CMAutoSamplerSensePlant;

using CMSetActionPlant = Calvetix.ChromeleonGCDriver.DriverEngine.CMSetActionPlant;
using CMPowerControlPlant = Calvetix.ChromeleonGCDriver.DriverEngine.CMPowerControlPlant;

using IUnifiedDevice = Calvetix.ChromeleonGCDriver.DriverEngine.IUnifiedDevice;
using ControlIndex = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIndex;
using EntityCommon = Calvetix.ChromeleonGCDriver.DriverEngine.EntityCommon;
using CMMetaTypeIdPersonalOffer = Calvetix.ChromeleonGCDriver.DriverEngine.CMMetaTypeIdPersonalOffer;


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
