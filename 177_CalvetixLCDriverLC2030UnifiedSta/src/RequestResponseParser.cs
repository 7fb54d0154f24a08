using System;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	public class RequestResponseParser
	{

		/// <summary>
		/// リクエストレスポンスの内容からコマンドを取得する
		/// </summary>
		public static string GetCommandInRequestResponse(string xmlResponse)
		{
			string retText = "";
			if (string.IsNullOrEmpty(xmlResponse)) {
				return "";
			}

			XmlDocument xmldoc = new XmlDocument();
			// No resolver, so external entities and DTDs are not fetched while parsing.
			xmldoc.XmlResolver = null;
			try {
				xmldoc.LoadXml(xmlResponse);
				// Takes the first Command element anywhere in the document; if none exists, the
				// result stays empty.
				XmlNode commandNode = xmldoc.DocumentElement.SelectSingleNode("//Command");
				if (commandNode != null) {
					retText = commandNode.InnerText;
				}
			} catch (System.Xml.XmlException) {
				retText = "";
			} catch (ArgumentException) {
				retText = "";
			}
			return retText;
		}
	}
}
