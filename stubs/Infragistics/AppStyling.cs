// Stand-in for the Infragistics control library (Infragistics.Win.AppStyling): style libraries loaded from style files.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Infragistics.Win.AppStyling
{
    /// <summary>
    /// Loaded style libraries by name. A library is the style file's XML; a component style
    /// (componentStyle name="...") holds properties (property name="...") whose text is converted
    /// to a Color or Font where the property name says so.
    /// </summary>
    public class StyleManager
    {
        private static readonly Dictionary<string, XDocument> Libraries = new Dictionary<string, XDocument>(StringComparer.OrdinalIgnoreCase);
        private readonly XElement _styleSet;

        private StyleManager(XElement styleSet) { _styleSet = styleSet; }

        public static void Load(string fileName, bool fireNotifications, string libraryName)
        {
            Libraries[libraryName ?? string.Empty] = XDocument.Load(fileName);
        }

        /// <summary>The named style set of a loaded library (or the library's default set), or null.</summary>
        public static StyleManager FromName(string styleSetName, string libraryName)
        {
            XDocument document;
            if (libraryName == null || !Libraries.TryGetValue(libraryName, out document)) return null;
            XElement styleSet = document.Descendants().FirstOrDefault(e => e.Name.LocalName == "styleSet" && (string)e.Attribute("name") == styleSetName);
            return new StyleManager(styleSet ?? document.Root);
        }

        public object GetComponentPropertyValue(string componentRole, string propertyName)
        {
            XElement component = _styleSet.Descendants().FirstOrDefault(e => e.Name.LocalName == "componentStyle" && (string)e.Attribute("name") == componentRole);
            if (component == null) return null;
            XElement property = component.Descendants().FirstOrDefault(e => e.Name.LocalName == "property" && (string)e.Attribute("name") == propertyName);
            if (property == null) return null;
            string text = property.Value.Trim();
            try
            {
                if (propertyName.EndsWith("Color", StringComparison.OrdinalIgnoreCase)) return new ColorConverter().ConvertFromInvariantString(text);
                if (propertyName.EndsWith("Font", StringComparison.OrdinalIgnoreCase)) return new FontConverter().ConvertFromInvariantString(text);
            }
            catch (Exception) { return null; }
            return text;
        }
    }
}
