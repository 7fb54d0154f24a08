/*
 * Converts between objects and XML strings with XmlSerializer. TryParse deserializes through a
 * reader with DTD processing prohibited and no resolver, and reports success only when a non-null
 * object comes back. The two GetSerializedString overloads write unindented XML with CRLF as the
 * newline setting: one picks the serializer from the object or its type, the other uses the
 * serializer it is given. Exceptions thrown while reading or serializing are logged through
 * DriverLogger instead of being passed to the caller.
 */
using System;
using System.IO;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.DataHelper
{
	/// <summary>
	/// XML データ解析/整形 を行うユーティリティクラス
	/// </summary>
	public class XmlUtil
	{
		/// <summary>
		/// 渡された XML構造を解析する
		/// </summary>
		/// <param name="xml">XML 構造を持つ文字列</param>
		/// <param name="serializer">パースに使用するシリアライザー</param>
		/// <param name="result">パース結果</param>
		/// <returns>パースに成功した場合は True を、失敗した場合は False を返す</returns>
		public static bool TryParse(string xml, XmlSerializer serializer, out object result)
		{
			// Starting from null makes a caught exception end in a false return with a null
			// result.
			result = null;
			var reader = new StringReader(xml);
			var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

			try
			{
				using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
				{
					result = serializer.Deserialize(xmlReader);
				}
			}
			catch (Exception e)
			{
				DriverLogger.LogException(DriverLogger.LogLevel.Error, "Failed: XmlUtil.TryParse", e);
			}

			// A document that deserializes to null also counts as a failure.
			return result != null;
		}


		/// <summary>
		/// パラメータデータの内容を「ファイルに保存する形式」に整形する (XMLにシリアライズして整形する)
		/// </summary>
		/// <param name="type">シリアライズ対象のデータ型</param>
		/// <param name="o">パラメータデータ</param>
		/// <returns>XMLに整形された文字列。整形に失敗した場合は空文字列を返す。</returns>
		public static string GetSerializedString(Type type, object o)
		{
			string serialized = string.Empty;

            XmlSerializer s = null;

            // An object implementing ISerializableData can supply its own serializer.
            if(o is ISerializableData)
            {
                ISerializableData iSeriarizableData = o as ISerializableData;
                s = iSeriarizableData.GetSerializer();
            }

            // Falls back to a serializer built from type when the object does not implement
            // ISerializableData or its GetSerializer returns null.
            if(s == null)
            {
			    s = new XmlSerializer(type);
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = "\r\n";

            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
                {
                    try
                    {
                        // serialized is assigned only after Serialize returns, so an exception
                        // leaves the empty string as the result.
                        s.Serialize(xmlWriter, o);

                        serialized = stringWriter.ToString();
                    }
                    catch (Exception e)
                    {
                        DriverLogger.LogException(
                            DriverLogger.LogLevel.Error,
                            "Failed: XmlUtil.GetSerializedString",
                            e);
                    }
                }
            }

			return serialized;
		}


        /// <summary>
        /// パラメータデータの内容を「ファイルに保存する形式」に整形する (XMLにシリアライズして整形する)
        /// </summary>
        /// <param name="serializer">注入されたシリアライザ</param>
        /// <param name="o">パラメータデータ</param>
        /// <returns>XMLに整形された文字列。整形に失敗した場合は空文字列を返す。</returns>
        public static string GetSerializedString(XmlSerializer serializer, object o)
        {
            // Same writer settings and error handling as the other overload, but the injected
            // serializer is used as is, with no ISerializableData lookup.
            string serialized = string.Empty;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = "\r\n";

            using(StringWriter stringWriter = new StringWriter())
            {
                using(XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
                {
                    try
                    {
                        serializer.Serialize(xmlWriter, o);

                        // As above, a thrown exception skips this assignment and the method
                        // returns the empty string.
                        serialized = stringWriter.ToString();
                    }
                    catch (Exception e)
                    {
                        DriverLogger.LogException(
                            DriverLogger.LogLevel.Error,
                            "Failed: XmlUtil.GetSerializedString",
                            e);
                    }
                }
            }

            return serialized;
        }
	}
}
