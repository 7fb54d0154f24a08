/*
 * Bridges method settings and key values. SetXMLandCreatePropertyValueIDs hands method XML to a
 * process interface that can format it, parses the formatted XML and collects the text of the ID
 * child of each Parameter element. CreateKeyValues turns property values into default key values
 * taken from the resource descriptions. It fills them through the given updator and keeps only
 * those the updator accepted.
 */
using System.Collections.Generic;
using System.Xml;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class DefaultIDResolverForKeyValue : IIDResolverKeyValue
    {
        /// <summary>
        /// Name passed to DriverLogger; it becomes the instrument name when the second constructor
        /// is used.
        /// </summary>
        private string _loggerName = "Logger";

        public DefaultIDResolverForKeyValue() { }

        public DefaultIDResolverForKeyValue(string instrumentName)
        {
            _loggerName = instrumentName;
        }

        public List<string> SetXMLandCreatePropertyValueIDs(string methodXML, IUCProcessIFBase processIF)
        {
            var format = processIF as IUCProcessIFFormatMethodSettingsXML;
            // Without the formatting interface, or with null or empty XML, no IDs are returned and
            // the process interface is left untouched.
            if (format == null || string.IsNullOrEmpty(methodXML))
            {
                return new List<string>();
            }

            format.SetMethodSettings(methodXML);
            var formatted = format.FormatMethodSettingsXML();

            var resultIDs = new List<string>();

            var logger = new DriverLogger(this, _loggerName);
            var xdoc = new XmlDocument();
            // Clearing the resolver stops the XML document from fetching external DTDs or entities
            // while loading.
            xdoc.XmlResolver = null;
            var strReader = new System.IO.StringReader(formatted);
            try
            {
                xdoc.Load(strReader);
                var nodeList = xdoc.GetElementsByTagName("Parameter");

                foreach (XmlNode node in nodeList)
                {
                    var ID = string.Empty;
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name == "ID")
                        {
                            // An empty ID element has no child node and gives an empty string,
                            // which is skipped. If a Parameter has several ID children, the last
                            // one wins.
                            ID = child.FirstChild != null ? child.FirstChild.Value : string.Empty;
                        }
                    }
                    if (!string.IsNullOrEmpty(ID))
                    {
                        resultIDs.Add(ID);
                    }
                }
            }
            catch (XmlException exception)
            {
                // A malformed document is logged, and the IDs collected before the error are still
                // returned.
                logger.LogMessage(EAuditLevel.Error, "Report XML Error", exception);
            }
            finally
            {
                strReader.Close();
            }

            return resultIDs;
        }

        public List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IPropertyValue> propertyValues, IKeyValueUpdator updator)
        {
            var resDesc = resources as IUCResourceDescriptions;
            if (resDesc == null)
            {
                return new List<IUCKeyValue>();
            }

            var result = new List<IUCKeyValue>();
            foreach (var propVal in propertyValues)
            {
                var keyValIdentification = resDesc.GetResourceDescription(propVal.ID) as IUCKeyIdentificationDefault;
                // A property value whose ID has no default-capable description makes the whole
                // call return null, dropping the key values built so far.
                if (keyValIdentification == null) { return null; }

                var keyVal = keyValIdentification.CreateDefaultValue();

                var updateResult = updator.UpdateKeyValue(keyVal, propVal);
                // Values the updator can't apply are dropped without notice.
                if (updateResult)
                {
                    result.Add(keyVal);
                }
            }
            return result;
        }
    }
}
