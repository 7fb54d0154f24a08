/*
 * Builds the injection handler for a device that has an autosampler. Create first checks whether
 * the device control supports autosampling. If it does, it asks the injected factory for a DDK
 * inject handler, built from the injector info and device settings, and for a position-name
 * converter. It wraps both with the logger in a CMInjectHandler and registers that handler with
 * the autosampler as its missing-vial handler before returning it. Devices without autosampler
 * support get null, and nothing is registered.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// CMInjectHandlerを生成するファクトリ
    /// </summary>
    /// <remarks>オートインジェクタを持つデバイスに対して注入ハンドラを生成し、バイアル欠落ハンドラとして登録する</remarks>
    public class CMInjectHandlerFactory
    {
        #region Propery
        #endregion
        #region Constructor

        /// <summary>
        /// Set once by the constructor; each Create call uses it for both the DDK handler and the
        /// position-name converter.
        /// </summary>
        private IInjectHandlingInfoFactory _injectHandlingInfoFactory;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="injectHandlingInfoFactory">The injection handling info factory.</param>
        public CMInjectHandlerFactory(IInjectHandlingInfoFactory injectHandlingInfoFactory)
        {
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
        }
        #endregion Constructor

        /// <summary>
        /// Creates the specified ddk.
        /// </summary>
        /// <param name="ddk">The ddk.</param>
        /// <param name="ddkDevice">The DDK device.</param>
        /// <param name="packageKey">Type of the package.</param>
        /// <param name="deviceSettings">The device settings.</param>
        /// <param name="deviceControl">The device control.</param>
        /// <param name="logger">The logger.</param>
        /// <returns></returns>
        public CMInjectHandler Create(IDDK ddk, IDevice ddkDevice, string packageKey, IDeviceSettings deviceSettings,
            IDeviceControl deviceControl, DriverLogger logger)
        {
            IDeviceControlAutosampler deviceControlAutosampler = deviceControl as IDeviceControlAutosampler;

            //オートインジェクタがなければNULL
            if (deviceControlAutosampler == null)
            {
                // A device control that does not implement IDeviceControlAutosampler yields null,
                // so callers must be ready for no handler at all.
                return null;
            }

            //注入ハンドラ生成
            IUCInjectorInfo injectorInfo = deviceControlAutosampler.GetInjectorInfo();
            // This result can itself be null: the default factory returns null when no vial range
            // is found. It is passed into CMInjectHandler as is.
            IInjectHandler ddkHandler = _injectHandlingInfoFactory.CreateDDKInjectHandler(ddk, ddkDevice, injectorInfo,
                packageKey, deviceSettings);

            // 位置名変換クラス生成
            IInjectionInfoConverter converter = _injectHandlingInfoFactory.CreatePositionNameConverter(deviceSettings);

            CMInjectHandler handler = new CMInjectHandler(ddkHandler, converter, logger);
            // Registration happens before the return, so the handler is already attached to the
            // autosampler when the caller receives it.
            deviceControlAutosampler.SetMissingVialHandler(handler);
            return handler;
        }
    }
}
