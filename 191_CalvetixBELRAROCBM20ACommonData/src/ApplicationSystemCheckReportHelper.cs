/*
 * Converts an ApplicationSystemCheckReport to and from XML, either as a file (Load and Save) or as
 * an in-memory string (Parse and Serialize). Each static method builds its own
 * ApplicationSystemCheckReportSerializer, so calls share no state and need no set order. Load
 * turns a missing file or folder into a logged warning and a null result, and callers must check
 * for null.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.ApplicationSystemCheckReport;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// ApplicationSystemCheckReport Helper
    /// </summary>
    public class ApplicationSystemCheckReportHelper
    {
        #region Public Method
        /// <summary>
        /// Load Application SystemCheck File.
        /// </summary>
        /// <param name="fileName">File Name.</param>
        /// <returns>Application SystemCheck</returns>
        public static ApplicationSystemCheckReport Load(string fileName)
        {
            try
            {
                XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
                // FileShare.Read lets other readers keep the report open while it is deserialized.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return (ApplicationSystemCheckReport)serializer.Deserialize(fs);
                }
            }
            catch (DirectoryNotFoundException expt)
            {
                // Only a missing directory or file is caught here; any other exception, including
                // one from Deserialize, reaches the caller.
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to load systemcheck report data. " + expt.Message);
                return null;
            }
            catch (FileNotFoundException expt)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to load systemcheck report data. " + expt.Message);
                return null;
            }
        }
        /// <summary>
        /// Save Application SystemCheck File.
        /// </summary>
        /// <param name="fileName">File Name.</param>
        /// <param name="report">Application SystemCheck.</param>
        /// <returns>Success:true Failed:false</returns>
        public static bool Save(string fileName, ApplicationSystemCheckReport report)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding its
            // default xmlns:xsi and xmlns:xsd declarations to the root element.
            xmlSerializerNamespaces.Add(string.Empty, string.Empty);
            Encoding enc = Encoding.UTF8;
            // Passing false overwrites any existing file instead of appending, and Encoding.UTF8
            // writes a byte order mark at the start.
            using (StreamWriter sw = new StreamWriter(fileName, false, enc))
            {
                serializer.Serialize(sw, report, xmlSerializerNamespaces);
            }
            // Success is always reported as true; a write failure is thrown rather than returned
            // as false.
            return true;
        }
        /// <summary>
        /// Parse Application SystemCheck Xml String.
        /// </summary>
        /// <param name="xml">Application SystemCheck Xml String.</param>
        /// <returns>Application SystemCheck.</returns>
        public static ApplicationSystemCheckReport Parse(string xml)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            try
            {
                Encoding enc = Encoding.UTF8;
                // The string is encoded to UTF-8 bytes so the serializer reads it the same way as
                // a file stream.
                using (MemoryStream ms = new MemoryStream(enc.GetBytes(xml)))
                {
                    return (ApplicationSystemCheckReport)serializer.Deserialize(ms);
                }
            }
            catch (FileNotFoundException expt)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to parse systemcheck report data. " + expt.Message);
                return null;
            }
        }
        /// <summary>
        /// Serialize Application SystemCheck Report.
        /// </summary>
        /// <param name="report">Application SystemCheck.</param>
        /// <returns>Application SystemCheck Xml String.</returns>
        public static string Serialize(ApplicationSystemCheckReport report)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            XmlSerializerNamespaces xmlSerializerNamespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
            xmlSerializerNamespaces.Add(string.Empty, string.Empty);
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing false to UTF8Encoding omits the byte order mark, so the returned string
                // does not begin with an invisible U+FEFF.
                Encoding enc = new UTF8Encoding(false);
                using (StreamWriter sw = new StreamWriter(ms, enc))
                {
                    serializer.Serialize(sw, report, xmlSerializerNamespaces);
                    // Only Environment.NewLine sequences are removed, giving one line of XML; the
                    // indentation spaces after each break stay in the string.
                    return enc.GetString(ms.ToArray()).Replace(Environment.NewLine, "");
                }
            }
        }
        #endregion Public Method
    }
}
