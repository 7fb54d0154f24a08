/*
 * Pairs an OK/NG command response with system-check report data taken from report XML, and turns
 * both back into a response document or UC resources. One constructor takes an ID, a validity flag
 * and report XML. The other parses a full response string and expects the report as a child
 * element named by ExtSysCheckReport.XML_ID. ToXML nests the stored report under the OK/NG
 * element, and GetReportResources hands the same report data to a UCResources instance.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class MergeReportResponse : ICommandResponseSystemCheckResource
    {
        private CommandResponseOKNG _okNGResponse;
        private SystemCheckReportData _reportData = new SystemCheckReportData();

        public MergeReportResponse(string id, bool isValid, string reportXML)
        {
            _okNGResponse = new CommandResponseOKNG(id, isValid);
            _reportData.UpdateByReportXML(reportXML);
        }

        public MergeReportResponse(string resultXmlString)
        {
            _okNGResponse = new CommandResponseOKNG(resultXmlString);

            // Malformed XML makes XElement.Parse throw, so such input does not turn into an NG
            // response.
            XElement xml = XElement.Parse(resultXmlString);
            XElement resultXml = xml.Element(ExtSysCheckReport.XML_ID);
            // A response with no report child is downgraded to NG under the same ID, and the
            // report data stays as freshly constructed.
            if (resultXml == null)
            {
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
                return;
            }
            string resultString = resultXml.ToString();

            _reportData.UpdateByReportXML(resultString);
        }

        public string GetReportXML()
        {
            return _reportData.Report.GetStringValue();
        }

        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        public string ToXML()
        {
            string resultXMLString = _reportData.Report.GetStringValue();

            XElement resElement = _okNGResponse.Create();
            // An empty stored report adds no child, so the result is just the OK/NG element; a
            // non-empty one must parse as XML.
            if (!string.IsNullOrEmpty(resultXMLString))
            {
                XElement resultXML = XElement.Parse(resultXMLString);
                resElement.Add(resultXML);
            }

            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), resElement);
            return doc.ToString();
        }

        /// <summary>
        /// for SystemCheck Resource via UC. Dynamic Report Version
        /// </summary>
        /// <returns></returns>
        public IUCResources GetReportResources()
        {
            return new UCResources(new DefaultValueConverter(), _reportData);
        }
    }
}
