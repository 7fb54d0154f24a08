/*
 * Lists property IDs by parsing the method settings XML that the process interface formats. Every
 * Parameter element at any depth contributes the text of its ID child, and parameters without a
 * non-empty ID are skipped. An empty list is returned when the interface cannot format method
 * settings XML. A parse error is logged through a DriverLogger named after the instrument,
 * defaulting to "Logger", and also ends in an empty list.
 */
using System.Collections.Generic;
using System.Xml;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 装置IDの解決のDefault実装クラスのKeyValue版
    /// </summary>
    public class DefaultIDResplverForKeyValueReport : IIDResolverKeyValue
    {
        /// <summary>Log出力用のデバイス名</summary>
        private string _loggerName = "Logger";

        /// <summary>
        /// 装置IDの解決のDefault実装クラスのKeyValue版（装置名指定なし）
        /// </summary>
        public DefaultIDResplverForKeyValueReport()
        {
        }

        /// <summary>
        /// 装置IDの解決のDefault実装クラスのKeyValue版（装置名指定あり）
        /// </summary>
        /// <param name="instrumentName"></param>
        public DefaultIDResplverForKeyValueReport(string instrumentName)
        {
            this._loggerName = instrumentName;
        }

        /// <summary>
        /// KeyValueでの、IDを生成
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
        {
            IUCProcessIFFormatMethodSettingsXML processIfFormatMethodSettings = processIF as IUCProcessIFFormatMethodSettingsXML;
            if (processIfFormatMethodSettings == null)
            {
                return new List<string>();
            }
            string reportXML = processIfFormatMethodSettings.FormatMethodSettingsXML();
            List<string> ucIDCollection = new List<string>();
            // The logger is created on each call and is used only if the XML fails to parse.
            DriverLogger logger = new DriverLogger(this, this._loggerName);
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, references to external resources in the XML are not fetched while
            // loading.
            xmldoc.XmlResolver = null;
            System.IO.StringReader sr = new System.IO.StringReader(reportXML);
            try
            {
                xmldoc.Load(sr);

                // GetElementsByTagName matches Parameter elements at every depth, not only under
                // the root.
                XmlNodeList nodeList = xmldoc.GetElementsByTagName("Parameter");

                foreach (XmlNode node in nodeList)
                {
                    string id = string.Empty;

                    foreach(XmlNode innerNode in node.ChildNodes)
                    {
                        if (innerNode.Name == "ID")
                        {
                            // When a Parameter has several ID children, the last one wins. An ID
                            // element whose first child has no value, or has no child at all,
                            // leaves the ID empty, and it is skipped below.
                            id = innerNode.FirstChild != null ? innerNode.FirstChild.Value : string.Empty;
                        }
                    }

                    if (!string.IsNullOrEmpty(id))
                    {
                        ucIDCollection.Add(id);
                    }
                }
            }
            catch (XmlException e)
            {
                // Load parses the whole string before any node is read, so an XmlException means
                // no IDs were gathered and an empty list is returned.
                logger.LogMessage(EAuditLevel.Error, "Report XML Error", e);
            }
            finally
            {
                // The reader is closed on both the success and the error path.
                sr.Close();
            }

            return ucIDCollection;
        }
    }

}
