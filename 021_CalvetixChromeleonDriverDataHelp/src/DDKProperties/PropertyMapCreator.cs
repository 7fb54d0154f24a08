/*
 * Builds DDK-to-CBM name maps for one package key and unit ID from PropertyMap.xml, which sits
 * beside the executing assembly and is parsed once into a static element shared by all six
 * property-map methods. Each method finds the first PropertyMap entry whose PackageKey and UnitID
 * match, then turns one child section into a list of typed items. GetUnmappedItemList calls five
 * of these maps plus the ignored list to find property names that nothing covers. GetHelpTextMap
 * reads HelpTextMap.xml the same way, with its own cache, and resolves help strings through a
 * ResourceManager passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using Calvetix.ChromeleonDriver.DataHelper.Properties;
using System.Resources;

namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    /// <summary>
    /// このクラスは DDKとCBMのプロパティのマップを作成します。
    /// </summary>
    public class PropertyMapCreator
    {
        /// <summary>
        /// CBM-DDKのマップの定義ファイル
        /// </summary>
        private static XElement _propertyElement;

        /// <summary>
        /// HelpTextのマップの定義ファイル
        /// </summary>
        private static XElement _helpTextElement;

        /// <summary>
        /// このクラスを初期化します。
        /// </summary>
        private PropertyMapCreator()
        {
        }

        /// <summary>
        /// 一般項目のマップを取得します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>一般項目のマップ</returns>
        public static List<GeneralPropertyItem> GetGeneralPropertyMap(string packageKey, string unit)
        {
            // The list is filled only after both the map entry and its section are found. On
            // either miss the method returns null instead, so null means no mapping, while an
            // empty list means the section exists but has no items.
            List<GeneralPropertyItem> result = new List<GeneralPropertyItem>();

            // Whichever map method runs first loads the file, and later calls to any of them reuse
            // the same element. Edits to the file after that first load are therefore not seen by
            // later calls.
            if (_propertyElement == null)
            {
                // The file is looked up in the directory of the assembly that holds this class,
                // not in the working directory. XElement.Load throws if the file is missing or is
                // not well-formed XML, and the field then stays null, so the next call tries the
                // load again.
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            // The comparison is exact and case-sensitive, and when several entries match, only the
            // first in document order is used. Each entry examined must have a PackageKey child,
            // and also a UnitID child if its PackageKey matches, because Element returns null for
            // a missing child and reading Value on it then throws.
            var map = (from e in _propertyElement.Elements("PropertyMap")
                       where e.Element("PackageKey").Value == packageKey
                       && e.Element("UnitID").Value == unit
                       select e).FirstOrDefault();

            if (map == null)
            {
                return null;
            }

            var properties = map.Element("Properties");
            if (properties == null)
            {
                return null;
            }

            var temp = properties.Elements("Property");
            foreach (var e in temp)
            {
                // Each Property must have both DDK and CBM children, or reading Value throws.
                // Items keep document order.
                result.Add(new GeneralPropertyItem(
                    e.Element("DDK").Value,
                    e.Element("CBM").Value));
            }

            return result;
        }

        /// <summary>
        /// ブール項目のマップを取得します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>ブール項目のマップ</returns>
        public static List<BoolPropertyItem> GetBoolPropertyMap(string packageKey, string unit)
        {
            List<BoolPropertyItem> result = new List<BoolPropertyItem>();

            if (_propertyElement == null)
            {
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            var map = (from e in _propertyElement.Elements("PropertyMap")
                       where e.Element("PackageKey").Value == packageKey
                       && e.Element("UnitID").Value == unit
                       select e).FirstOrDefault();

            if (map == null)
            {
                return null;
            }

            var propertie = map.Element("Bools");
            if (propertie == null)
            {
                return null;
            }

            var temp = propertie.Elements("Bool");
            foreach (var e in temp)
            {
                // Each Bool needs DDK, CBM, TrueLabel and FalseLabel children, and all four are
                // passed through as plain text.
                result.Add(new BoolPropertyItem(
                    e.Element("DDK").Value,
                    e.Element("CBM").Value,
                    e.Element("TrueLabel").Value,
                    e.Element("FalseLabel").Value));
            }

            return result;
        }

        /// <summary>
        /// ENUM項目のマップを取得します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>ENUM項目のマップ</returns>
        public static List<EnumPropertyItem> GetEnumPropertyMap(string packageKey, string unit)
        {
            List<EnumPropertyItem> result = new List<EnumPropertyItem>();

            if (_propertyElement == null)
            {
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            var map = (from e in _propertyElement.Elements("PropertyMap")
                       where e.Element("PackageKey").Value == packageKey
                       && e.Element("UnitID").Value == unit
                       select e).FirstOrDefault();

            if (map == null)
            {
                return null;
            }

            var enums = map.Element("Enums");
            if (enums == null)
            {
                return null;
            }

            // A fresh list is assigned for every Enum below, so each EnumPropertyItem owns its own
            // labels. Reusing one list would make all items share it and pile up each other's
            // labels.
            List<EnumLabel> labels;
            var temp = enums.Elements("Enum");
            foreach (var e in temp)
            {
                labels = new List<EnumLabel>();
                // Each Enum must have a Labels child, or Elements is called on null and throws. An
                // empty Labels element gives an item with no labels.
                foreach (var l in e.Element("Labels").Elements("Label"))
                {
                    // DDKValue goes through int.Parse, so "3" becomes 3, while text such as "3.0"
                    // or an empty value throws FormatException and aborts the whole map, not just
                    // this label.
                    labels.Add(new EnumLabel(
                        l.Element("Name").Value,
                        int.Parse(l.Element("DDKValue").Value),
                        l.Element("CBMValue").Value));
                }
                result.Add(new EnumPropertyItem(
                    e.Element("DDK").Value,
                    e.Element("CBM").Value,
                    labels));
            }

            return result;
        }

        /// <summary>
        /// 文字列項目のマップを取得します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>文字列項目のマップ項目のマップ</returns>
        public static List<StringPropertyItem> GetStringPropertyMap(string packageKey, string unit)
        {
            List<StringPropertyItem> result = new List<StringPropertyItem>();

            if (_propertyElement == null)
            {
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            var properties = (from e in _propertyElement.Elements("PropertyMap")
                              where e.Element("PackageKey").Value == packageKey
                              && e.Element("UnitID").Value == unit
                              select e).FirstOrDefault();

            if (properties == null)
            {
                return null;
            }

            var strings = properties.Element("Strings");
            if (strings == null)
            {
                return null;
            }

            var temp = strings.Elements("String");
            foreach (var e in temp)
            {
                // Each String entry needs an integer Length. For example, <Length>20</Length>
                // gives 20, while non-numeric text throws FormatException.
                result.Add(new StringPropertyItem(
                    e.Element("DDK").Value,
                    e.Element("CBM").Value,
                    int.Parse(e.Element("Length").Value)));
            }

            return result;
        }

        /// <summary>
        /// コマンド項目のマップを取得します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>コマンド項目のマップ</returns>
        public static List<CommandPropertyItem> GetCommandMap(string packageKey, string unit)
        {
            List<CommandPropertyItem> result = new List<CommandPropertyItem>();

            if (_propertyElement == null)
            {
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            var properties = (from e in _propertyElement.Elements("PropertyMap")
                              where e.Element("PackageKey").Value == packageKey
                              && e.Element("UnitID").Value == unit
                              select e).FirstOrDefault();

            if (properties == null)
            {
                return null;
            }

            var commands = properties.Element("Commands");
            if (commands == null)
            {
                return null;
            }

            Dictionary<string, string> argMap;
            var temp = commands.Elements("Command");
            foreach (var e in temp)
            {
                // A new dictionary is made for each command so that items do not share parameter
                // maps.
                argMap = new Dictionary<string, string>();
                var prms = e.Element("Params");                
                // Params is optional. A command without it gets an empty map rather than null, so
                // ParamNames can be used without a null check.
                if (prms != null)
                {
                    foreach (var p in e.Element("Params").Elements("Param"))
                    {
                        // Keys are DDK parameter names and values are CBM names. Dictionary.Add
                        // throws ArgumentException if one command lists the same DDKParam twice.
                        argMap.Add(p.Element("DDKParam").Value, p.Element("CBMParam").Value);
                    }
                }
                result.Add(new CommandPropertyItem(
                    e.Element("DDK").Value,
                    e.Element("CBM").Value, 
                    argMap));
            }

            return result;
        }

        /// <summary>
        /// Methodでは管理する必要がない項目のリストを返します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>Methodでは管理する必要がない項目のリスト</returns>
        public static List<string> GetIgnoredItemList(string packageKey, string unit)
        {

            List<string> res = new List<string>();

            if (_propertyElement == null)
            {
                _propertyElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "PropertyMap.xml"));
            }

            var properties = (from e in _propertyElement.Elements("PropertyMap")
                              where e.Element("PackageKey").Value == packageKey
                              && e.Element("UnitID").Value == unit
                              select e).FirstOrDefault();

            if (properties == null)
            {
                return null;
            }

            var cbms = properties.Element("IgnoredItems");
            if (cbms == null)
            {
                return null;
            }

            // The text of each CBM child is one name to ignore. Duplicate and empty names are kept
            // as they appear.
            var temp = cbms.Elements("CBM");
            foreach (var e in temp)
            {
                res.Add(e.Value);
            }

            return res;

        }

        /// <summary>
        /// DDKとCBMのマップ情報から、
        /// 指定されたPropertyのリストに無い項目を抽出します。
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <param name="propertyList">Propertyのリスト</param>
        /// <returns>マップ情報に無いCBMの項目</returns>
        public static List<string> GetUnmappedItemList(string packageKey, string unit, List<string> propertyList)
        {
            // CBM names from every map gather here. A map that returns null because its section is
            // absent simply adds nothing.
            List<string> result = new List<string>();

            // Gathers every CBM name from the bool, enum, string, command and general maps plus
            // the ignored items.
            var strings = GetStringPropertyMap(packageKey, unit);
            if (strings != null)
            {
                foreach (var e in strings)
                {
                    result.Add(e.CBMName);
                }
            }

            var bools = GetBoolPropertyMap(packageKey, unit);
            if (bools != null)
            {
                foreach (var e in bools)
                {
                    result.Add(e.CBMName);
                }
            }

            var enums = GetEnumPropertyMap(packageKey, unit);
            if (enums != null)
            {
                foreach (var e in enums)
                {
                    result.Add(e.CBMName);
                }
            }

            var commands = GetCommandMap(packageKey, unit);
            if (commands != null)
            {
                foreach (var e in commands)
                {
                    result.Add(e.CBMName);
                }
            }

            var gens = GetGeneralPropertyMap(packageKey, unit);
            if (gens != null)
            {
                foreach (var e in gens)
                {
                    result.Add(e.CBMName);
                }
            }

            // A missing IgnoredItems section counts as no ignored names, so the union below still
            // works.
            var ignored = GetIgnoredItemList(packageKey, unit) ?? new List<string>();
            // Union itself yields distinct elements, so the result holds each mapped or ignored
            // CBM name once.
            result = result.Distinct().Union(ignored).ToList();

            // Except is a set difference that also drops repeats within propertyList while keeping
            // first-seen order. With propertyList [A, B, A, C] and covered names [B], the result
            // is [A, C]. A null propertyList throws.
            return propertyList.Except(result).ToList();
        }

        

        /// <summary>
        /// ヘルプテキストマップを取得します。
        /// </summary>
        /// <param name="resourceManager">リソースマネージャ</param>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="unit">Unit　ID</param>
        /// <returns>ヘルプテキスト項目のマップ</returns>
        public static List<HelpTextItem> GetHelpTextMap(ResourceManager resourceManager, string packageKey, string unit)
        {
            // Unlike the property-map methods, this one returns this empty list rather than null
            // when no HelpTextMap entry or HelpTexts section matches.
            List<HelpTextItem> result = new List<HelpTextItem>();

            // Help text has its own cache, loaded on the first call and reused afterwards,
            // separate from the PropertyMap.xml cache.
            if (_helpTextElement == null)
            {
                _helpTextElement = XElement.Load(Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "HelpTextMap.xml"));
            }

            // Matching follows the same rules as the property maps: an exact, case-sensitive
            // comparison where the first match wins.
            var map = (from e in _helpTextElement.Elements("HelpTextMap")
                       where e.Element("PackageKey").Value == packageKey
                       && e.Element("UnitID").Value == unit
                       select e).FirstOrDefault();

            if (map == null)
            {
                return result;
            }

            var helpTexts = map.Element("HelpTexts");
            if (helpTexts == null)
            {
                return result;
            }

            string helpText;
            string alternativeText;
            var temp = helpTexts.Elements("HelpText");
            foreach (var e in temp)
            {
                // helpText is reset for every entry so that a value from the previous entry cannot
                // carry over.
                helpText = string.Empty;
                // Every HelpText must contain a ResourceID element, though it may be empty. An
                // empty ID skips the resource lookup.
                if (!string.IsNullOrEmpty(e.Element("ResourceID").Value))
                {
                    // ResourceManager.GetString looks up the name for the current UI culture and
                    // returns null when the name is not found.
                    helpText = resourceManager.GetString(e.Element("ResourceID").Value);
                }
                // A null or empty lookup result becomes an empty string, so the item's HelpText is
                // never null.
                if (string.IsNullOrEmpty(helpText))
                {
                    helpText = string.Empty;
                }

                alternativeText = string.Empty;
                // The AltText element must exist. Its text is copied only when non-empty, and an
                // empty string is left otherwise.
                if (!string.IsNullOrEmpty(e.Element("AltText").Value))
                {
                    alternativeText = e.Element("AltText").Value;
                }

                // PropertyID is taken as is, and entries that share a PropertyID are all added.
                result.Add(new HelpTextItem(
                    e.Element("PropertyID").Value,
                    helpText,
                    alternativeText));
            }

            return result;
        }
    }
}
