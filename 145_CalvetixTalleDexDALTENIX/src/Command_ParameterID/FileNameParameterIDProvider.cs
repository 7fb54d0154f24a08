/*
 * Maps parameter IDs to file names and back, using an XML list of FID elements. In each element,
 * the F attribute is the file name and the text holds the IDs. The static constructor loads the
 * built-in resource, and LoadFromXML can replace both maps later. Lookups read whichever maps were
 * assigned last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.TalleDex.DALTENIX.Command_ParameterID
{
	// <summary>
	// ファイル名とパラメータIDの対応（1 ファイル 1 要素、ID は空白区切り）。
	// </summary>
	[XmlType("FID")]
	[XmlRoot("FID")]
	[Serializable()]
	public class FileName_ParameterID
	{
		[XmlAttribute("F")]
		public string FileName { get; set; }

		[XmlText]
		public string IDs { get; set; }

		public List<ushort> GetIDs()
		{
			List<ushort> ids = new List<ushort>();
			if (string.IsNullOrEmpty(IDs))
			{
				return ids;
			}
			// Splits on spaces, tabs and line breaks, so "10 20\n30" gives 10, 20, 30. A token
			// that is not a number from 0 to 65535 makes ushort.Parse throw.
			foreach (string id in IDs.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				ids.Add(ushort.Parse(id, CultureInfo.InvariantCulture));
			}
			return ids;
		}
	}

	// <summary>
	// パラメータIDとファイル名対応クラス。
	// </summary>
	public class FileNameParameterIDProvider
	{
		private static Dictionary<ushort, string> _dictIDToFileName = new Dictionary<ushort, string>();
		private static Dictionary<string, List<ushort>> _dictFileNameToIDs = new Dictionary<string, List<ushort>>();

		static FileNameParameterIDProvider()
		{
			LoadFromXML(Command_ParameterID_Resource.FileName_ParameterID);
		}

		// <summary>
		// 指定されたXML文字列から、ファイル名とパラメータIDの対応を取得する。
		// </summary>
		public static void LoadFromXML(string xml)
		{
			List<FileName_ParameterID> list;
			using (var reader = new StringReader(xml))
			{
				var serializer = new XmlSerializer(typeof(List<FileName_ParameterID>));
				list = (List<FileName_ParameterID>)serializer.Deserialize(reader);
			}

			// Both maps are built into locals and assigned only at the end, so a load that throws
			// leaves the previous maps in place.
			Dictionary<ushort, string> idToFileName = new Dictionary<ushort, string>();
			Dictionary<string, List<ushort>> fileNameToIDs = new Dictionary<string, List<ushort>>();
			foreach (FileName_ParameterID item in list)
			{
				List<ushort> ids = item.GetIDs();
				// A file name that appears twice keeps the later ID list. A missing F attribute
				// makes the dictionary throw on the null key.
				fileNameToIDs[item.FileName] = ids;
				foreach (ushort id in ids)
				{
					// The first file listing an ID owns it.
					if (!idToFileName.ContainsKey(id))
					{
						idToFileName.Add(id, item.FileName);
					}
				}
			}
			_dictIDToFileName = idToFileName;
			_dictFileNameToIDs = fileNameToIDs;
		}

		// <summary>
		// IDからファイル名に変換する。
		// </summary>
		// <exception cref="System.IndexOutOfRangeException">一致するIDが無い場合</exception>
		public static string IDtoFileName(ushort id)
		{
			string fileName;
			if (!_dictIDToFileName.TryGetValue(id, out fileName))
			{
				throw new IndexOutOfRangeException();
			}
			return fileName;
		}

		// <summary>
		// ファイル名からIDのリストに変換する。
		// </summary>
		// <exception cref="System.IndexOutOfRangeException">一致するファイル名が無い場合</exception>
		public static List<ushort> FileNameToIDs(string fileName)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}
			List<ushort> ids;
			if (!_dictFileNameToIDs.TryGetValue(fileName, out ids))
			{
				throw new IndexOutOfRangeException();
			}
			return new List<ushort>(ids);
		}
	}
}
