/*
 * Reads PropertyMap.xml and HelpTextMap.xml from beside the executing assembly and turns the entry
 * matching a package key and unit ID into lists of typed property items. Each PropertyMap getter
 * loads and caches the property document on first use, picks the first PropertyMap child whose
 * PackageKey and UnitID text match, then reads one named section of it. GetUnmappedItemList calls
 * all of those getters to find names that no section covers. GetHelpTextMap follows the same
 * pattern against its own cached document.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Resources;

namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class PropertyMapCreator
	{
		/// <summary>
		/// Root of PropertyMap.xml, loaded by whichever getter runs first and reused by every later
		/// call for the life of the process, so edits to the file after that are not seen.
		/// </summary>
		static private XElement _propertyElement = null;
		/// <summary>
		/// Root of HelpTextMap.xml, cached separately and used only by GetHelpTextMap.
		/// </summary>
		static private XElement _helpTextElement = null;

		#region Constructor
		/// <summary>
		///  プライベートな引数無しのコンストラクタ.
		/// </summary>
		private PropertyMapCreator()
		{
		}
		#endregion

		#region メソッド
		/// <summary>
		/// Returns the plain DDK/CBM pairs from the Properties section, or null when no map matches
		/// the key and unit or the map has no Properties element; an empty section gives an empty
		/// list.
		/// </summary>
		static public List<GeneralPropertyItem> GetGeneralPropertyMap(string packageKey, string unit)
		{
			List<GeneralPropertyItem> propertyMap = new List<GeneralPropertyItem>();

			if (_propertyElement == null)
			{
				// Resolves the file beside the assembly, not the working directory; if Load
				// throws, the cache stays null, so the next call tries again.
				_propertyElement = XElement.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			// Compares exact text; every PropertyMap child must have PackageKey and UnitID
			// elements or the lookup throws NullReferenceException, and when several match only
			// the first is used.
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("Properties");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("Property"))
			{
				// Each Property needs DDK and CBM children; a missing one throws rather than being
				// skipped.
				propertyMap.Add
				(
					new GeneralPropertyItem
					(
						prop.Element("DDK").Value,
						prop.Element("CBM").Value
					)
				);
			}
			return propertyMap;

		}

		/// <summary>
		/// Same lookup, but reads Bool entries from Bools, each of which must also carry TrueLabel
		/// and FalseLabel.
		/// </summary>
		static public List<BoolPropertyItem> GetBoolPropertyMap(string packageKey, string unit)
		{
			List<BoolPropertyItem> propertyMap = new List<BoolPropertyItem>();

			if (_propertyElement == null)
			{
				_propertyElement = XElement.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("Bools");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("Bool"))
			{
				propertyMap.Add
				(
					new BoolPropertyItem
					(
						prop.Element("DDK").Value,
						prop.Element("CBM").Value,
						prop.Element("TrueLabel").Value,
						prop.Element("FalseLabel").Value
					)
				);
			}
			return propertyMap;
		}

		/// <summary>
		/// Reads Enum entries from Enums, building a fresh EnumLabel list for each entry in
		/// document order.
		/// </summary>
		static public List<EnumPropertyItem> GetEnumPropertyMap(string packageKey, string unit)
		{
			List<EnumPropertyItem> propertyMap = new List<EnumPropertyItem>();

			if (_propertyElement == null)
			{
				_propertyElement = XElement.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("Enums");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("Enum"))
			{
				List<EnumLabel> labels = new List<EnumLabel>();
				// Every Enum needs a Labels element, and each Label needs Name, DDKValue and
				// CBMValue; DDKValue "3" becomes 3, while "3.0" makes int.Parse throw
				// FormatException.
				foreach (XElement label in prop.Element("Labels").Elements("Label"))
				{
					labels.Add(
					   new EnumLabel
					   (
						label.Element("Name").Value,
						int.Parse(label.Element("DDKValue").Value),
						label.Element("CBMValue").Value)
					);
				}
				propertyMap.Add
				(
					new EnumPropertyItem
					(
						prop.Element("DDK").Value,
						prop.Element("CBM").Value,
						labels
					)
				);
			}
			return propertyMap;
		}

		/// <summary>
		/// Reads String entries; Length must be integer text, so "20" gives a StringPropertyItem
		/// whose Length is 20.
		/// </summary>
		static public List<StringPropertyItem> GetStringPropertyMap(string packageKey, string unit)
		{
			List<StringPropertyItem> propertyMap = new List<StringPropertyItem>();

			if (_propertyElement == null)
			{
				_propertyElement = XElement.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("Strings");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("String"))
			{
				propertyMap.Add
				(
					new StringPropertyItem
					(
						prop.Element("DDK").Value,
						prop.Element("CBM").Value,
						int.Parse(prop.Element("Length").Value) 
					)
				);
			}
			return propertyMap;
		}

		static public List<CommandPropertyItem> GetCommandMap(string packageKey, string unit)
		{
			List<CommandPropertyItem> propertyMap = new List<CommandPropertyItem>();

			if (_propertyElement == null)
			{
				_propertyElement = XElement.Load( System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("Commands");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("Command"))
			{
				Dictionary<string, string> modeParams = new Dictionary<string, string>();
				// Params is optional; a command without it gets an empty dictionary, never null.
				if (prop.Element("Params") != null)
				{
					foreach (XElement param in prop.Element("Params").Elements("Param"))
					{
						// Add throws ArgumentException if two Param entries of one command share a
						// DDKParam value.
						modeParams.Add(
							param.Element("DDKParam").Value,
							param.Element("CBMParam").Value);
					}
				}
				propertyMap.Add
				(
					new CommandPropertyItem
					(
						prop.Element("DDK").Value,
						prop.Element("CBM").Value,
						modeParams
					)
				);
			}
			return propertyMap;
		}

		/// <summary>
		/// Returns the text of each CBM child of IgnoredItems, or null when the map or that section
		/// is absent.
		/// </summary>
		static public List<string> GetIgnoredItemList(string packageKey, string unit)
		{
			List<string> itemList = new List<string>();

			if (_propertyElement == null)
			{
				_propertyElement = XElement.Load( System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));
			}
			XElement element = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return null;
			}
			XElement properties = element.Element("IgnoredItems");
			if (properties == null)
			{
				return null;
			}
			foreach (XElement prop in properties.Elements("CBM"))
			{
				itemList.Add(prop.Value);
			}
			return itemList;
		}

		/// <summary>
		/// Returns the names in propertyList that no map covers and that are not ignored.
		/// propertyList must not be null.
		/// </summary>
		static public List<string> GetUnmappedItemList(string packageKey, string unit, List<string> propertyList)
		{
			// Collects CBM names from every typed section; a getter that returns null, because the
			// map or its section is absent, adds nothing.
			List<string> mappedCBM = new List<string>();
			List<BoolPropertyItem> boolList = GetBoolPropertyMap(packageKey, unit);

			if (boolList != null)
			{
				foreach (BoolPropertyItem item in boolList)
				{
					mappedCBM.Add(item.CBMName);
				}
			}
			List<EnumPropertyItem> enumList = GetEnumPropertyMap(packageKey, unit);
			if (enumList != null)
			{
				foreach (EnumPropertyItem item in enumList)
				{
					mappedCBM.Add(item.CBMName);
				}
			}
			List<StringPropertyItem> stringList = GetStringPropertyMap(packageKey, unit);
			if (stringList != null)
			{
				foreach (StringPropertyItem item in stringList)
				{
					mappedCBM.Add(item.CBMName);
				}
			}
			List<CommandPropertyItem> cmdList = GetCommandMap(packageKey, unit);
			if (cmdList != null)
			{
				foreach (CommandPropertyItem item in cmdList)
				{
					mappedCBM.Add(item.CBMName);
				}
			}
			List<GeneralPropertyItem> pList = GetGeneralPropertyMap(packageKey, unit);
			if (pList != null)
			{
				foreach (GeneralPropertyItem item in pList)
				{
					mappedCBM.Add(item.CBMName);
				}
			}

			// Unions in the ignored names, with an absent list counting as empty, so ignored items
			// are treated as mapped; Distinct and Union both drop duplicates.
			mappedCBM = mappedCBM.Distinct().Union(GetIgnoredItemList(packageKey, unit) ?? new List<string>()).ToList();
			// Except is set-based, so repeats in propertyList collapse: for [a, b, c, b] with a
			// mapped and c ignored, the result is [b].
			return propertyList.Except(mappedCBM).ToList();

		}

		/// <summary>
		/// Unlike the PropertyMap getters, this returns an empty list, not null, when no
		/// HelpTextMap matches or it has no HelpTexts section.
		/// </summary>
		static public List<HelpTextItem> GetHelpTextMap(ResourceManager resourceManager, string packageKey, string unit)
		{
			List<HelpTextItem> helpTextMap = new List<HelpTextItem>();

			if (_helpTextElement == null)
			{
				_helpTextElement = XElement.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "HelpTextMap.xml"));
			}
			XElement element = _helpTextElement.Elements("HelpTextMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit);
			if (element == null)
			{
				return helpTextMap;
			}
			XElement helpTexts = element.Element("HelpTexts");
			if (helpTexts == null)
			{
				return helpTextMap;
			}
			foreach (XElement helpText in helpTexts.Elements("HelpText"))
			{
				string strHelpText = string.Empty;
				// Each HelpText needs ResourceID, AltText and PropertyID elements; resourceManager
				// is used only when ResourceID is non-empty.
				if (!string.IsNullOrEmpty(helpText.Element("ResourceID").Value))
				{
					strHelpText = resourceManager.GetString(helpText.Element("ResourceID").Value);
				}
				// ResourceManager.GetString returns null for an unknown name, so both a missing
				// resource and a blank ID end up as an empty string.
				if (string.IsNullOrEmpty(strHelpText))
				{
					strHelpText = string.Empty;
				}
				string strAltText = string.Empty;
				if (!string.IsNullOrEmpty(helpText.Element("AltText").Value))
				{
					strAltText =  helpText.Element("AltText").Value;
				}
				helpTextMap.Add
				(
					new HelpTextItem
					(
						helpText.Element("PropertyID").Value,
						strHelpText,
						strAltText
					)
				);
			}
			return helpTextMap;
		}
	#endregion
	}
}
