/*
 * Serializes objects to XML files and back with XmlSerializer. Each Load and Save call creates a
 * DriverLogger named after this class and the instrument. Load reports problems through that
 * logger and returns default(TObject) rather than throwing. Save reports serialization errors the
 * same way and does not rethrow them.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    /// <summary>
    /// XMLの操作を行うクラス
    /// </summary>
    public class XMLStore
    {
        private string _instrumentName = string.Empty;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instrumentName">インストルメント名</param>
        public XMLStore(string instrumentName)
        {
            // Only used to name the logger, so entries from different instruments go to separate
            // NLog loggers.
            _instrumentName = instrumentName;
        }
        #endregion

        #region XMLの保存、読込

        /// <summary>
        /// XMLファイル読込
        /// </summary>
        /// <typeparam name="TObject">読み込み対象のオブジェクト型</typeparam>
        /// <param name="path">XMLが格納されているパス</param>
        /// <returns>設定ファイルから生成したオブジェクト</returns>
        public TObject Load<TObject>(string path)
        {
            var driverLogger = new DriverLogger(this, _instrumentName);

            // 入力チェック(null)
            if (String.IsNullOrEmpty(path))
            {
                driverLogger.LogMessage(EAuditLevel.Error, "Empty path");
                // For reference types, default(TObject) is null, so callers must treat null as
                // "not loaded".
                return default(TObject);
            }
            // 入力チェック(存在)
            if (!File.Exists(path))
            {
                // A missing file is logged only as a Warning, unlike an empty path or a read
                // failure.
                driverLogger.LogMessage(EAuditLevel.Warning, "File not found:" + path);
                return default(TObject);
            }

            var result = default(TObject);
            try
            {
                // XmlSerializer needs a public type with a parameterless constructor. If it cannot
                // build one, the exception is caught below and logged.
                var serializer = new XmlSerializer(typeof(TObject));

                // ファイルの読込
                using (var reader = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var settings = new XmlReaderSettings();

                    using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                    {
                        result = (TObject)serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a schema mismatch or invalid XML, leaves result at
                // default(TObject).
                driverLogger.LogMessage(EAuditLevel.Error, "XML read error. ObjectType:" + typeof(TObject).ToString() + "Meassage:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// XMLファイルの保存
        /// </summary>
        /// <typeparam name="TObject">保存するオブジェクトの型</typeparam>
        /// <param name="targetObject">保存するオブジェクト</param>
        /// <param name="path">ファイルの保存
        /// 先</param>
        public void Save<TObject>(TObject targetObject, string path)
        {
            var driverLogger = new DriverLogger(this, _instrumentName);

            // 入力チェック(null)
            if (String.IsNullOrEmpty(path))
            {
                driverLogger.LogMessage(EAuditLevel.Error, "Empty path");
                return;
            }

            // 入力チェック(存在チェック)
            string directoryPath = Path.GetDirectoryName(path);
            // A bare file name like "a.xml" has an empty directory part and skips creation.
            // Directory creation sits outside the try block, so its exceptions reach the caller.
            if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            try
            {
                var serializer = new XmlSerializer(typeof(TObject));
                // ファイル保存用の名前空間
                var xmlNamespaces = new XmlSerializerNamespaces();

                // 名前空間情報を削除
                xmlNamespaces.Add(string.Empty, string.Empty);
                Encoding encoding = Encoding.UTF8;
                // StreamWriterのインスタンスを生成
                using (StreamWriter swriter = new StreamWriter(path, false, encoding))
                {
                    // Serializeメソッドで保存
                    serializer.Serialize(swriter, targetObject, xmlNamespaces);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller receives no indication that the save
                // failed.
                driverLogger.LogMessage(EAuditLevel.Error, "XML write error. ObjectType:" + typeof(TObject).ToString() + "Meassage:" + ex.Message);
            }
        }
        #endregion
    }
}
