/*
 * Wraps one XElement for dotted-path lookups and recursive searches by name, then serializes it
 * back. Every method returns live nodes of the wrapped tree, so changes that callers make to them
 * show up in CreateXML. A repository built over a child element shares that child's tree.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.SystemCheck.GCResources
{
    /// <summary>
    /// XElement Wrapper and Repository
    /// </summary>
    public class XElementRepository
    {
        private XElement _rootElement;

        /// <summary>
        /// Load from Xml String
        /// </summary>
        /// <param name="xmlString"></param>
        public XElementRepository(string xmlString)
        {
            // XElement.Parse throws on malformed XML.
            _rootElement = XElement.Parse(xmlString);
        }

        /// <summary>
        /// Use Parent XElement
        /// </summary>
        /// <param name="rootElement"></param>
        public XElementRepository(XElement rootElement)
        {
            // The element is not copied, so the repository edits the element passed in.
            _rootElement = rootElement;
        }

        /// <summary>
        /// Separate with dot
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public XElement Get(string path)
        {
            // The path starts below the root and takes the first matching child at each step:
            // "ReportInfo.CSSPath" means root/ReportInfo/CSSPath. Any missing step gives null.
            var pathes = path.Split('.');
            var buffer = _rootElement;
            foreach (var one in pathes)
            {
                buffer = buffer.Element(one);
                if (buffer == null)
                {
                    return null;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Returns the direct children named elementName under the path. A missing path gives an
        /// empty list rather than null.
        /// </summary>
        public List<XElement> GetElements(string path, string elementName)
        {
            var buffer = Get(path);
            if (buffer == null)
            {
                return new List<XElement>();
            }
            var elements = buffer.Elements(elementName);
            if (elements == null)
            {
                return new List<XElement>();
            }
            return elements.ToList();
        }

        /// <summary>
        /// search all children by element name
        /// </summary>
        /// <param name="elementName"></param>
        /// <returns></returns>
        public List<XElement> FindElements(string elementName)
        {
            return FindElements(_rootElement, elementName);
        }

        /// <summary>
        /// Collects the matching direct children, then recurses into every child, so matches at any
        /// depth are found. A node's matching children come before matches deeper in its subtree,
        /// and the starting element itself is never included.
        /// </summary>
        private List<XElement> FindElements(XElement targetRoot, string elementName)
        {
            var allResult = new List<XElement>();
            var current = targetRoot.Elements(elementName);
            foreach (XElement one in current)
            {
                allResult.Add(one);
            }
            var children = targetRoot.Elements();
            foreach (var one in children)
            {
                var others = FindElements(one, elementName);
                others.ForEach(one2 =>
                {
                    allResult.Add(one2);
                });
            }
            return allResult;
        }

        public string CreateXML()
        {
            // XElement.ToString writes indented XML without a declaration.
            return _rootElement.ToString();
        }
    }
}
