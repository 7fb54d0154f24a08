/*
 * Adds HSS-specific notifications on top of the APC parent interface.
 */
namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 親オブジェクトへのアクセス インターフェース
    /// </summary>
    public interface IParentConfigHSS : IParentConfigAPC , IParentConfig
    {
        void NotifyTransferLineType(EExtHSSTransferLineType transferLineType);
        /// <summary>
        /// The pressure value is passed in the same call as its enable flag.
        /// </summary>
        void NotifyNeedleCheckGasPressure(bool enabled, double pressure);
    }
}
