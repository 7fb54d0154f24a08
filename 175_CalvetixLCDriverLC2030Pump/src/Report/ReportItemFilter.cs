using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// Filters key value which the report should be / should not be shown.
    /// </summary>
    /// <remarks>
    /// <list type="definition">
    ///     <item>
    ///     <term>PumpDriver</term>
    ///     <description>The modules for high pressure gradient system that generates solvent flow.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class ReportItemFilter : IReportItemFilter
    {
        private MethodData _method;
        private PumpProperty _property;
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportItemFilter"/> class.
        /// </summary>
        /// <param name="method">Method data that has parameters are referred by item filter.</param>
        public ReportItemFilter(MethodData method)
        {
            _method = method;
            // Built once from the method's configuration so the Channel check below reads the same
            // configuration as the method.
            _property = new PumpProperty(_method.ConfigurationXml, _method);
         }


        /// <summary>
        /// Determines whether the replacement time of 100% concentration should be shown in methods report.
        /// </summary>
        /// <param name="rcKeyValueID">Command key value ID.</param>
        /// <returns>Determines key value which is targeted on the report.</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            // Unknown IDs are shown by default; only the listed IDs can be hidden.
            switch (rcKeyValueID)
            {
                case "InitConcReplacementTime":
                    // The replacement time only means something when initial concentration
                    // replacement is enabled.
                    return _method.InitConcReplacement;

                case "CurveB":
                case "CurveC":
                case "CurveD":
                case "PercentB":
                case "PercentC":
                case "PercentD":
                    // Solvent B, C and D concentrations and curves apply only to gradient
                    // operation, so isocratic reports omit them.
                    return _method.OperationMode == EnumPumpMode.LPGE;

                case "StopTime":
                    // Stop time visibility is a global optional setting, not a per-method one.
                    return OptionalSettings.Settings.MethodStopTimeEnabled;

                case "LPGEMode":
                    return _method.OperationMode == EnumPumpMode.LPGE;

                case "Channel":
                    // Channel is shown only on MTS configurations.
                    return _property.IsMTS;

                default:
                    return true;
            }
        }
    }
}
