namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A factory class which can create <c>DefaultAuditTextCreator</c> instance.
    /// </summary>
    public class DefaultAuditTextCreatorFactory : IAuditTextCreatorFactory
    {
        private string _auditTrailID;


        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultAuditTextCreatorFactory"/> class.
        /// </summary>
        /// <param name="auditTrailID">The audit trail ID.</param>
        public DefaultAuditTextCreatorFactory(string auditTrailID)
        {
            _auditTrailID = auditTrailID;
        }

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="title">The title.</param>
        /// <returns></returns>
        public IAuditTextCreator Get(string id, string title)
        {
            // The id argument is ignored. Every creator shares the factory's audit trail ID and
            // differs only by title.
            return new DefaultAuditTextCreator(_auditTrailID, title);
        }
    }
}
