/*
 * Hands out DefaultAuditTextCreator instances that all share the audit trail ID given to the
 * constructor, so only the title changes from one call to the next.
 */
namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// DefaultAuditTextCreatorインスタンスを生成する。
    /// </summary>
    public class DefaultAuditTextCreatorFactory : IAuditTextCreatorFactory
    {
        private string _auditTrailID;

        public DefaultAuditTextCreatorFactory(string auditTrailID)
        {
            this._auditTrailID = auditTrailID;
        }

        public IAuditTextCreator Get(string id, string title)
        {
            return new DefaultAuditTextCreator(_auditTrailID, title);
        }
    }
}
