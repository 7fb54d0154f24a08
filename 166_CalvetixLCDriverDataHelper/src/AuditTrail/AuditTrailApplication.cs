namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// To create audit trail string.
    /// </summary>
    public class AuditTrailApplication
    {
        /// <summary>
        /// Produces the wording of each entry; comparisons come from the comparator factory.
        /// </summary>
        private IAuditTextCreatorFactory _textCreatorFactory;
        private IParameterComparatorFactory _parameterComparatorFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailApplication"/> class.
        /// </summary>
        /// <param name="textCreatorFactory"><c>IAuditTextCreatorFactory</c> instance.</param>
        public AuditTrailApplication(IAuditTextCreatorFactory textCreatorFactory)
        {
            _textCreatorFactory = textCreatorFactory;
            // When no comparator factory is given, only Value is compared and units are ignored.
            _parameterComparatorFactory = new DefaultComparatorFactory();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditTrailApplication"/> class.
        /// </summary>
        /// <param name="textCreatorFactory"><c>IAuditTextCreatorFactory</c> instance.</param>
        /// <param name="parameterComparatorFactory">ParameterComparatorFactory</param>
        public AuditTrailApplication(IAuditTextCreatorFactory textCreatorFactory,
            IParameterComparatorFactory parameterComparatorFactory )
        {
            _textCreatorFactory = textCreatorFactory;
            _parameterComparatorFactory = parameterComparatorFactory;
        }

        /// <summary>
        /// Gets the AuditTrail string.
        /// </summary>
        /// <param name="oldReportData">old ReportData instance.</param>
        /// <param name="newReportData">new ReportData instance.</param>
        /// <returns>AuditTrail string</returns>
        public string GetAuditTrailString( ReportData oldReportData ,
            ReportData newReportData  )
        {
            ReportDiffCollectionFactory factory =
                new ReportDiffCollectionFactory(_textCreatorFactory,
                _parameterComparatorFactory);

            // Each call builds a new factory and diff set, so the text and XML forms are computed
            // independently from the same inputs.
            ReportDiffCollection diffColl = factory.Create(oldReportData, newReportData);

            // Returns the empty string when there are no diffs at all.
            return diffColl.ToReportString();
        }

        /// <summary>
        /// Gets AuditTrail XML.
        /// </summary>
        /// <param name="oldData">old data.</param>
        /// <param name="newData">newData.</param>
        /// <returns>AuditTrail XML.</returns>
        public string GetAuditTrailXML(ReportData oldData, ReportData newData)
        {
            ReportDiffCollectionFactory factory =
                new ReportDiffCollectionFactory(_textCreatorFactory,
                _parameterComparatorFactory);

            ReportDiffCollection diffColl = factory.Create(oldData, newData);

            return diffColl.ToXML();
        }
    }
}
