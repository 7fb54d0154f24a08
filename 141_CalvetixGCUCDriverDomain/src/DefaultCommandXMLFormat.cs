/*
 * Implements both command XML formats with one element per command, named by the command ID.
 * Argument commands serialize the value's own XElement. They parse back by matching the root name
 * and then letting the reference value build the changed value. No-argument commands use an empty
 * element and are checked by name only.
 */
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultCommandXMLFormat : ICommandXMLFormatNoArg, ICommandXMLFormatArg
    {
        public string CreateXML(IValueXelementCreator value)
        {
            XElement element = value.CreateXElement();
            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "true"),
                element
                );

            return doc.ToString();
        }

        public IValueAbstruct GetValue(IValueXelementCreator defaultValue, string commandXML)
        {
            // XElement.Parse throws on malformed XML and nothing here catches it, so callers get
            // an exception rather than null in that case.
            XElement commandElement = XElement.Parse(commandXML, LoadOptions.PreserveWhitespace);
            // Only the local name is compared, so a namespace on the root element does not prevent
            // a match.
            if (commandElement.Name.LocalName != defaultValue.GetID())
            {
                return null;
            }

            IValueAbstruct createdValue;
            if (!defaultValue.TryCreateChanged(commandElement, out createdValue))
            {
                return null;
            }

            return createdValue;
        }

        public string CreateXML(string commandID)
        {
            XElement element = new XElement(commandID);
            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "true"),
                element
                );

            return doc.ToString();
        }

        public bool Validate(string commandID, string commandXML)
        {
            XElement commandElement = XElement.Parse(commandXML, LoadOptions.PreserveWhitespace);
            if (commandElement.Name.LocalName != commandID)
            {
                return false;
            }

            return true;
        }
    }
}
