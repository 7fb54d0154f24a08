/*
 * Converts SystemCheckReportData to and from XML, either as a file on disk or as an in-memory
 * string. Every method takes its serializer from SystemCheckReportData.Serializer, so files
 * written by Save and strings from Serialize have the shape that Load and Parse read back. Writing
 * leaves out the default xsi and xsd namespace declarations. Load logs a missing file or directory
 * and returns null.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml.Serialization;
	using Calvetix.BELRARO.DataHelper;


	/// <summary>
	/// システムチェックレポートデータ用のヘルパークラスです。
	/// </summary>
	public class SystemCheckReportHelper
	{
		/// <summary>
		/// 指定されたXMLファイルからデータを読み込んで<see cref="SystemCheckReportData"/>オブジェクトを返します。
		/// </summary>
		/// <param name="fileName">読み込みファイルパス</param>
		/// <returns>パースの成功した場合には<see cref="SystemCheckReportData"/>オブジェクト、失敗した場合にはnullを返します。</returns>
		public static SystemCheckReportData Load(string fileName)
		{
			try
			{
				XmlSerializer serializer = SystemCheckReportData.Serializer;

				// FileShare.Read lets other readers open the same file during deserialization, but
				// writers are refused until the stream is disposed.
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					return (SystemCheckReportData)serializer.Deserialize(fs);
				}
			}
			catch (DirectoryNotFoundException ex)
			{
				// A missing directory or missing file is logged at Error level with the exception
				// text, and the caller gets null.
				DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck report data. " + ex.Message);
				return null;
			}
			catch (FileNotFoundException ex)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to load systemcheck report data. " + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// 指定されたファイルパスに、XMLデータを保存します。
		/// </summary>
		/// <param name="fileName">保存先のファイルパス</param>
		/// <param name="report">保存するXMLデータ</param>
		/// <returns>保存の成功可否</returns>
		public static bool Save(string fileName, SystemCheckReportData report)
		{
			XmlSerializer serializer = SystemCheckReportData.Serializer;

			// 名前空間を除去
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
			// xmlns:xsi and xmlns:xsd to the root element.
			ns.Add(string.Empty, string.Empty);

			// UTF-8エンコーディングを明示的に使用して保存
			Encoding enc = Encoding.UTF8;
			// The false argument overwrites an existing file instead of appending to it, and
			// Encoding.UTF8 writes a byte order mark first.
			using (StreamWriter writer = new StreamWriter(fileName, false, enc))
			{
				serializer.Serialize(writer, report, ns);
			}

			// true is returned whenever execution reaches this point; a failure to open or write
			// the file surfaces as an exception from the calls above instead.
			return true;
		}

		/// <summary>
		/// 指定されたXML文字列をデシリアライズして<see cref="SystemCheckReportData"/>オブジェクトを返します。
		/// </summary>
		/// <param name="xml">XML文字列</param>
		/// <returns>デシリアライズに成功した場合には<see cref="SystemCheckReportData"/>オブジェクト、失敗した場合にはnull</returns>
		public static SystemCheckReportData Parse(string xml)
		{
			XmlSerializer serializer = SystemCheckReportData.Serializer;
			try
			{
				// UTF-8エンコーディングを明示的に使用 (日本語対応)
				Encoding enc = Encoding.UTF8;
				// GetBytes emits no byte order mark, so the stream holds only the UTF-8 bytes of
				// the XML text.
				using (MemoryStream ms = new MemoryStream(enc.GetBytes(xml)))
				{
					return (SystemCheckReportData)serializer.Deserialize(ms);
				}
			}
			catch (FileNotFoundException ex)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to parse systemcheck report data. " + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// 指定されたSystemCheckReportDataオブジェクトをXML文字列にシリアライズして返します。
		/// </summary>
		/// <param name="report">SystemCheckReportDataオブジェクト</param>
		/// <returns>シリアライズしたXML文字列</returns>
		public static string Serialize(SystemCheckReportData report)
		{
			// シリアライザ用意
			XmlSerializer serializer = SystemCheckReportData.Serializer;


			// 名前空間を除去
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, string.Empty);

			// シリアライズ
			using (MemoryStream ms = new MemoryStream())
			using (StreamWriter writer = new StreamWriter(ms, new UTF8Encoding(false)))
			{
				serializer.Serialize(writer, report, ns);
				Encoding enc = Encoding.UTF8;
				// UTF8Encoding(false) keeps a byte order mark out of the buffer, so the decoded
				// string starts at the XML declaration. Removing the Environment.NewLine sequences
				// then puts the whole document on one line.
				return enc.GetString(ms.ToArray()).Replace(Environment.NewLine, "");
			}
		}
	}
}
