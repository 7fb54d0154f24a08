using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// Lets a module supply its own properties. IsCustomProperty decides per UC ID and category
    /// whether the module builds a property, and the Create methods return the lists for config,
    /// method, status, command and optional properties after Initialize.
    /// </summary>
    public interface ICustomPropertyFactory
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="deviceControl"></param>
        /// <param name="config"></param>
        /// <param name="symbolHelper"></param>
        /// <param name="logger"></param>
        void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger);

        /// <summary>
        /// モジュール独自のプロパティか判定する
        /// </summary>
        /// <param name="ucID">UC ID</param>
        /// <param name="category"></param>
        /// <returns>モジュール独自かどうか</returns>
        bool IsCustomProperty(string ucID, PropertyCategory category);

        /// <summary>
        /// カスタムコンフィグプロパティの作成
        /// </summary>
        /// <param name="ucConfigIF"></param>
        /// <returns></returns>
        List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF);

        /// <summary>
        /// カスタムメソッドプロパティの作成
        /// </summary>
        /// <param name="ucProcessIF"></param>
        /// <returns></returns>
        List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF);

        /// <summary>
        /// カスタムステータスプロパティの作成
        /// </summary>
        /// <param name="ucControlIF"></param>
        /// <returns></returns>
        List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF);

        /// <summary>
        /// カスタムステータスプロパティの作成
        /// </summary>
        /// <param name="ucUnifiedControlIF"></param>
        /// <returns></returns>
        List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF);

        /// <summary>
        /// カスタムコマンドプロパティの作成
        /// </summary>
        /// <returns></returns>
        List<ICMProperty> CreateCustomCommand();

        /// <summary>
        /// オプションプロパティを作成
        /// </summary>
        /// <returns></returns>
        List<ICMProperty> CreateOptionalProperties();
    }
}
