/*
 * Reads and writes the HS20 command XML envelope, ArrayOfCommand > Command > (Category, ID,
 * Values). The no-argument commands use it to write an empty Values element and to check a command
 * ID. Commands with arguments use it to write one argument value inside Values and to parse that
 * value back against a template. Every parse goes through one XmlReader setup that forbids DTDs
 * and ignores whitespace. Input that is not well formed therefore throws an exception rather than
 * returning null or false.
 */
using Calvetix.GCUCDriverDomain;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20DirectControl
{
    public class HS20CommandXMLFormat : ICommandXMLFormatArg, ICommandXMLFormatNoArg
    {
        private readonly string ROOT_ID = "ArrayOfCommand";
        private readonly string COMMAND_ID = "Command";
        private readonly string CATEGORY_ID = "Category";
        private readonly string ID_ID = "ID";
        private readonly string VALUES_ID = "Values";

        /// <summary>
        /// The category is fixed at construction and written into every envelope this instance
        /// creates; it is never read back when parsing.
        /// </summary>
        private string _category = string.Empty;

    public HS20CommandXMLFormat(string category)
        {
            _category = category;
        }

        #region ICommandXMLFormatArg メンバ
        public string CreateXML(IValueXelementCreator value)
        {
            // The argument value supplies its own child element. Its ID also becomes the command
            // ID, so the ID element matches the value's ID.
            XElement values = new XElement(VALUES_ID, value.CreateXElement());
            XElement command = new XElement(COMMAND_ID,
                                                    new XElement(CATEGORY_ID, _category),
                                                    new XElement(ID_ID, value.GetID()),
                                                    values);
            XElement root = new XElement(ROOT_ID, command);

            XDocument document = new XDocument(
                                new XDeclaration("1.0", "utf-8", "true"),
                                root);
            // XDocument.ToString leaves out the declaration, so the returned text starts at the
            // ArrayOfCommand element.
            return document.ToString();
        }

        public IValueAbstruct GetValue(IValueXelementCreator defaultValue, string commandXML)
        {
            XElement root = ParseXml(commandXML);
            // Only the local name of the root is compared. The child lookups below use names
            // without a namespace, so those elements must not have one.
            if (root.Name.LocalName != ROOT_ID)
            {
                return null;
            }

            // Element returns the first match, so any later Command element is ignored.
            XElement command = root.Element(COMMAND_ID);
            if (command == null)
            {
                return null;
            }

            XElement values = command.Element(VALUES_ID);
            if (values == null)
            {
                return null;
            }


            // The value element is found by the template's ID, so XML written for a different
            // argument ID gives null.
            XElement value = values.Element(defaultValue.GetID());
            if (value == null)
            {
                return null;
            }

            IValueAbstruct createdValue;
            // The template builds the new value from the element. If that conversion fails, the
            // result is null rather than a partly filled value.
            if (defaultValue.TryCreateChanged(value, out createdValue) == false)
            {
                return null;
            }

            return createdValue;
        }
        #endregion 

        #region ICommandXMLFormatNoArg メンバ
        public string CreateXML(string commandID)
        {
            // The Values element stays empty for commands without arguments, which Validate below
            // does not look at.
            XElement values = new XElement(VALUES_ID);
            XElement command = new XElement(COMMAND_ID,
                                                    new XElement(CATEGORY_ID, _category),
                                                    new XElement(ID_ID, commandID),
                                                    values);
            XElement root = new XElement(ROOT_ID, command);

            XDocument document = new XDocument(
                                new XDeclaration("1.0", "utf-8", "true"),
                                root);

            return document.ToString();
        }

        public bool Validate(string commandID, string commandXML)
        {
            XElement root = ParseXml(commandXML);
            // The root element's name is not checked, so any root that holds a Command element
            // with a matching ID passes.
            XElement command = root.Element(COMMAND_ID);
            if (command == null)
            {
                return false;
            }

            XElement id = command.Element(ID_ID);
            if (id == null)
            {
                return false;
            }

            // The comparison is ordinal and case-sensitive. For example, "connect" does not match
            // "Connect".
            return id.Value == commandID;
        }
        #endregion

        private static XElement ParseXml(string xml)
        {
            // DTD processing is prohibited and no resolver is set, so a DOCTYPE makes Load throw
            // and no external entities are fetched.
            XmlReaderSettings settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null,
                IgnoreWhitespace = true
            };

            using (StringReader stringReader = new StringReader(xml))
            using (XmlReader reader = XmlReader.Create(stringReader, settings))
            {
                // The element is fully loaded before the using blocks dispose the reader and the
                // StringReader, so the returned tree does not depend on them.
                return XElement.Load(reader);
            }
        }
    }
}
