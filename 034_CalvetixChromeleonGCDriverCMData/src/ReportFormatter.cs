/*
 * Turns report XML into indented plain text. The XML is deserialized into a ReportType tree, and
 * at each level parameters, then sections, then tables are written, with one more tab per level of
 * nesting. Each table goes to the formatter stored under its ID in the supplied dictionary, or to
 * DefaultTableFormatter when the ID has no entry. Any failure is logged and yields an empty string
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    public class ReportFormatter
    {
        private string _reportTypeXML;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Keys are table IDs. The dictionary is held by reference, so entries the caller adds
        /// later are seen by later Format calls.
        /// </summary>
        private Dictionary<string, ITableFormatter> _tableFomatterDictionary;

        private ITableFormatter _defaultTableFormatter = new DefaultTableFormatter(); 

        public ReportFormatter(string report, Dictionary<string, ITableFormatter> tableFomatterDictionary)
        {
            _reportTypeXML = report;
            _tableFomatterDictionary = tableFomatterDictionary;
            _logger = DriverLogger.CreateErrorLogger();
        }

        public string Format()
        {


            // Empty input is logged as an Error entry and a Message entry and returns an empty
            // string.
            if (string.IsNullOrEmpty(_reportTypeXML))
            {
                _logger.LogMessage(EAuditLevel.Error, "IsNullOrEmpty(_reportTypeXML) is true. Return empty.");
                _logger.LogMessage(EAuditLevel.Message, "ReportXML is not correct.");
                return "";
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            try
            {
                var stringReader = new StringReader(_reportTypeXML);
                var xmlReader = XmlReader.Create(stringReader, settings);
                var serializer = new XmlSerializer(typeof(ReportType));
                // CanDeserialize only checks that the root element matches ReportType. Errors in
                // the content surface later as exceptions, which the catch below handles.
                if (!serializer.CanDeserialize(xmlReader))
                {
                    _logger.LogMessage(EAuditLevel.Error, "Failed to deserialize reportXML.");
                    _logger.Trace(_reportTypeXML);
                    _logger.LogMessage(EAuditLevel.Message, "ReportXML is not correct.");
                    return "";
                }

                var reportType = serializer.Deserialize(xmlReader) as ReportType;

                var builder = new StringBuilder();
                var nestDepth = 0;

                // Top-level parameters use depth 0, which gives one tab, while top-level sections
                // and tables start at depth 1, which gives two tabs.
                if (reportType.Parameter != null)
                {
                    AppendParameters(nestDepth, reportType.Parameter, builder);
                }

                if (reportType.Section != null)
                {
                    AppendSection(nestDepth + 1, reportType.Section, builder);
                }

                if (reportType.Table != null)
                {
                    AppendTable(nestDepth + 1, reportType.Table, builder);
                }

                return builder.ToString();

            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, "Exception occured at Format() method", ex);
                _logger.LogMessage(EAuditLevel.Message, "ReportXML is not correct.", ex);
                return "";
            }
        }

        /// <summary>
        /// Prefix, name, value and unit, joined by a colon and spaces: one tab, Flow, 1.2 and mL
        /// give a tab then "Flow: 1.2 mL". A null unit leaves a trailing space.
        /// </summary>
        private static string format = "{0}{1}: {2} {3}";

        /// <summary>
        /// The prefix has nestDepth + 1 tabs, the same rule that sections and the default table
        /// formatter use.
        /// </summary>
        private static void AppendParameters(int nestDepth, ParameterType[] parameterTypeList, StringBuilder builder)
        {
            var prefix = new StringBuilder("\t");
            for (var i = 0; i < nestDepth; i++)
            {
                prefix.Append("\t");
            }

            foreach (var parameterType in parameterTypeList)
            {
                builder.AppendLine(string.Format(format, prefix, parameterType.Name, parameterType.Value, parameterType.Unit));
            }
        }

        /// <summary>
        /// Writes each section name at this depth, then its parameters, subsections and tables one
        /// level deeper, recursing for nested sections. Example: a top-level section at depth 1
        /// prints its name after two tabs and its parameters after three.
        /// </summary>
        private void AppendSection(int nestDepth, SectionType[] sectionTypeList, StringBuilder builder)
        {
            var prefix = new StringBuilder("\t");
            for (var i = 0; i < nestDepth; i++)
            {
                prefix.Append("\t");
            }
            foreach (var sectionType in sectionTypeList)
            {
                builder.AppendLine(prefix + sectionType.Name);

                if (sectionType.Parameter != null)
                {
                    AppendParameters(nestDepth + 1, sectionType.Parameter, builder);
                }

                if (sectionType.Section != null)
                {
                    AppendSection(nestDepth + 1, sectionType.Section, builder);
                }

                if (sectionType.Table != null)
                {
                    AppendTable(nestDepth + 1, sectionType.Table, builder);
                }
            }
        }

        private void AppendTable(int nestDepth, TableType[] tableList, StringBuilder builder)
        {
            foreach (var tableType in tableList)
            {
                // The dictionary and every table ID must be non-null. Otherwise ContainsKey throws
                // and Format returns an empty string.
                if (_tableFomatterDictionary.ContainsKey(tableType.ID))
                {
                    builder.Append(_tableFomatterDictionary[tableType.ID].FormatTableType(nestDepth, tableType));
                }
                else
                {
                    builder.Append(_defaultTableFormatter.FormatTableType(nestDepth, tableType));
                }
            }
        }
    }
}
