/*
 * Converts objects to and from XML with XmlSerializer, either through files (Load, Save) or
 * through strings (ToXML, ToObject). Empty input, missing files and serializer exceptions are
 * logged through a DriverLogger named after this type and the instrument name. The method then
 * returns default(TObject) or an empty string, or simply returns.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    /// <summary>
    /// xmlを処理するクラス
    /// </summary>
    public class XMLStore
    {
        /// <summary>
        /// Used only to name the logger; the parameterless constructor gives a logger name ending
        /// in "_".
        /// </summary>
        private String _instrumentName = String.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instrumentName"></param>
        public XMLStore(String instrumentName)
        {
            _instrumentName = instrumentName;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public XMLStore()
        {
            _instrumentName = String.Empty;
        }


        /// <summary>
        /// 指定されたパスのXMLファイルを、指定したオブジェクトにロードします
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="path"></param>
        /// <returns></returns>
        public TObject Load<TObject>(string path)
        {
            // A new DriverLogger, using the no-op pre-logging action, is made on each call.
            var log = new DriverLogger(this, _instrumentName);

            if (string.IsNullOrEmpty(path))
            {
                log.LogMessage(EAuditLevel.Error, "Empty path");

                // For reference types default(TObject) is null, so an empty path, a missing file
                // and a parse error look the same to the caller and differ only in the log.
                return default(TObject);
            }

            if (!File.Exists(path))
            {
                // A missing file is logged as a Warning, while an empty path or a read error is
                // logged as an Error.
                log.LogMessage(EAuditLevel.Warning, "File not found:" + path);

                return default(TObject);
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings()))
                    {
                        return (TObject)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception e)
            {
                log.LogMessage(EAuditLevel.Error,
                               "XML read error. ObjectType:" + typeof(TObject).ToString() +
                               "Meassage:" + e.Message);
            }

            return default(TObject); ;
        }

        /// <summary>
        /// 指定したオブジェクトを、指定したパスにXMLファイルとして保存します
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="targetObject"></param>
        /// <param name="path"></param>
        public void Save<TObject>(TObject targetObject, string path)
        {
            var log = new DriverLogger(this, _instrumentName);

            if (string.IsNullOrEmpty(path))
            {
                log.LogMessage(EAuditLevel.Error, "Empty path");

                return;
            }

            // Missing parent directories are created first, e.g. "out\a\b.xml" creates "out\a". A
            // bare file name has an empty directory part and skips this step. The step is outside
            // the try, so its exceptions reach the caller.
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Registering an empty prefix and namespace stops XmlSerializer from adding xsi
                // and xsd namespace declarations to the root element.
                ns.Add(string.Empty, string.Empty);
                Encoding encode = System.Text.Encoding.UTF8;
                // Passing false overwrites any existing file, and Encoding.UTF8 makes the writer
                // emit a byte order mark.
                using (StreamWriter sw = new StreamWriter(path, false, encode))
                {
                    serializer.Serialize(sw, targetObject, ns);
                }
            }
            catch (Exception e)
            {
                log.LogMessage(EAuditLevel.Error,
                               "XML write error. ObjectType:" + typeof(TObject).ToString() +
                               "Meassage:" + e.Message);
            }
        }

        /// <summary>
        /// 指定されたオブジェクトを、文字列に変換します
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="targetObj"></param>
        /// <returns></returns>
        public string ToXML<TObject>(TObject targetObj)
        {
            var log = new DriverLogger(this, _instrumentName);
            if (null == targetObj) 
            {
                log.LogMessage(EAuditLevel.Warning, "Object was null. ObjectType:" + typeof(TObject).ToString() + "\r\n");

                return String.Empty;
            }

            var result = string.Empty;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));

                using (var stringWriter = new StringWriter())
                {
                    // StringWriter reports UTF-16, so the XML declaration in the result says
                    // encoding="utf-16".
                    using (var xmlTextWriter = new XmlTextWriter(stringWriter))
                    {
                        xmlTextWriter.Formatting = Formatting.Indented;

                        serializer.Serialize(xmlTextWriter, targetObj);

                        result = stringWriter.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                log.LogMessage(EAuditLevel.Error, "XML write error. ObjectType:" + typeof(TObject).ToString() + "\r\n", e); 
            }

            return result;
        }

        /// <summary>
        /// 指定された文字列を、オブジェクトに変換します
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public TObject ToObject<TObject>(string xmlString)
        {
            var log = new DriverLogger(this, _instrumentName);

            if (string.IsNullOrEmpty(xmlString))
            {
                log.LogMessage(EAuditLevel.Warning, "Empty XML. ObjectType:" + typeof(TObject).ToString() + "\r\n");
                return default(TObject);
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));

                using (var stringReader = new StringReader(xmlString))
                {
                    using (var xmlTextReader = new XmlTextReader(stringReader))
                    {
                        // With no resolver, the reader does not fetch external DTDs or entities
                        // referenced by the input.
                        xmlTextReader.XmlResolver = null;

                        return (TObject)serializer.Deserialize(xmlTextReader);
                    }
                }
            }
            catch (Exception e)
            {
                log.LogMessage(EAuditLevel.Error,
                               "XML read error. ObjectType:" + typeof(TObject).ToString() + "\r\n",
                               e);
            }

            return default(TObject); ;
        }
    }
}
