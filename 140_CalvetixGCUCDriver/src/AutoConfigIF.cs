using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UCOperationInterfaces;

using Calvetix.GCGenericUI;
using Calvetix.GCGenericAuditTrail;


using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// Generic auto-configuration wrapper. Both type parameters must be reference types, so their
    /// fields can start as null.
    /// </summary>
    public class AutoConfigIF<TypeAutoConfigInfo, TypeConfigData> : IUCAutoConfigControlIF
        where TypeAutoConfigInfo : class, IAutoConfigInfo
        where TypeConfigData : class, IConfigData
    {
        private TypeAutoConfigInfo _defaultAutoConfigInfo = null;
        private TypeAutoConfigInfo _autoConfigInfo = null;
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
            // The exit log is written only when a handler ran. The null-handler path logs at Info
            // instead, so the call still shows up in the log.
            _logger.LogFunctionEnter(GCInfrastructureServices.ELogLevel.Debug);
            if (this.driverRequest != null)
            {
                // The handlers can replace driverRequestList through the ref parameter, and the
                // caller sees that change.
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
