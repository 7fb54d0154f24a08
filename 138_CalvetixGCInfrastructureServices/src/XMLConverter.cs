/*
 * Converts objects to and from XML text with XmlSerializer, working on in-memory strings in both
 * directions. Each method returns a fallback instead of throwing when serializing or reading
 * fails. The serializer itself is built outside the try, so a type it cannot handle still throws
 * to the caller.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    /// <summary>
    /// XMLのシリアライザ、デシリアライザ
    /// </summary>
    public class XMLConverter
    {
        /// <summary>
        /// 構造体・クラスをXML形式に変換する
        /// </summary>
        /// <typeparam name="TObject">変換対象の構造体・クラス</typeparam>
        /// <param name="targetObj">変換対象の構造体・クラスの実体</param>
        /// <returns>XML形式に変換した結果の文字列</returns>
        public static string ToXML<TObject>(TObject targetObj)
        {
            // 返値の変数
            string retValue = string.Empty;

            // XMLシリアライザクラスのインスタンスの生成
            XmlSerializer xmlSerial = new XmlSerializer(typeof(TObject));

            // XMLの書き出しの設定
            XmlWriterSettings settings = new XmlWriterSettings();
            // Output is indented with CRLF line breaks. Because it is written into a StringWriter,
            // the XML declaration states utf-16 encoding.
            settings.Indent = true;
            settings.NewLineChars = "\r\n";

            using (StringWriter strWriter = new StringWriter())
            using (XmlWriter xwriter = XmlWriter.Create(strWriter, settings))
            {
                try
                {
                    // XML形式に変換
                    xmlSerial.Serialize(xwriter, targetObj);

                    // 戻りの変数に結果を格納
                    retValue = strWriter.ToString();
                }
                catch 
                {
                    // A serialization failure yields an empty string instead of an exception.
                    return string.Empty;
                }
            }

            // 呼び出し元へ返す
            return retValue;
        }

        /// <summary>
        /// XML形式の文字列を構造体・クラスに変換する
        /// </summary>
        /// <typeparam name="TObject">入力対象のクラス</typeparam>
        /// <param name="xmlString">XML形式の文字列</param>
        /// <returns>クラス変換結果の実体</returns>
        public static TObject ToObject<TObject>(string xmlString)
        {
            // XMLシリアライザクラスのインスタンスの生成
            XmlSerializer xmlSerial = new XmlSerializer(typeof(TObject));

            // A null xmlString throws from StringReader before the try, so that exception reaches
            // the caller.
            using (StringReader strReader = new StringReader(xmlString))
            using (XmlReader xreader = XmlReader.Create(strReader))
            {
                try
                {
                    // XML形式をクラスに変換
                    object retValue = xmlSerial.Deserialize(xreader);

                    // もしTObject以外なら失敗である
                    if (!(retValue is TObject))
                    {
                        // This throw lands in the catch below, so a wrong root type ends, like
                        // malformed XML, as default(TObject), which is null for reference types.
                        throw new ArgumentException("Invalid type" + typeof(TObject).Name);
                    }

                    // 結果を変換し返す
                    return (TObject)retValue;
                }
                catch
                {
                    // 返値の変数
                    TObject ret = default(TObject);
                    return ret;
                }
            }
        }
    }
}
