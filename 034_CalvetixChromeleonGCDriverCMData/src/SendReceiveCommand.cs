using System;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    /// <summary>
    /// Send receive command class
    /// </summary>
    public class SendReceiveCommand
    {
        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="timebaseName">timebase name</param>
        /// <returns>a send receive command instance</returns>
        public static SendReceiveCommand CreateCanCreateCommand(string timebaseName)
        {
            // CanCreate, CheckCanCreate and AutoConfig commands carry an empty module ID.
            return new SendReceiveCommand(string.Empty, SendReceiveCommandType.CanCreate, timebaseName);
        }

        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="timebaseName">time base name</param>
        /// <returns>a send receive command instance</returns>
        public static SendReceiveCommand CreateCheckCanCreateCommand(string timebaseName)
        {
            return new SendReceiveCommand(string.Empty, SendReceiveCommandType.CheckCanCreate, timebaseName);
        }

        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="autoConfigInfoXML">AutoConfigInfoXML</param>
        /// <returns>a send receive command instance</returns>
        public static SendReceiveCommand CreateAutoConfigCommand(string autoConfigInfoXML)
        {
            return new SendReceiveCommand(string.Empty, SendReceiveCommandType.AutoConfig, autoConfigInfoXML);
        }

        /// <summary>
        /// Create instance
        /// </summary>
        /// <param name="moduleID">module id</param>
        /// <param name="configXml">ConfigXml</param>
        /// <param name="xmlRequest">UCRequestXml</param>
        /// <returns>a send receive command instance</returns>
        public static SendReceiveCommand CreateRequestResponseCommand(string moduleID, string configXml, string xmlRequest)
        {
            // All three inputs are required. Any null or empty one gives null instead of a
            // command.
            if (string.IsNullOrEmpty(moduleID) || string.IsNullOrEmpty(xmlRequest) || string.IsNullOrEmpty(configXml))
            {
                return null;
            }

            // The XML and request strings become element text, so LINQ to XML escapes their markup
            // rather than nesting it.
            string commandXml = new XElement("ConfigRequestResponse",
                                        new XElement("ConfigXml", configXml),
                                        new XElement("XmlRequest", xmlRequest)).ToString();
            return new SendReceiveCommand(moduleID, SendReceiveCommandType.UCRequest, commandXml.ToString());
        }

        /// <summary> command </summary>
        private SendReceiveCommandType _command = SendReceiveCommandType.AutoConfig;

        /// <summary> argument </summary>
        private string _arg = string.Empty;

        /// <summary> module ID</summary>
        private string _moduleID = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="moduleID">module id</param>
        /// <param name="command">command</param>
        /// <param name="arg">argument</param>
        public SendReceiveCommand(string moduleID, SendReceiveCommandType command, string arg)
        {
            this._moduleID = moduleID;
            this._command = command;
            this._arg = arg;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xml">string of XML</param>
        public SendReceiveCommand(string xml)
        {
            // An empty input leaves the defaults: the AutoConfig command and empty strings.
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            // Expects the shape written by GetCommandXml: a Command child with "id" and "ModuleID"
            // attributes. A missing element or attribute throws NullReferenceException, and an
            // unknown id throws ArgumentException.
            XElement element = XElement.Parse(xml);
            this._command = (SendReceiveCommandType)Enum.Parse(
                typeof(SendReceiveCommandType),                             // type
                element.Element("Command").Attribute("id").Value);          // value string
            this._moduleID = element.Element("Command").Attribute("ModuleID").Value;
            this._arg = element.Element("Command").Value;
        }

        /// <summary>
        /// Getting the command
        /// </summary>
        public SendReceiveCommandType Command
        {
            get { return this._command; }
        }

        /// <summary>
        /// Getting the argument
        /// </summary>
        public string Argument
        {
            get { return this._arg; }
        }

        /// <summary>
        /// Getting the module ID
        /// </summary>
        public string ModuleID
        {
            get { return this._moduleID; }
        }

        /// <summary>
        /// Getting the command XML
        /// </summary>
        /// <returns>the command XML</returns>
        public string GetCommandXml()
        {
            // With an empty argument no XML is made and null is returned, even when a command is
            // set.
            if (string.IsNullOrEmpty(this._arg))
            {
                return null;
            }

            // The element name must match the one the XML constructor reads back. Only the child
            // names are read, so the root name is not checked.
            XElement element = new XElement(
                                "SendRecieveCommand",
                                new XElement("Command", this._arg, new XAttribute("ModuleID", this._moduleID), new XAttribute("id", this._command)));
            return element.ToString();
        }
    }
}
