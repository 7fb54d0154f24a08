/*
 * Holds a SendReceive command type and its argument, and converts them to and from a small XML
 * string for the Config file. GetCommandXml writes a SendRecieveCommand element holding a Command
 * element, with the argument as text and the type name in an id attribute. SetCommandXml reads
 * that same shape back, so the element names must match on both sides.
 */
using System;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.DataHelper
{
	/// <summary>
	/// SendReceiveコマンドに関するデータを保持するクラス。
	/// </summary>
	public class SendReceiveCommand {

		private SendReceiveCommandType _command;
		private string _arg = String.Empty;

		public SendReceiveCommandType Command {
			get { return this._command; }
			set { this._command = value; }
		}

		/// <summary>
		/// 引数value
		/// </summary>
		public string Argument {
			get { return _arg; }
			set { _arg = value; }
		}

		/// <summary>
		/// ConfigファイルへのXMLで保存する文字列を作成する。
		/// </summary>
		public static string GetCommandXml(SendReceiveCommandType command, string arg) {
			// A null or empty argument gives null, not XML.
			if (String.IsNullOrEmpty(arg)) return null;
			XElement element = new XElement("SendRecieveCommand",
			                                new XElement("Command",
			                                             arg,
			                                             new XAttribute("id", command)));
			return element.ToString();
		}

		/// <summary>
		/// ConfigファイルへのXMLで保存する文字列を作成する。
		/// </summary>
		/// <returns>DriverConfigに保存するXML文字列</returns>
		public string GetCommandXml() {
			return GetCommandXml(_command, _arg);
		}

		/// <summary>
		/// ConfigファイルからのXML文字列をもとにフィールドを生成する。
		/// </summary>
		public void SetCommandXml(string xml) {
			if (xml == null) return;
			// Null input leaves both fields unchanged. A missing Command element or id attribute
			// throws, and an id that is not a SendReceiveCommandType name makes Enum.Parse throw
			// before either field is set.
			XElement element = XElement.Parse(xml);
			this._command = (SendReceiveCommandType) Enum.Parse(typeof(SendReceiveCommandType), 
			                   element.Element("Command").Attribute("id").Value);
			this._arg = element.Element("Command").Value;
		}
	}
}
