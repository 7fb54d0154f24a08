using Dionex.Chromeleon.Symbols;

using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;
using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>任意プロパティを再更新/初期化機能インタフェース
    /// </summary>
    /// <typeparam name="T">プロパティ型</typeparam>
    public interface ICMPropertyUseUpdater<T> : ICMSymbolUseControl where T : IProperty
    {
        /// <summary>プロパティの再更新機能をセットする
        /// </summary>
        /// <param name="propertyUpdater">プロパティアップデータ</param>
        void SetUpdater( IPropertyUpdater<T> propertyUpdater );
    }
}
