/*
 * Builds the inject handler for a device control that acts as an autosampler. It takes a DDK
 * inject handler and a vial position converter from the info factory supplied at construction,
 * wraps them with the logger, and registers the result back on the autosampler as its missing-vial
 * handler. A device control without the autosampler interface gets null, so callers have to check
 * the result.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// CMInjectHanlderFactoryのデフォルト実装です。
	/// </summary>
	public class CMInjectHandlerFactory
	{
		private IInjectHandlingInfoFactory _injectHandlingInfoFactory;

		/// <summary>
		/// CMInjectHandlerFactoryのコントラクタです
		/// </summary>
		/// <param name="injectHandlingInfoFactory">注入器の情報を返すファクトリ</param>
		public CMInjectHandlerFactory(IInjectHandlingInfoFactory injectHandlingInfoFactory)
		{
			_injectHandlingInfoFactory = injectHandlingInfoFactory;
		}


		/// <summary>
		/// CMInjectHandlerを生成して返却するメソッドです
		/// </summary>
		/// <param name="ddk">CM-DDKインスタンス</param>
		/// <param name="ddkDevice">CM-DDKデバイスインスタンス</param>
		/// <param name="packageKey">パッケージキー</param>
		/// <param name="deviceSettings">Chromeleon-Masterから送られたデバイス設定</param>
		/// <param name="deviceControl">デバイスコントロールインスタンス</param>
		/// <param name="logger">ロガーインスタンス</param>
		/// <returns>生成したCMInjectHandler。オートサンプラでなければnull</returns>
		public CMInjectHandler Create(IDDK ddk, IDevice ddkDevice, string packageKey, IDeviceSettings deviceSettings, IDeviceControl deviceControl, DriverLogger logger)
		{
			// The type test alone decides the outcome: a device control that does not implement
			// the autosampler interface returns null before the info factory is ever called.
			var autoSampler = deviceControl as IDeviceControlAutosampler;
			if (autoSampler == null)
			{
				return null;
			}
			var injectorInfo = autoSampler.GetInjectorInfo();

			// The injector info read from the autosampler selects which injector's vial positions
			// and volumes the DDK handler is built from.
			var ddkInjetHandler = _injectHandlingInfoFactory.CreateDDKInjectHandler(ddk, ddkDevice, injectorInfo, packageKey, deviceSettings);

			var vialConverter = _injectHandlingInfoFactory.CreatePositionNameConverter(deviceSettings, packageKey);
			
			var retObject = new CMInjectHandler(ddkInjetHandler, vialConverter, logger);
			// Each call registers the newly created handler on the autosampler before returning
			// it, so the device control reports missing vials to this instance.
			autoSampler.SetMissingVialHandler(retObject);

			return retObject;
		}
	}
}
