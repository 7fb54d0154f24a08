/*
 * Reads and writes system check report data as XML, either through files (Load, Save) or through
 * strings (Parse, Serialize). Each method builds its own ApplicationSystemCheckReportSerializer,
 * so calls share no state and need no set order. Load logs a warning and returns null when the
 * directory or file is missing, and Parse does the same for the one exception type it catches.
 * Every other exception reaches the caller. Save and Serialize register an empty
 * prefix-to-namespace pair so the output root carries no extra namespace declarations.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Serializers.ApplicationSystemCheckReport;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// システムチェックレポートデータ XML処理用ヘルパークラス
    /// </summary>
    public class ApplicationSystemCheckReportHelper
    {
        /// <summary>
        /// ファイルからシステムチェックレポートデータを読み込みます
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        public static ApplicationSystemCheckReport Load(string fileName)
        {
            try
            {
                XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
                // FileShare.Read lets other readers open the file at the same time but refuses
                // writers while this stream is open.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return (ApplicationSystemCheckReport)serializer.Deserialize(fs);
                }
            }
            catch (DirectoryNotFoundException e)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to load systemcheck report data. " + e.Message);
                return null;
            }
            catch (FileNotFoundException e)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to load systemcheck report data. " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// ファイルにシステムチェックレポートデータを保存します
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="report">データ</param>
        public static bool Save(string fileName, ApplicationSystemCheckReport report)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xmlns:xsi and xmlns:xsd attributes.
            xsn.Add(string.Empty, string.Empty);
            // Encoding.UTF8 makes the StreamWriter write a byte order mark at the start of the
            // file, unlike the BOM-less encoding used in Serialize.
            var encoding = Encoding.UTF8;
            // The false argument overwrites an existing file instead of appending to it.
            using (StreamWriter sw = new StreamWriter(fileName, false, encoding))
            {
                serializer.Serialize(sw, report, xsn);
            }
            // Failures surface as exceptions, so reaching this line means the write completed.
            return true;
        }

        /// <summary>
        /// Xmlからシステムチェックレポートデータを解析し、生成します
        /// </summary>
        /// <param name="xml">Xmlファイルデータ</param>
        /// <returns>データ</returns>
        public static ApplicationSystemCheckReport Parse(string xml)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            try
            {
                // The string is turned into UTF-8 bytes so the serializer can read it as a stream.
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    return (ApplicationSystemCheckReport)serializer.Deserialize(ms);
                }
            }
            catch (FileNotFoundException e)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "Failed to parse systemcheck report data. " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// システムチェックレポートをシリアライズします
        /// </summary>
        /// <param name="report">レポートデータ</param>
        /// <returns>シリアライズされた文字列</returns>
        public static string Serialize(ApplicationSystemCheckReport report)
        {
            XmlSerializer serializer = new ApplicationSystemCheckReportSerializer();
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add(string.Empty, string.Empty);
            using (MemoryStream ms = new MemoryStream())
            {
                // No byte order mark, so the returned string does not begin with U+FEFF.
                var encoding = new UTF8Encoding(false);
                using (StreamWriter sw = new StreamWriter(ms, encoding))
                {
                    serializer.Serialize(sw, report, xsn);
                    // Line breaks are stripped to give a single-line string, but indentation
                    // spaces stay: with a newline of "\r\n", "<a>\r\n  <b />" becomes "<a>  <b
                    // />".
                    return encoding.GetString(ms.ToArray()).Replace(Environment.NewLine, "");
                }
            }
        }
    }
}
