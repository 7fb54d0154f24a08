/*
 * Turns a report held as XML into indented plain text. The constructor keeps the XML and a table
 * formatter dictionary keyed by table ID. Format deserializes the XML into a ReportType and writes
 * the root's parameters, then its sections, then its tables. AppendSection recurses so that each
 * nested level sits one tab deeper. Any failure is logged and gives an empty string.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.DataHelper
{
    /// <summary>
    /// summary for defaul fomatter
    /// </summary>
    public class ReportFormatter
    {

        /// <summary>
        /// The slots are indent, name, value and unit. Example: depth 0, Name "Flow", Value "1.0",
        /// Unit "mL/min" gives a tab followed by "Flow: 1.0 mL/min".
        /// </summary>
        private static string format = "{0}{1}: {2} {3}";
        private string _reportTypeXML;
        /// <summary>
        /// AppendTable looks table IDs up here. A null dictionary or a table with a null ID throws
        /// there, and Format catches it and returns an empty string.
        /// </summary>
        private Dictionary<string, ITableFormatter> _tableFomatterDictionary;
        readonly DriverLogger _logger;

        private ITableFormatter _defaultTableFormatter = new DefaultTableFormatter();

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="report">Report string in the XML format</param>
        /// <param name="tableFomatterDictionary">Table formatter dictionary with the table ID as key and table format as value.</param>
        public ReportFormatter(string report, Dictionary<string, ITableFormatter> tableFomatterDictionary)
        {
            _reportTypeXML = report;
            _tableFomatterDictionary = tableFomatterDictionary;
            this._logger = new DriverLogger(this, "");
        }

        /// <summary>
        /// Convert the report in the XML format into the report in the text format.
        /// </summary>
        public string Format()
        {
            // Null or empty XML is logged and gives an empty string, without being parsed.
            if (String.IsNullOrEmpty(_reportTypeXML))
            {
                _logger.LogMessage(EAuditLevel.Debug, "IsNullOrEmpty(_reportTypeXML) is true. Return empty.");
                _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.");
                return String.Empty;
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            try
            {
                StringReader sr = new StringReader(_reportTypeXML);

                XmlReader reader = XmlReader.Create(sr, settings);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportType));


                // Checks the root element against the one ReportType expects before it
                // deserializes.
                if (xmlSerializer.CanDeserialize(reader) == false)
                {
                    _logger.LogMessage(EAuditLevel.Debug, "Failed to deserialize reportXML.");
                    _logger.Trace(_reportTypeXML);
                    _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.");
                    return String.Empty;
                }

                object oSection = xmlSerializer.Deserialize(reader);
                ReportType reportRoot = oSection as ReportType;

                StringBuilder builder = new StringBuilder();

                // The root's own Name is never written. Its parameters start at depth 0, which
                // still means one tab.
                int nestDepth = 0;
                if (reportRoot.Parameter != null)
                {
                    AppendParameters(nestDepth, reportRoot.Parameter, builder);
                }

                if (reportRoot.Section != null)
                {
                    AppendSection(nestDepth, reportRoot.Section, builder);
                }
                if (reportRoot.Table != null)
                {
                    AppendTable(nestDepth, builder, reportRoot.Table);
                }

                return builder.ToString();
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Debug, "Exception occured at Format() method", e);
                _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.", e);
                return String.Empty;
            }
        }

        /// <summary>
        /// The indent is nestDepth + 1 tabs, so depth 0 gives one tab and depth 1 gives two.
        /// </summary>
        private static void AppendParameters(int nestDepth, ParameterType[] parameterTypeList, StringBuilder builder)
        {
            StringBuilder spaces = new StringBuilder("\t");
            for (int i = 0; i < nestDepth; i++)
            {
                spaces.Append("\t");
            }

            foreach (ParameterType p in parameterTypeList)
            {
                builder.AppendLine(String.Format(format, spaces, p.Name, p.Value, p.Unit));
            }
        }

        /// <summary>
        /// Each section heading is written at nestDepth + 1 tabs and its contents at nestDepth + 2.
        /// Example: a top-level section "Pump" appears as one tab plus "Pump", and its parameters
        /// appear under it with two tabs. Within a section the order is parameters, then
        /// subsections, then tables.
        /// </summary>
        private void AppendSection(int nestDepth, SectionType[] sectionTypeList, StringBuilder builder)
        {

            StringBuilder spaces = new StringBuilder("\t");
            for (int i = 0; i < nestDepth; i++)
            {
                spaces.Append("\t");
            }


            foreach (SectionType s in sectionTypeList)
            {
                builder.AppendLine(spaces + s.Name);

                if (s.Parameter != null)
                {
                    AppendParameters(nestDepth + 1, s.Parameter, builder);
                }

                if (s.Section != null)
                {
                    AppendSection(nestDepth + 1, s.Section, builder);
                }

                if (s.Table != null)
                {
                    AppendTable(nestDepth + 1, builder, s.Table);
                }
            }
        }

        /// <summary>
        /// Tables receive the raw nestDepth, so each table formatter sets its own indent. Output is
        /// added with Append rather than AppendLine, so line breaks come from the formatter. A
        /// table whose ID is not in the dictionary uses DefaultTableFormatter.
        /// </summary>
        private void AppendTable(int nestDepth, StringBuilder builder, TableType[] tableList)
        {
            foreach (TableType t in tableList)
            {
                if (_tableFomatterDictionary.ContainsKey(t.ID))
                {
                    builder.Append(_tableFomatterDictionary[t.ID].FormatTableType(nestDepth, t));
                }
                else
                {
                    builder.Append(_defaultTableFormatter.FormatTableType(nestDepth, t));
                }
            }
        }
    }
}
