/*
 * Keeps an XML root name plus an ordered list of CombinedAutoConfigDataElement entries, built
 * either from a caller's list or by parsing XML, where each child element under the root becomes
 * one entry. GetConfigXML returns the config XML of the first entry whose IsThis accepts an ID,
 * and GetXML rebuilds the XML from the stored root name with each entry's Create output as a
 * child, in list order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace Calvetix.GCUCDriverDomain
{
    public class CombinedAutoConfigData
    {
        private String _xmlID = String.Empty;
        private List<CombinedAutoConfigDataElement> _autoConfigDataCollection = new List<CombinedAutoConfigDataElement>();

        public CombinedAutoConfigData(String xmlID, List<CombinedAutoConfigDataElement> autoConfigDataCollection)
        {
            _xmlID = xmlID;
            // The entries are added to this object's own list, so later adds or removes on the
            // caller's list do not change it; the entry objects themselves are shared.
            autoConfigDataCollection.ForEach(one => 
                {
                    _autoConfigDataCollection.Add(one);                    
            });
        }

        public CombinedAutoConfigData(String combinedAutoConfigResultXML)
        {
            // Malformed input makes XElement.Parse throw; the root's local name, without
            // namespace, becomes the ID.
            XElement xElementtop = XElement.Parse(combinedAutoConfigResultXML, LoadOptions.PreserveWhitespace);
            _xmlID = xElementtop.Name.LocalName;
            foreach (XElement xElement in xElementtop.Elements())
            {
                _autoConfigDataCollection.Add(new CombinedAutoConfigDataElement(xElement));
            }
        }

        public String GetConfigXML(String xmlID)
        {
            // When several entries match, the first in list order wins; with no match the caller
            // gets an empty string rather than null.
            CombinedAutoConfigDataElement autoConfigDataElement = _autoConfigDataCollection.FirstOrDefault(one => one.IsThis(xmlID));
            if (autoConfigDataElement == null)
            {
                return String.Empty;
            }
            return autoConfigDataElement.GetAutoConfigXML();
        }

        public String GetXML()
        {
            List<XElement> childCollection = new List<XElement>();
            foreach (var autoConfigDataCollection in _autoConfigDataCollection)
            {
                childCollection.Add(autoConfigDataCollection.Create());
            }
            XElement xmlElement = new XElement(_xmlID, childCollection.ToArray());
            XDocument xDocument = new XDocument(new XDeclaration("1.0", "utf-8", "true"), xmlElement);
            return xDocument.ToString();
        }
    }
}
