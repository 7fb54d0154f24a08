/*
 * Converts system check report data to and from XML with the report type's shared XmlSerializer,
 * either through a file (Load, Save) or through a string (Parse, Serialize). Both readers use the
 * same reader settings, which ignore DTDs and resolve no external resources. Both writers drop the
 * default xsi and xsd namespace declarations by registering an empty prefix mapping.
 */
namespace Calvetix.LCDriver.LCBase
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.Logger;
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public class SystemCheckReportHelper
    {
        /// <summary>
        /// DtdProcessing.Ignore skips any DOCTYPE instead of throwing, and a null resolver stops
        /// external files or URLs from being fetched while reading.
        /// </summary>
        private static XmlReaderSettings CreateSafeReaderSettings()
        {
            return new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Ignore,
                XmlResolver = null
            };
        }

        public static Calvetix.LCDriver.CommonData.SystemCheckReportData Load(string fileName)
        {
            try
            {
                XmlSerializer serializer = Calvetix.LCDriver.CommonData.SystemCheckReportData.Serializer;
                // FileShare.Read lets other readers open the file at the same time but blocks
                // writers while it is open.
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlReader reader = XmlReader.Create(stream, CreateSafeReaderSettings()))
                {
                    return (Calvetix.LCDriver.CommonData.SystemCheckReportData)serializer.Deserialize(reader);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // A missing file or folder is logged and gives null, so callers must handle a null
                // report. Other errors, such as malformed XML, propagate.
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck report data. " + ex.Message);
                return null;
            }
            catch (FileNotFoundException ex)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck report data. " + ex.Message);
                return null;
            }
        }

        public static bool Save(string fileName, Calvetix.LCDriver.CommonData.SystemCheckReportData report)
        {
            XmlSerializer serializer = Calvetix.LCDriver.CommonData.SystemCheckReportData.Serializer;

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding
            // xmlns:xsi and xmlns:xsd to the root element.
            namespaces.Add(string.Empty, string.Empty);

            // Encoding.UTF8 writes a byte order mark at the start of the file. Append is false, so
            // any existing file is replaced.
            Encoding encoding = Encoding.UTF8;
            using (StreamWriter writer = new StreamWriter(fileName, false, encoding))
            {
                serializer.Serialize(writer, report, namespaces);
            }

            // Always true when reached, because any failure comes out as an exception instead.
            return true;
        }

        public static Calvetix.LCDriver.CommonData.SystemCheckReportData Parse(string xml)
        {
            XmlSerializer serializer = Calvetix.LCDriver.CommonData.SystemCheckReportData.Serializer;
            try
            {
                // The string is turned into UTF-8 bytes so it can go through the same XmlReader
                // settings as Load. Malformed XML throws from Deserialize to the caller.
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                using (XmlReader reader = XmlReader.Create(stream, CreateSafeReaderSettings()))
                {
                    return (Calvetix.LCDriver.CommonData.SystemCheckReportData)serializer.Deserialize(reader);
                }
            }
            catch (FileNotFoundException ex)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to parse systemcheck report data. " + ex.Message);
                return null;
            }
        }

        public static string Serialize(Calvetix.LCDriver.CommonData.SystemCheckReportData report)
        {
            XmlSerializer serializer = Calvetix.LCDriver.CommonData.SystemCheckReportData.Serializer;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            using (MemoryStream outStream = new MemoryStream())
            {
                // No byte order mark is written, so the returned string does not begin with an
                // invisible BOM character.
                Encoding encoding = new UTF8Encoding(false);
                using (StreamWriter tw = new StreamWriter(outStream, encoding))
                {
                    serializer.Serialize(tw, report, namespaces);
                    // Every NewLine sequence is removed, including any inside element text, which
                    // gives a one-line string. Any indentation between elements is kept.
                    return encoding.GetString(outStream.ToArray()).Replace(Environment.NewLine, "");
                }
            }
        }
    }
}
