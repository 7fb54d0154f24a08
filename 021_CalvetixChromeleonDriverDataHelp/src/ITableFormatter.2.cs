using System;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;

namespace Calvetix.ChromeleonDriver.DataHelper
{
    /// <summary>
    /// Interface class to convert the report in the XML format into the report in the table format.
    /// </summary>
    public interface ITableFormatter
    {
        /// <summary>
        /// Convert the report in the XML format into the report in the text format.
        /// </summary>
        string FormatTableType(int nestDepth, TableType tableType);
    }
}
