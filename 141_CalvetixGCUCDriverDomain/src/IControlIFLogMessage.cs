using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>Controlレイヤへログ書き込みを依頼するためのインターフェイスです。</summary>
    public interface IControlIFLogMessage
    {
        /// <summary>
        /// Controlレイヤへログ書き込みを依頼します。
        /// </summary>
        void LogMessage(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage);
    }
}
