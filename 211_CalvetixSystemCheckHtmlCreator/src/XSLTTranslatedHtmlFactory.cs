/*
 * Applies an XSLT stylesheet given as text to an XPath navigator and returns the output as a
 * string. A null navigator, an empty stylesheet, or any exception while loading or transforming
 * yields an empty string, and the exception message goes to Trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Calvetix.SystemCheck.HtmlCreator
{
    class XSLTTranslatedHtmlFactory
    {
        private System.Text.Encoding _encoding;

        private XSLTTranslatedHtmlFactory()
        { }

        public XSLTTranslatedHtmlFactory(System.Text.Encoding encoding)
        {
            _encoding = encoding;
        }

        public string Create(XPathNavigator navigator, string styleSheetToBeRead)
        {
            if (null == navigator || string.IsNullOrEmpty(styleSheetToBeRead))
            {
                return string.Empty;
            }

            try
            {
                // 翻訳XMLを作成
                XslCompiledTransform xslTransform = new XslCompiledTransform();
                // The stylesheet string is turned into bytes with the encoding given at
                // construction and read back through an XmlReader. It is compiled again on every
                // call.
                using (MemoryStream stream = new MemoryStream(_encoding.GetBytes(styleSheetToBeRead)))
                {
                    var reader = XmlReader.Create(stream);
                    xslTransform.Load(reader);
                }

                using (StringWriter stringWriter = new StringWriter())
                {
                    // Transform
                    xslTransform.Transform(navigator, null, (TextWriter)stringWriter);
                    return stringWriter.ToString();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return string.Empty;
            }
        }
    }
}
