using System.Collections.Generic;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ReportFormat of the section shown while the sampler is not in use: its only line is the
    /// "not using" title, whatever elements are passed.
    /// </summary>
    class SectionTitleFormatNull : IReportFormat
    {
        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            return ReportResource.Title_NotUsing;
        }
    }
}
