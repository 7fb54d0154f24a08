/*
 * Carries a command type, a module ID and an argument string, and converts them to and from XML.
 * The argument is the text of a Command element, with ModuleID and id as its attributes. The two
 * factories build CanCreate and AutoConfig commands with an empty module ID, passing the timebase
 * name or auto-config XML as the argument.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    using System;
    using System.Xml.Linq;


    public class SendReceiveCommand
    {
        /// <summary>
        /// These initial values are kept when the XML constructor receives null or empty input:
        /// AutoConfig with empty module ID and argument.
        /// </summary>
        private readonly SendReceiveCommandType _command = SendReceiveCommandType.AutoConfig;
        private readonly string _arg = String.Empty;
        private readonly string _moduleID = string.Empty;

        public static SendReceiveCommand CreateCanCreateCommand(string timebaseName)
        {
            return new SendReceiveCommand(string.Empty
                , SendReceiveCommandType.CanCreate, timebaseName);
        }
        
        public static SendReceiveCommand CreateAutoConfigCommand(string autoConfigInfoXML)
        {
            return new SendReceiveCommand(string.Empty
                , SendReceiveCommandType.AutoConfig, autoConfigInfoXML);
        }

        public SendReceiveCommand(string moduleID, SendReceiveCommandType command, string arg)
        {
            _moduleID = moduleID;
            _command = command;
            _arg = arg;
        }



        public SendReceiveCommand(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            XElement rootElement = XElement.Parse(xml);
            // Enum.Parse is case-sensitive and throws on a name that is not in
            // SendReceiveCommandType. A missing Command element or attribute also throws.
            _command = (SendReceiveCommandType)Enum.Parse(
                typeof(SendReceiveCommandType), rootElement.Element("Command").Attribute("id").Value);
            // Only the Command child is read, so the root element's name is not checked.
            _moduleID = rootElement.Element("Command").Attribute("ModuleID").Value;
            _arg = rootElement.Element("Command").Value;
            
        }

        public string GetCommandXml()
        {
            // Returns null whenever the argument is empty, even if command and module ID are set.
            // For example, CreateCanCreateCommand("") gives null here.
            if (string.IsNullOrEmpty(_arg))
            {
                return null;
            }
            // The id attribute holds the enum's name, which is the form the XML constructor parses
            // back.
            return new XElement(
                    "SendRecieveCommand",
                    new XElement("Command",
                        _arg,
                        new XAttribute("ModuleID",_moduleID),
                        new XAttribute("id", _command))).ToString();
        }

        public SendReceiveCommandType Command
        {
            get { return _command; }
        }

        public string Argument
        {
            get { return _arg; }
        }

        public string ModuleID
        {
            get { return _moduleID; }
        }
        
    }
}
