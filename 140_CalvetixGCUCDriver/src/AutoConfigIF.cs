/*
 * Holds a device's auto-config state: default auto-config info and config data given at
 * construction, plus the current pair built when SetAutoConfigInfo receives XML. SetAutoConfigInfo
 * derives new info from the default through CreateChangedByXML, clears the current config, then
 * asks the derived class's CreateConfigData for new config data. GetDeviceInformation reports the
 * device ID and the XML of the current config, or of the default config when none exists.
 * FireDriverRequestEventHandler passes driver requests on to whoever subscribed to driverRequest.
 * Derived classes must supply CreateConfigData.
 */
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.GCGenericUI;
using Calvetix.GCGenericAuditTrail;


using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// Both type parameters are restricted to classes so that the as cast in SetAutoConfigInfo and
    /// the ?? fallback in GetDeviceInformation can be used on them.
    /// </summary>
    public abstract class AutoConfigIF<TypeAutoConfigInfo, TypeConfigData> : IUCAutoConfigControlIF
        where TypeAutoConfigInfo : class, IAutoConfigInfo
        where TypeConfigData : class, IConfigData
    {
        /// <summary>
        /// The default info is never replaced after construction, so each SetAutoConfigInfo call
        /// starts from it rather than from the previously applied _autoConfigInfo.
        /// </summary>
        private TypeAutoConfigInfo _defaultAutoConfigInfo = null;
        private TypeAutoConfigInfo _autoConfigInfo = null;
        /// <summary>
        /// _configData stays null until CreateConfigData returns, and GetDeviceInformation reports
        /// _defaultConfigData until then.
        /// </summary>
        private TypeConfigData _defaultConfigData = null;
        private TypeConfigData _configData = null;

        private GCInfrastructureServices.ILogger _logger = null;
        protected GCInfrastructureServices.ILogger Logger
        {
            get
            {
                return _logger;
            }
        }

        private string _deviceID = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="defaultAutoConfigInfo">自己設定情報の初期値</param>
        /// <param name="defaultConfigData">Config情報の初期値</param>
        /// <param name="deviceID">GetDeviceInformationで返すデバイスID</param>
        /// <param name="logger">ロガー</param>
        public AutoConfigIF(TypeAutoConfigInfo defaultAutoConfigInfo, TypeConfigData defaultConfigData, string deviceID, GCInfrastructureServices.ILogger logger)
        {
            _defaultAutoConfigInfo = defaultAutoConfigInfo;
            _defaultConfigData = defaultConfigData;
            _deviceID = deviceID;
            _logger = logger;
        }

        /// <summary>
        /// 自己設定情報からConfig情報を生成する（派生クラスで機器から読む）
        /// </summary>
        protected abstract TypeConfigData CreateConfigData(TypeAutoConfigInfo autoConfigInfo);

        #region IUCAutoConfigControlIF

        /// <summary>
        /// 自己設定情報を受け取り、Config情報を生成します。
        /// </summary>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            try
            {
                _logger.LogFunctionEnter(GCInfrastructureServices.ELogLevel.Debug);
                // If CreateChangedByXML returns an object that is not a TypeAutoConfigInfo, the as
                // cast yields null and that null is what CreateConfigData receives.
                _autoConfigInfo = _defaultAutoConfigInfo.CreateChangedByXML(xmlAutoConfigInfo) as TypeAutoConfigInfo;
                // A failed attempt leaves no config, so GetDeviceInformation falls back to the default.
                _configData = null;
                _configData = CreateConfigData(_autoConfigInfo);
            }
            finally
            {
                // Runs even when CreateConfigData throws, so the exit is logged while the
                // exception still reaches the caller.
                _logger.LogFunctionExit(GCInfrastructureServices.ELogLevel.Debug);
            }
        }

        /// <summary>
        /// デバイスIDと生成したConfig情報(なければ初期値)を返します。
        /// </summary>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // Both out arrays hold exactly one element each, which
            // CombinedAutoConfigIFElement.Create pairs by index.
            TypeConfigData configData = _configData ?? _defaultConfigData;
            deviceID = new string[] { _deviceID };
            autoConfigSettings = new string[] { configData.GetXmlValue() };
        }
        #endregion

        #region IUCAutoConfigControlIFBaseEvent

        /// <summary>
        /// UCドライバライブラリがコンテナアプリケーションにDriverRequestを渡すためのイベントです。
        /// </summary>
        public event DriverRequestEventHandler driverRequest;

        /// <summary>
        /// イベント発行関数です。
        /// </summary>
        public void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            _logger.LogFunctionEnter(GCInfrastructureServices.ELogLevel.Debug);
            // With no subscriber the request is only logged at Info level, and driverRequestList
            // comes back to the caller unchanged.
            if (this.driverRequest != null)
            {
                // Handlers get the list by ref and may replace it, and the caller then sees the
                // replacement.
                this.driverRequest(identifers, ref driverRequestList);
                _logger.LogFunctionExit(GCInfrastructureServices.ELogLevel.Debug);
            }
            else
            {
                _logger.LogMessage(GCInfrastructureServices.ELogLevel.Info, "DriverRequest event was null.");
            }
        }
        #endregion
    }
}
