/*
 * Turns XML strings into objects with XmlSerializer and objects back into strings. Failures inside
 * the try blocks are logged as warnings and reported through the return value instead of an
 * exception. Parsing reads through an XmlReader with DTD processing prohibited and no resolver, so
 * a document carrying a DTD fails to parse. Serializing writes unindented XML to a string, and an
 * object implementing ISerializableData can supply its own serializer.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.DataHelper
{
    public class XmlUtil
    {
        /// <summary>
        /// Returns true only when a non-null object comes back; on failure result stays null. A
        /// null xml throws ArgumentNullException from StringReader, outside the try.
        /// </summary>
        public static bool TryParse(string xml, XmlSerializer serializer, out object result)
        {
            result = null;
            var sr = new StringReader(xml);
            var rs = new XmlReaderSettings();
            rs.DtdProcessing = DtdProcessing.Prohibit;
            rs.XmlResolver = null;

            try
            {
                using (XmlReader r = XmlReader.Create(sr, rs))
                {
                    result = serializer.Deserialize(r);
                }
            }
            catch (Exception e)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Warn, "Failed: XmlUtil.TryParse", e);
            }

            return result != null;
        }

        /// <summary>
        /// Builds a new XmlSerializer for T on each call. A failed cast to T is inside the try, so
        /// it is logged and returns false like any parse error.
        /// </summary>
        public static bool TryParse<T>(string xml, out T result) where T : class
        {
            result = null;
            StringReader sr = new StringReader(xml);
            XmlSerializer s = new XmlSerializer(typeof(T));
            var rs = new XmlReaderSettings();
            rs.DtdProcessing = DtdProcessing.Prohibit;
            rs.XmlResolver = null;
            
            try
            {
                using (XmlReader r = XmlReader.Create(sr, rs))
                {
                    result = (T)s.Deserialize(r);
                }
            }
            catch (Exception e)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Warn, "Failed: XmlUtil.TryParse", e);
            }

            return result != null;
        }

        /// <summary>
        /// シリアライズクラスを文字列化します.
        /// serializerクラスを指定する場合は, 引数のtypeは何を指定しても問題ありません
        /// </summary>
        /// <param name="type">typeof(クラス名)で指定.SerializerをNULLとした場合, このパラメータが使用されます</param>
        /// <param name="o">文字列化の対象とするオブジェクト</param>
        /// <returns>XML形式のフォーマットの文字列</returns>
        public static string GetSerializedString(Type type, Object o)
        {
            // On failure the result stays empty, so an error looks like an empty result except in
            // the log.
            string result = string.Empty;

            XmlSerializer s = null;
            if (o is ISerializableData)
            {
                s = (o as ISerializableData).GetSerializer();
            }

            // Falls back to a serializer for type when the object has no serializer of its own or
            // GetSerializer returns null.
            if (s == null)
            {
                s = new XmlSerializer(type);
            }

            var ws = new XmlWriterSettings();
            ws.Indent = false;
            ws.NewLineChars = "\r\n";

            using (var sw = new StringWriter())
            using (XmlWriter w = XmlWriter.Create(sw, ws))
            {
                try
                {
                    s.Serialize(w, o);
                    result = sw.ToString();
                }
                catch (Exception e)
                {
                    DriverLogger.LogException(DriverLogger.LogLevel.Warn, "Failed: XmlUtil.GetSerializedString", e);
                }
            }

            return result;
        }

        /// <summary>
        /// シリアライズクラスを文字列化します.
        /// </summary>
        /// <param name="serializer">シリアライザを事前に作る</param>
        /// <param name="o">文字列化の対象とするオブジェクト</param>
        /// <returns>XML形式のフォーマットの文字列</returns>
        public static string GetSerializedString(XmlSerializer serializer, Object o)
        {
            // Same as the overload above but always uses the given serializer. A null serializer
            // throws inside the try, which is logged and yields an empty string.
            string result = string.Empty;
            
            var ws = new XmlWriterSettings();
            ws.Indent = false;
            ws.NewLineChars = "\r\n";

            using (var sw = new StringWriter())
            using (XmlWriter w = XmlWriter.Create(sw, ws))
            {
                try
                {
                    serializer.Serialize(w, o);
                    result = sw.ToString();
                }
                catch (Exception e)
                {
                    DriverLogger.LogException(DriverLogger.LogLevel.Warn, "Failed: XmlUtil.GetSerializedString", e);
                }
            }

            return result;
        }
    }
}
