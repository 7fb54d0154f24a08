using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Interface which provides the report format for displaying a string array.
    /// </summary>
    public interface IReportFormat {
        /// <summary>
        /// Gets a formatted string from array of string. 
        /// </summary>
        /// <param name="elementCollection">List of string.</param>
        /// <returns>Contents that formatted.</returns>
        string GetReportLine(List<ReportStringValue> elementCollection);
    }

    /// <summary>
    /// An interface to create report texts. 
    /// </summary>
    public interface ITextReportCreator {
        /// <summary>
        /// Gets one report text.
        /// </summary>
        /// <returns>Report text to be shown by UI control</returns>
        string GetReportText();

        /// <summary>
        /// Gets report order.
        /// </summary>
        /// <returns>Order number</returns>
        int GetOrder();
    }
}
