/*
 * Converts objects of any type to and from XML files or strings with XmlSerializer, and each
 * method creates its own error logger. Failures inside the serialization steps are caught and
 * logged rather than thrown. Callers must therefore check for default(TObject), an empty string,
 * or a file that was not written.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    public class XMLStore
    {
        /// <summary>
        /// Returns default(TObject), which is null for classes, when the path is empty, the file is
        /// absent, or deserialization fails. These cases differ only in the logged level and
        /// message.
        /// </summary>
        public TObject Load<TObject>(string path)
        {
            DriverLogger logger = DriverLogger.CreateErrorLogger();

            if (string.IsNullOrEmpty(path))
            {
                logger.LogMessage(EAuditLevel.Error, "Empty path");
                return default(TObject);
            }

            if (!File.Exists(path))
            {
                // A missing file is logged only as a Warning, while an empty path is logged as an
                // Error.
                logger.LogMessage(EAuditLevel.Warning, "File not found:" + path);
                return default(TObject);
            }

            TObject targetObj = default(TObject);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                // The file is opened read-only, and the stream and reader are disposed even if
                // Deserialize throws.
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    using (XmlReader reader = XmlReader.Create(fileStream, settings))
                    {
                        // If the root element does not match TObject, XmlSerializer throws
                        // InvalidOperationException, which the catch turns into a default(TObject)
                        // result.
                        targetObj = (TObject)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogMessage(EAuditLevel.Error, "XML read error. ObjectType:" + typeof(TObject).ToString() + "Meassage:" + e.Message);
            }

            return targetObj;
        }

        /// <summary>
        /// Writes targetObject to path, creating missing parent folders first and replacing any
        /// existing file.
        /// </summary>
        public void Save<TObject>(TObject targetObject, string path)
        {
            DriverLogger logger = DriverLogger.CreateErrorLogger();

            if (string.IsNullOrEmpty(path))
            {
                logger.LogMessage(EAuditLevel.Error, "Empty path");
                return;
            }

            // A bare file name gives an empty directory path, for which no directory is
            // created.
            var dirPath = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add(String.Empty, String.Empty);
                Encoding enc = Encoding.UTF8;
                // Append is false, so an existing file is overwritten, and Encoding.UTF8 makes the
                // writer emit a byte-order mark.
                using (StreamWriter writer = new StreamWriter(path, false, enc))
                {
                    serializer.Serialize(writer, targetObject, ns);
                }
            }
            catch (Exception e)
            {
                logger.LogMessage(EAuditLevel.Error, "XML write error. ObjectType:" + typeof(TObject).ToString() + "Meassage:" + e.Message);
            }
        }

        public string ToXML<TObject>(TObject targetObj)
        {
            DriverLogger logger = DriverLogger.CreateErrorLogger();

            // A null object and a serialization failure both give an empty string, so the result
            // alone cannot tell the two apart.
            if (targetObj == null)
            {
                logger.LogMessage(EAuditLevel.Warning, "Object was null. ObjectType:" + typeof(TObject).ToString() + "\r\n");
                return string.Empty;
            }

            string xmlString = string.Empty;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlTextWriter writer = new XmlTextWriter(stringWriter))
                    {
                        writer.Formatting = System.Xml.Formatting.Indented;
                        serializer.Serialize(writer, targetObj);
                        // The XML declaration says utf-16 because a StringWriter reports UTF-16 as
                        // its encoding.
                        xmlString = stringWriter.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike Load and Save, this passes the exception object itself to the logger
                // instead of appending e.Message to the text.
                logger.LogMessage(EAuditLevel.Error, "XML write error. ObjectType:" + typeof(TObject).ToString() + "\r\n", e);
            }

            return xmlString;
        }

        public TObject ToObject<TObject>(string xmlString)
        {
            DriverLogger logger = DriverLogger.CreateErrorLogger();

            // Null or empty text returns default(TObject) with a Warning, while malformed text
            // fails inside the try and returns default(TObject) with an Error.
            if (string.IsNullOrEmpty(xmlString))
            {
                logger.LogMessage(EAuditLevel.Warning, "Empty XML. ObjectType:" + typeof(TObject).ToString() + "\r\n");
                return default(TObject);
            }

            TObject targetObj = default(TObject);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                using (StringReader stringReader = new StringReader(xmlString))
                {
                    using (XmlTextReader reader = new XmlTextReader(stringReader))
                    {
                        // A DOCTYPE makes the reader throw, and the null resolver stops external
                        // resources from being fetched; the catch below handles both failures.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.XmlResolver = null;
                        targetObj = (TObject)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogMessage(EAuditLevel.Error, "XML read error. ObjectType:" + typeof(TObject).ToString() + "\r\n", e);
            }

            return targetObj;
        }
    }
}
