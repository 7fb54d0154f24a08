/*
 * Turns sections of PropertyMap.xml and HelpTextMap.xml, both read from the executing assembly's
 * folder, into lists of typed mapping items. Each lookup takes a package key and unit ID, selects
 * the first PropertyMap or HelpTextMap element whose PackageKey and UnitID texts equal them
 * exactly, then reads one child section from it. Each file is parsed on the first getter call that
 * needs it and is kept in a static field shared by later calls. The property getters return null
 * when the map or section is absent, whereas GetHelpTextMap returns an empty list, and
 * GetUnmappedItemList combines all property getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    public class PropertyMapCreator
    {
        /// <summary>
        /// Parsed PropertyMap.xml, shared by every property getter; it stays null until a load
        /// succeeds and is not reloaded afterwards, so changes to the file after that point are not
        /// seen.
        /// </summary>
        private static XElement _propertyElement = null;
        /// <summary>
        /// Parsed HelpTextMap.xml, loaded and used only by GetHelpTextMap under the same load-once
        /// rule.
        /// </summary>
        private static XElement _helpTextElement = null;

        /// <summary>
        /// All members are static, and the private constructor keeps other code from creating
        /// instances.
        /// </summary>
        private PropertyMapCreator()
        {
        }

        /// <summary>
        /// Returns one GeneralPropertyItem per Property element under Properties, in document
        /// order; null means there is no matching map or no Properties section, while an empty
        /// section yields an empty list.
        /// </summary>
        public static List<GeneralPropertyItem> GetGeneralPropertyMap(string packageKey, string unit)
        {
            List<GeneralPropertyItem> propertyList = new List<GeneralPropertyItem>();
            // The file is expected beside the assembly; if it is missing or not well-formed,
            // XElement.Load throws, the field stays null and the next call tries again.
            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            // FirstOrDefault stops at the first match, so a later map with the same PackageKey and
            // UnitID is never read; the comparison is ordinal and case-sensitive, and a scanned
            // PropertyMap lacking a child that the comparison reads makes Value throw a
            // NullReferenceException.
            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit) as XElement;
            if (propertyMapElement == null)
                return null;

            XElement generalPropertyElement = propertyMapElement.Element("Properties");
            if (generalPropertyElement == null)
                return null;

            foreach (var generalElement in generalPropertyElement.Elements("Property"))
            {
                // Both DDK and CBM children are required, because Value on a missing element
                // throws.
                propertyList.Add(new GeneralPropertyItem(generalElement.Element("DDK").Value, generalElement.Element("CBM").Value));
            }
            return propertyList;
        }

        /// <summary>
        /// Uses the same lookup as the general map but reads Bool entries from the Bools section;
        /// each entry needs DDK, CBM, TrueLabel and FalseLabel children, and a missing one throws.
        /// </summary>
        public static List<BoolPropertyItem> GetBoolPropertyMap(string packageKey, string unit)
        {
            List<BoolPropertyItem> boolPropertyList = new List<BoolPropertyItem>();
            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit) as XElement;
            if (propertyMapElement == null)
                return null;

            XElement boolPropertyElement = propertyMapElement.Element("Bools");
            if (boolPropertyElement == null)
                return null;

            foreach (var boolElement in boolPropertyElement.Elements("Bool"))
            {
                boolPropertyList.Add(new BoolPropertyItem(boolElement.Element("DDK").Value, boolElement.Element("CBM").Value, boolElement.Element("TrueLabel").Value, boolElement.Element("FalseLabel").Value));
            }
            return boolPropertyList;
        }

        /// <summary>
        /// Reads Enum entries from the Enums section; each Enum must have a Labels child, and its
        /// Label elements become the option list in document order.
        /// </summary>
        public static List<EnumPropertyItem> GetEnumPropertyMap(string packageKey, string unit)
        {
            List<EnumPropertyItem> enumPropertyList = new List<EnumPropertyItem>();
            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit) as XElement;
            if (propertyMapElement == null)
                return null;

            XElement enumPropertyElement = propertyMapElement.Element("Enums");
            if (enumPropertyElement == null)
                return null;

            foreach (var enumElement in enumPropertyElement.Elements("Enum"))
            {
                List<EnumLabel> labels = new List<EnumLabel>();
                // Each Label needs Name, DDKValue and CBMValue; XmlConvert.ToInt32 parses DDKValue
                // in invariant XML form, so "2" gives 2, text such as "2.0" or an empty value
                // throws FormatException, and a value above Int32.MaxValue throws
                // OverflowException.
                foreach (var labelElement in enumElement.Element("Labels").Elements("Label"))
                {
                    labels.Add(new EnumLabel(
                        labelElement.Element("Name").Value, 
                        XmlConvert.ToInt32(labelElement.Element("DDKValue").Value),
                        labelElement.Element("CBMValue").Value));
                }

                enumPropertyList.Add(new EnumPropertyItem(
                    enumElement.Element("DDK").Value,
                    enumElement.Element("CBM").Value,
                    labels));
            }
            return enumPropertyList;
        }

        /// <summary>
        /// Reads String entries from the Strings section and parses each Length with
        /// XmlConvert.ToInt32 under the same rules as enum values, so a non-integer Length throws.
        /// </summary>
        public static List<StringPropertyItem> GetStringPropertyMap(string packageKey, string unit)
        {
            List<StringPropertyItem> stringPropertyList = new List<StringPropertyItem>();
            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit) as XElement;
            if (propertyMapElement == null)
                return null;

            XElement stringPropertyElement = propertyMapElement.Element("Strings");
            if (stringPropertyElement == null)
                return null;

            foreach (var stringElement in stringPropertyElement.Elements("String"))
            {
                stringPropertyList.Add(new StringPropertyItem(
                    stringElement.Element("DDK").Value,
                    stringElement.Element("CBM").Value,
                    XmlConvert.ToInt32(stringElement.Element("Length").Value)));
            }
            return stringPropertyList;
        }

        /// <summary>
        /// Reads Command entries from the Commands section, pairing each command's DDK and CBM
        /// names with a map from DDKParam texts to CBMParam texts.
        /// </summary>
        public static List<CommandPropertyItem> GetCommandMap(string packageKey, string unit)
        {
            List<CommandPropertyItem> commandPropertyList = new List<CommandPropertyItem>();
            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey && x.Element("UnitID").Value == unit) as XElement;
            if (propertyMapElement == null)
                return null;

            XElement commandPropertyElement = propertyMapElement.Element("Commands");
            if (commandPropertyElement == null)
                return null;

            foreach (var commandElement in commandPropertyElement.Elements("Command"))
            {
                Dictionary<string, string> coAndParamMap = new Dictionary<string,string>();
                XElement paramCommandElement = commandElement.Element("Params");

                // Params is optional: a command without it still gets an empty dictionary rather
                // than null.
                if (paramCommandElement != null)
                {
                    foreach (var paramElement in commandElement.Element("Params").Elements("Param"))
                    {
                        // Dictionary.Add throws ArgumentException when one command lists the same
                        // DDKParam twice, while the same CBMParam under different keys is
                        // accepted.
                        coAndParamMap.Add(paramElement.Element("DDKParam").Value, paramElement.Element("CBMParam").Value);
                    }
                }
                commandPropertyList.Add(new CommandPropertyItem(commandElement.Element("DDK").Value, commandElement.Element("CBM").Value, coAndParamMap));
            }
            return commandPropertyList;
        }

        /// <summary>
        /// Returns the text of each CBM element under IgnoredItems, or null when there is no
        /// matching map or no IgnoredItems section.
        /// </summary>
        public static List<string> GetIgnoredItemList(string packageKey, string unit)
        {
            List<string> cbmList = new List<string>();

            if (_propertyElement == null)
                _propertyElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PropertyMap.xml"));

            XElement propertyMapElement = _propertyElement.Elements("PropertyMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey
                && x.Element("UnitID").Value == unit) as XElement;

            if (propertyMapElement == null)
                return null;

            XElement ignoredItemsElement = propertyMapElement.Element("IgnoredItems");
            if (ignoredItemsElement == null)
                return null;

            foreach (var CBMPropertyNameElement in ignoredItemsElement.Elements("CBM"))
            {
                cbmList.Add(CBMPropertyNameElement.Value);
            }
            return cbmList;
        }

        /// <summary>
        /// Returns the entries of propertyList that are not mapped as bool, enum, string, command
        /// or general properties and are not ignored. Missing sections count as empty. The result also has duplicates removed, because Except returns distinct
        /// items.
        /// </summary>
        public static List<string> GetUnmappedItemList(string packageKey, string unit, List<string> propertyList)
        {
            // Collects every CBM name that any section maps; the ignored names are added next, and
            // the combined set is then subtracted from propertyList.
            List<string> unusedProperty = new List<string>();

            // Each getter searches the cached XML again, so one call here performs six lookups of
            // the same map.
            List<BoolPropertyItem> boolMapItems = GetBoolPropertyMap(packageKey, unit);
            if (boolMapItems != null)
                foreach (var mapItem in boolMapItems)
                    unusedProperty.Add(mapItem.CBMName);

            List<EnumPropertyItem> enumMapItems = GetEnumPropertyMap(packageKey, unit);
            if (enumMapItems != null)
                foreach (var mapItem in enumMapItems)
                    unusedProperty.Add(mapItem.CBMName);

            List<StringPropertyItem> stringMapItems = GetStringPropertyMap(packageKey, unit);
            if (stringMapItems != null)
                foreach (var mapItem in stringMapItems)
                    unusedProperty.Add(mapItem.CBMName);

            List<CommandPropertyItem> commandMapItems = GetCommandMap(packageKey, unit);
            if (commandMapItems != null)
                foreach (var mapItem in commandMapItems)
                    unusedProperty.Add(mapItem.CBMName);

            List<GeneralPropertyItem> generalMapItems = GetGeneralPropertyMap(packageKey, unit);
            if (generalMapItems != null)
                foreach (var mapItem in generalMapItems)
                    unusedProperty.Add(mapItem.CBMName);

            // A missing ignored list is replaced by an empty one so that Union receives a non-null
            // argument.
            unusedProperty = unusedProperty.Distinct().Union(GetIgnoredItemList(packageKey, unit) ?? new List<string>()).ToList();
            // Example: propertyList {"Temp", "Flow", "Mode"} with a Bool mapping for "Flow" and an
            // ignored "Mode" gives {"Temp"}. Matching is case-sensitive, and a null propertyList
            // throws ArgumentNullException.
            return propertyList.Except(unusedProperty).ToList();
        }

        /// <summary>
        /// Builds help text items for the matching HelpTextMap; unlike the property getters, it
        /// returns an empty list rather than null when there is no map or no HelpTexts section.
        /// </summary>
        public static List<HelpTextItem> GetHelpTextMap(ResourceManager resourceManager, string packageKey, string unit)
        {
            List<HelpTextItem> helpTextList = new List<HelpTextItem>();

            if (_helpTextElement == null)
                _helpTextElement = XElement.Load(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "HelpTextMap.xml"));

            XElement helpTextMapElement = _helpTextElement.Elements("HelpTextMap").FirstOrDefault(x => x.Element("PackageKey").Value == packageKey
                && x.Element("UnitID").Value == unit) as XElement;

            if (helpTextMapElement == null)
                return helpTextList;

            XElement helpTextsElement = helpTextMapElement.Element("HelpTexts");
            if (helpTextsElement == null)
                return helpTextList;

            foreach (var helpTextElement in helpTextsElement.Elements("HelpText"))
            {
                // Each HelpText needs ResourceID, AltText and PropertyID children even when they
                // are empty, and resourceManager is called only when ResourceID has text.
                string message = string.Empty;
                if (!string.IsNullOrEmpty(helpTextElement.Element("ResourceID").Value))
                    message = resourceManager.GetString(helpTextElement.Element("ResourceID").Value);
                // ResourceManager.GetString returns null for an unknown ID, so this keeps the
                // message an empty string instead of null.
                if (string.IsNullOrEmpty(message))
                    message = string.Empty;

                string altText = string.Empty;
                if (!string.IsNullOrEmpty(helpTextElement.Element("AltText").Value))
                    altText = helpTextElement.Element("AltText").Value;

                helpTextList.Add(new HelpTextItem(helpTextElement.Element("PropertyID").Value, message, altText));
            }
            return helpTextList;
        }
    }
}
