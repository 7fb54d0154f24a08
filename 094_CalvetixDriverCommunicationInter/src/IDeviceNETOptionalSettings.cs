/*
 * Loads optional library settings once, from an XML file beside the executing assembly whose name
 * is the assembly name plus ".OptionalSettings.xml". The static constructor stores the result in
 * the shared OptionalSettings instance. Load reads flat child elements under the root, pairs each
 * element name with its text, and assigns each pair by reflection to the public property of the
 * same name. A missing file, malformed XML or an unconvertible value leaves the built-in defaults
 * in place. The three logger properties tell LoggerIDeviceNET which assembly and class to load and
 * which marker to use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.Driver.CommunicationInterfaces
{
	class IDeviceNETOptionalSettings
	{
		private static IDeviceNETOptionalSettings _optionalSettings;
		private static string _fileName;

		public static IDeviceNETOptionalSettings OptionalSettings
		{
			get
			{
				return _optionalSettings;
			}
		}

		/// <summary>
		/// _fileName must be set before Load runs, because GetPath reads it.
		/// </summary>
		static IDeviceNETOptionalSettings()
		{
			string uriPath = Assembly.GetExecutingAssembly().Location;
			// For example, an assembly named Foo.dll looks for Foo.OptionalSettings.xml in its own
			// directory.
			_fileName = Path.GetFileNameWithoutExtension(uriPath) + ".OptionalSettings.xml";
			_optionalSettings = Load();
		}

		private static string GetPath()
		{
			string uriPath = Assembly.GetExecutingAssembly().Location;
			string directory = Path.GetDirectoryName(uriPath);
			return Path.Combine(directory, _fileName);
		}
		private static IDeviceNETOptionalSettings Load()
		{
			IDeviceNETOptionalSettings settings = new IDeviceNETOptionalSettings();

			string path = GetPath();

			// With no file, every property keeps its field initializer value.
			if (!File.Exists(path))
			{
				return settings;
			}

			List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

			try
			{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				//タグ要素名
				bool currentXmlElement = false;
				string nodeName = string.Empty;
				string value = string.Empty;
				XmlTextReader reader = new XmlTextReader(fs);
				// The DTD is ignored and no resolver is set, so no external entity is fetched
				// while reading.
				reader.DtdProcessing = DtdProcessing.Ignore;
				reader.XmlResolver = null;

				while (reader.Read())
				{
					string name = reader.Name;

					switch (reader.NodeType)
					{
						// Each start tag clears the pending value. The root element is not
						// recorded. A nested start tag resets the flag, so a parent element that
						// has children is not recorded either.
						case XmlNodeType.Element:
							currentXmlElement = false;
							value = string.Empty;
							if (!name.Equals("OptionalSettings") && !string.IsNullOrEmpty(name))
							{
								currentXmlElement = true;
								nodeName = name;
							}
							break;

						// A pair is added only when the end tag closes a recorded element. A
						// self-closing element produces no EndElement node and is skipped, while
						// an empty element written as start and end tags records an empty string.
						case XmlNodeType.EndElement:
							if (currentXmlElement)
							{
								currentXmlElement = false;
								if (!string.IsNullOrEmpty(nodeName))
								{
									values.Add(new KeyValuePair<string, string>(nodeName, value));
								}
							}
							break;

						case XmlNodeType.Text:
							//要素のデータまたはテキストアトリビュートの値としてのテキストノード。
							string tagElement = reader.Value;
							// The text of the current element is held until its end tag arrives.
							value = tagElement;
							break;

						case XmlNodeType.Attribute:
							//要素、DOCTYPE、Xml宣言に対してのアトリビュート。
							break;
					}
				}

				reader.Close();
			}
			}
			catch (XmlException)
			{
				// A malformed file leaves the built-in defaults in place.
				return settings;
			}
			// Values are applied only after the whole file has been parsed, so an XmlException
			// anywhere discards every value. Names that match no property are ignored. A repeated
			// name is applied again, so the later value wins.
			foreach (KeyValuePair<string, string> pair in values)
			{
				PropertyInfo pi = typeof(IDeviceNETOptionalSettings).GetProperty(pair.Key);
				if (pi != null)
				{
					try
					{
						Type type = pi.PropertyType;
						// Conversion from text to the property's type; a failure here is swallowed
						// and only that property keeps its default.
						object newValue = Convert.ChangeType(pair.Value, type);
						pi.SetValue(settings, newValue, null);
					}
					catch (Exception)
					{
					}
				}
			}
			return settings;

		}

		public static void CreateXML()
		{
			try
			{
				StringBuilder builder = new StringBuilder();

				StringWriter writer = new StringWriter(builder);
				XmlSerializer serializer = new XmlSerializer(typeof(IDeviceNETOptionalSettings));
				serializer.Serialize(writer, new IDeviceNETOptionalSettings());
				string str = builder.ToString();
			}
			catch (Exception)
			{
			}
		}


		public string LoggerAssemblyName { get => _loggerAssemblyName; set => _loggerAssemblyName = value; }
		public string LoggerClassName { get => _loggerClassName; set => _loggerClassName = value; }
		public string LoggerMarker { get => _loggerMarker; set => _loggerMarker = value; }

		/// <summary>
		/// These defaults apply whenever the file or the matching element is absent.
		/// </summary>
		private string _loggerAssemblyName = "Calvetix.Driver.CommunicationInterfaces.LoggerIDeviceNETLSS.dll";
		private string _loggerClassName = "Calvetix.Driver.CommunicationInterfaces.LoggerLSS";
		private string _loggerMarker = "[LoggerIDeviceNET]";
	}
}
