/*
 * Turns report XML into indented plain text. Format deserializes the XML into a ReportType and
 * writes the top-level parameters, then the sections, then the tables. AppendSection calls itself
 * for nested sections and uses AppendParameters and AppendTable for their contents. Each table
 * goes to the ITableFormatter registered for its ID, or to DefaultTableFormatter. Empty input, XML
 * that does not match ReportType, and any exception all give an empty string after logging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

using System.Xml;
using System.Xml.Schema;

namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    using System.Xml.Serialization;

    public class ReportFormatter
    {
        /// <summary>
        /// Indent, name, value and unit with a space before the unit. For example, depth 0 with
        /// Flow, 1.0, mL/min gives "\tFlow: 1.0 mL/min".
        /// </summary>
        static string format = "{0}{1}: {2} {3}";
        private string _reportTypeXML;
        private ITableFormatter _defaultTableFormatter = new DefaultTableFormatter();
        /// <summary>
        /// Keyed by table ID. AppendTable calls ContainsKey on it, so a null dictionary throws as
        /// soon as the report has a table, and Format then returns "".
        /// </summary>
        private Dictionary<string, ITableFormatter> _tableFomatterDictionary;

        private readonly DriverLogger _logger;

        public ReportFormatter(string report, Dictionary<string, ITableFormatter> tableFomatterDictionary)
        {
            _reportTypeXML = report;
            _tableFomatterDictionary = tableFomatterDictionary;
            _logger = new DriverLogger(this, string.Empty);
            
        }
        public string Format()
        {
            if (string.IsNullOrEmpty(_reportTypeXML))
            {
                _logger.LogMessage(EAuditLevel.Debug, "IsNullOrEmpty(_reportTypeXML) is true. Return empty.");
                _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.");

                return "";
            }
            
            XmlReaderSettings settings = new XmlReaderSettings();

            try
            {
                var reader = XmlReader.Create(new StringReader(_reportTypeXML), settings);

                var serializer = new XmlSerializer(typeof(ReportType));

                // Checks that the root element is one ReportType can be read from. The same reader
                // is then passed to Deserialize.
                if (!serializer.CanDeserialize(reader))
                {
                    _logger.LogMessage(EAuditLevel.Debug, "Failed to deserialize reportXML.");
                    _logger.Trace(_reportTypeXML);
                    _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.");

                    return "";
                }
                var reportType = serializer.Deserialize(reader) as ReportType;
                var builder = new StringBuilder();
                // Top-level parameters are written at depth 0 (one tab), and top-level sections
                // and tables at depth 1 (two tabs).
                int nextDepth = 0;

                // The output order is always parameters, sections, tables, whatever their order in
                // the XML.
                if (reportType.Parameter != null)
                {
                    AppendParameters(nextDepth, reportType.Parameter, builder);
                }

                if (reportType.Section != null)
                {
                    AppendSection(nextDepth + 1, reportType.Section, builder);
                }

                if (reportType.Table != null)
                {
                    AppendTable(nextDepth + 1, reportType.Table, builder);
                }

                return builder.ToString();
            }
            catch(Exception e)
            {
                _logger.LogMessage(EAuditLevel.Debug, "Exception occurred at Format() method", e);
                _logger.LogMessage(EAuditLevel.Error, "ReportXML is not correct.",e);
                
                return "";
            }
        }

        private static void AppendParameters(int nestDepth, ParameterType[] parameterTypeList, StringBuilder builder)
        {
            // The indent is one tab plus one per depth, matching DefaultTableFormatter's indent
            // for the same depth.
            StringBuilder addIndex = new StringBuilder("\t");

            for (int i = 0; i < nestDepth; i++)
            {
                addIndex.Append("\t");
            }

            foreach (var param in parameterTypeList)
            {
                builder.AppendLine(string.Format(format, addIndex, param.Name, param.Value, param.Unit));
            }
        }

        private void AppendSection(int nestDepth, SectionType[] sectionTypeList, StringBuilder builder)
        {
            StringBuilder addIndex = new StringBuilder("\t");

            for (int i = 0; i < nestDepth; i++)
            {
                addIndex.Append("\t");
            }

            // Each section name is written at its own depth, and its parameters, subsections and
            // tables one level deeper, so the indent grows with nesting.
            foreach (var section in sectionTypeList)
            {
                builder.AppendLine(addIndex + section.Name);

                if (section.Parameter != null)
                {
                    AppendParameters(nestDepth + 1, section.Parameter, builder);
                }

                if (section.Section != null)
                {
                    AppendSection(nestDepth + 1, section.Section, builder);
                }

                if (section.Table != null)
                {
                    AppendTable(nestDepth + 1, section.Table, builder);
                }
            }
        }

        private void AppendTable(int nestDepth, TableType[] tableList, StringBuilder builder)
        {
            foreach (TableType table in tableList)
            {
                // Append is used instead of AppendLine because the formatters end their own lines.
                // An ID with no entry falls back to the default formatter.
                if (_tableFomatterDictionary.ContainsKey(table.ID))
                {
                    builder.Append(_tableFomatterDictionary[table.ID].FormatTableType(nestDepth, table));
                } 
                else
                {
                    builder.Append(_defaultTableFormatter.FormatTableType(nestDepth, table));
                }
            }
        }        
    }
}
