/*
 * Writes and reads the command XML for the HS10 commands: a root ArrayOfCommand holding one
 * Command element with Category, ID and Values children. Commands without arguments write an empty
 * Values element and are checked only by their ID text. Commands with an argument write one value
 * element under Values and read it back by that value's ID. The category is fixed per instance, so
 * each command class creates its own formatter.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using System.Xml.Linq;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class HS10CommandXMLFormat : ICommandXMLFormatArg, ICommandXMLFormatNoArg
    {
        private readonly string ROOT_ID = "ArrayOfCommand";
        private readonly string COMMAND_ID = "Command";
        private readonly string CATEGORY_ID = "Category";
        private readonly string ID_ID = "ID";

        private readonly string VALUES_ID = "Values";

        private string _category = string.Empty;
        public HS10CommandXMLFormat(string category)
        {
            _category = category;
        }
        /// <summary>
        /// Example: with category "Standard", the ID element holds the value's ID and Values holds
        /// the element the value creates. GetValue later looks for a child of Values with that same
        /// ID as its name.
        /// </summary>
        public string CreateXML(IValueXelementCreator value)
        {

            XElement valuesXelem = new XElement(VALUES_ID, value.CreateXElement()
                );

            var commandXelem = new XElement(COMMAND_ID,
                new XElement(CATEGORY_ID, _category),
                new XElement(ID_ID, value.GetID()),
                valuesXelem
                );
            var DocumentXelem = new XElement(ROOT_ID, commandXelem);

            var declaration = new XDeclaration("1.0", "utf-8", "true");
            var document = new XDocument(declaration, DocumentXelem);

            return document.ToString();
        }
        /// <summary>
        /// Each missing level returns null instead of throwing, but XElement.Parse still throws on
        /// text that is not well-formed XML. The Category and ID texts are not compared here; only
        /// the structure and the named value element are checked.
        /// </summary>
        public IValueAbstruct GetValue(IValueXelementCreator defaultValue, string commandXML)
        {
            XElement rootXelem = XElement.Parse(commandXML);

            if (rootXelem.Name.LocalName != ROOT_ID)
            {
                return null;
            }

            XElement commandXelem = rootXelem.Element(COMMAND_ID);
            if (commandXelem == null)
            {
                return null;
            }

            XElement valuesXelem = commandXelem.Element(VALUES_ID);

            if (valuesXelem == null)
            {
                return null;
            }

            XElement dataXelem = valuesXelem.Element(defaultValue.GetID());

            if (dataXelem == null)
            {
                return null;
            }

            IValueAbstruct value;
            // Parsing is delegated to the template value, and a false return maps to null, the
            // same as the structural checks.
            if (!defaultValue.TryCreateChanged(dataXelem, out value))
            {
                return null;
            }

            return value;
        }

        public string CreateXML(string commandID)
        {
            XElement valuesXelem = new XElement(VALUES_ID);

            var commandXelem = new XElement(COMMAND_ID,
                new XElement(CATEGORY_ID, _category),
                new XElement(ID_ID, commandID),
                valuesXelem
                );

            var DocumentXelem = new XElement(ROOT_ID, commandXelem);

            var declaration = new XDeclaration("1.0", "utf-8", "true");
            var document = new XDocument(declaration, DocumentXelem);

            return document.ToString();

        }

        /// <summary>
        /// Unlike GetValue, this does not check the root element's name. Only the Command/ID text
        /// must exactly equal commandID, so a mismatched or absent ID gives false. Parse errors
        /// propagate to the caller.
        /// </summary>
        public bool Validate(string commandID, string commandXML)
        {
            XElement rootXelem = XElement.Parse(commandXML);

            XElement commandXelem = rootXelem.Element(COMMAND_ID);
            if (commandXelem == null)
            {
                return false;
            }

            XElement idXelem = commandXelem.Element(ID_ID);

            if (idXelem == null)
            {
                return false;
            }

            return idXelem.Value == commandID;

        }
    }
}
