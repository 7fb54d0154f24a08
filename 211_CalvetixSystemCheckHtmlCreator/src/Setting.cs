/*
 * Holds the stylesheet, CSS, logo and encoding settings used by both factories, with built-in
 * defaults that Load overrides from an XML file. The paths are relative names that PathHelper
 * later resolves against the assembly folder.
 */
using System.Xml.Linq;

namespace Calvetix.SystemCheck.HtmlCreator
{
    class Setting
    {
        public string SystemStyleSeetFileName { get; set; }
        public string CBMStyleSeetFileName { get; set; }
        public string XMLEncoding { get; set; }
        public string LogoPath { get; set; }
        public string CSSPath { get; set; }
        public string SingleStyleSeetFileName { get; set; }
        public string SingleCSSPath { get; set; }

        private readonly string SYSTEMCHECK_XSLT = "Styles\\SystemCheckReport.xsl";
        private readonly string SYSTEMCHECK_CBM_XSLT = "Styles\\CBMSystemCheckReport.xsl";
        private readonly string LOGO_PATH = "Styles\\logo.jpg";
        private readonly string CSS_PATH = "Styles\\style.css";
        /// <summary>
        /// This must be a name Encoding.GetEncoding accepts, because the factories pass it there to
        /// decode the input file.
        /// </summary>
        private readonly string XMLENCODING = "utf-8";

        /// <summary>
        /// Every property gets a default here, so a setting file that names none of them still
        /// leaves each property set.
        /// </summary>
        public Setting()
        {
            SystemStyleSeetFileName = SYSTEMCHECK_XSLT;
            CBMStyleSeetFileName = SYSTEMCHECK_CBM_XSLT;
            XMLEncoding = XMLENCODING;
            LogoPath = LOGO_PATH;
            CSSPath = CSS_PATH;
            SingleStyleSeetFileName = LOGO_PATH;
            SingleCSSPath = CSS_PATH;
        }

        /// <summary>
        /// Overrides a property only when the root element has a direct child with the same name,
        /// and that child's text becomes the value as it is, even when empty. XElement.Load throws
        /// if the file is missing or is not well-formed XML, and the exception is not caught here.
        /// </summary>
        public static Setting Load(string fullPath)
        {
            XElement element = XElement.Load(fullPath);
            if (element == null)
            {
                return new Setting();
            }
            Setting setting = new Setting();

            if (element.Element("SystemStyleSeetFileName") != null)
            {
                setting.SystemStyleSeetFileName = element.Element("SystemStyleSeetFileName").Value;
            }
            if (element.Element("CBMStyleSeetFileName") != null)
            {
                setting.CBMStyleSeetFileName = element.Element("CBMStyleSeetFileName").Value;
            }
            if (element.Element("XMLEncoding") != null)
            {
                setting.XMLEncoding = element.Element("XMLEncoding").Value;
            }
            if (element.Element("LogoPath") != null)
            {
                setting.LogoPath = element.Element("LogoPath").Value;
            }
            if (element.Element("CSSPath") != null)
            {
                setting.CSSPath = element.Element("CSSPath").Value;
            }
            if (element.Element("SingleCSSPath") != null)
            {
                setting.SingleCSSPath = element.Element("SingleCSSPath").Value;
            }
            if (element.Element("SingleStyleSeetFileName") != null)
            {
                setting.SingleStyleSeetFileName = element.Element("SingleStyleSeetFileName").Value;
            }

            return setting;
        }
    }
}
