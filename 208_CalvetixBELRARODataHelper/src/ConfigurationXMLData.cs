using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Class which process Driver Configuration XML data
    /// </summary>
    public class ConfigurationXMLData
    {
        #region Private variables

        /// <summary>
        /// Driver Configuration XML
        /// </summary>
        private XmlDocument _configurationXMLDoc = new XmlDocument();

        /// <summary>
        /// Is current object valid
        /// </summary>
        private bool _isValid = true;

        #endregion // Private variables

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configXML">XML string with driver configuration</param>
        public ConfigurationXMLData(string configXML)
        {
            // This is set again because the field initializer already made it true. Every later
            // getter returns empty results once it is false.
            _isValid = true;
            if (string.IsNullOrEmpty(configXML))
            {
                _isValid = false;
                return;
            }

            // With no resolver, external DTDs and entities in the configuration string are not
            // fetched.
            _configurationXMLDoc.XmlResolver = null;

            try
            {
                // Any parse failure marks the object invalid and resets it to a fresh empty
                // document.
                _configurationXMLDoc.LoadXml(configXML);
            }
            catch
            {
                _isValid = false;
                // The document is replaced so that no partly loaded content stays behind.
                _configurationXMLDoc = new XmlDocument();
            }
        }

        #endregion // Constructor

        /// <summary>
        /// Returns collection of inner Xml for specified property
        /// </summary>
        /// <param name="propertyID">Name of property</param>
        /// <returns>Collection of inner Xml of specified property</returns>
        public List<string> GetStringValue(string propertyID)
        {
            List<string> returnValue = new List<string>();
            if (!_isValid)
            {
                return returnValue;
            }

            try
            {
                // Get the root element
                XmlElement root = _configurationXMLDoc.DocumentElement;

                // Find specified element
                XmlNodeList nodes = root.GetElementsByTagName(propertyID);
                // An unknown tag gives an empty list, not an error.
                if (nodes.Count <= 0)
                {
                    // There was nothing added, return empty string
                    return returnValue;
                }

                foreach (XmlNode node in nodes)
                {
                    // InnerXml keeps child markup. For example, <A><b>1</b></A> yields "<b>1</b>".
                    returnValue.Add(node.InnerXml);
                }
            }
            catch
            {
                // A failure here also makes every later call on this object return empty results.
                _isValid = false;
                return new List<string>();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns inner Xml for specified property
        /// </summary>
        /// <param name="uniquePropertyID">Name of property</param>
        /// <returns>Inner Xml of specified property</returns>
        public string GetUniqueStringValue(string uniquePropertyID)
        {
            List<string> returnValues = GetStringValue(uniquePropertyID);
            if(returnValues.Count <= 0)
            {
                // An empty string stands for both "missing" and "present but empty".
                return string.Empty;
            }
            
            // Only the first match in document order is returned. Any later duplicates are
            // ignored.
            return returnValues.First();
        }


        /// <summary>
        /// Extracts key-value pairs of inner Xml for specified element from
        /// the first occuring specified parent element to Dictionary
        /// </summary>
        /// <param name="parentName">Name of parent element</param>
        /// <param name="keyElementName">Name of element which inner Xml is used as key</param>
        /// <param name="valueElementName">Name of element which inner Xml is used as value</param>
        /// <returns>Dictionary with keys as pairs and their values</returns>
        public Dictionary<string, string> ExtractToDictionary(string parentName, string keyElementName, string valueElementName)
        {
            Dictionary<string, string> extractedDictionary = new Dictionary<string, string>();
            if (!_isValid)
            {
                return extractedDictionary;
            }

            // Get the root element
            XmlElement root = _configurationXMLDoc.DocumentElement;

            // Find specified element
            XmlNodeList nodes = _configurationXMLDoc.GetElementsByTagName(parentName);
            if (nodes.Count <= 0)
            {
                // There was nothing added, return empty string
                return extractedDictionary;
            }
   
            try
            {
                foreach (XmlNode parent in nodes)
                {
                    // The values are reset for each parent so that a key or value does not carry
                    // over from the previous parent.
                    string keyString = string.Empty;
                    string valueString = string.Empty;

                    foreach (XmlNode child in parent.ChildNodes)
                    {
                        if (child.Name != keyElementName && child.Name != valueElementName)
                        {
                            continue;
                        }

                        if (child.Name == keyElementName)
                        {
                            // The key uses InnerText, which drops markup, while the value uses
                            // InnerXml, which keeps it. If a child repeats within a parent, the
                            // last one wins.
                            keyString = child.InnerText;
                        }
                        if (child.Name == valueElementName)
                        {
                            valueString = child.InnerXml;
                        }
                    }

                    // Parents with no key or an empty key are dropped. For a duplicate key, the
                    // first parent wins. This comment runs against what the summary says: every
                    // parent with that tag is read, not just the first.
                    if (!string.IsNullOrEmpty(keyString) && extractedDictionary.ContainsKey(keyString) == false)
                    {
                        extractedDictionary.Add(keyString, valueString);
                    }
                }
            }
            catch
            {
                // Any failure discards the partial result and marks the object invalid.
                _isValid = false;
                return new Dictionary<string, string>();
            }

            return extractedDictionary;
        }
    }
}
