/*
 * Collects property IDs from the method report XML that a process interface formats, rather than
 * from the resource tree. CreatePropertyValueIDs asks the driver for the XML and loads it. It then
 * returns, in document order, the text of the ID child of each Parameter element, skipping
 * parameters that lack one. If the XML cannot be parsed, the error is logged under the logger name
 * given to the constructor and an empty list is returned.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Calvetix.ChromeleonGCDriver.AbstructInstrument;
    using Calvetix.ChromeleonGCDriver.Infrastructure;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using System.Diagnostics;


    /// <summary>
    /// MethodレポートのXMLからデータモデルのIDを解決するインターフェースです。
    /// </summary>
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    public class DefaultIDResplverForKeyValueReport : IIDResolverKeyValue
    {
        /// <summary>
        /// ロガーの名前です。
        /// </summary>
        private string _loggerName = "Logger";

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultIDResplverForKeyValueReport"/> class.
        /// </summary>
        public DefaultIDResplverForKeyValueReport()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultIDResplverForKeyValueReport"/> class.
        /// </summary>
        /// <param name="instrumentName">使われる装置の名前。</param>
        public DefaultIDResplverForKeyValueReport(string instrumentName)
        {
            // The constructors differ only in the logger name; the parameterless one keeps
            // "Logger".
            _loggerName = instrumentName;
        }

        /// <summary>
        ///    プロパティの値を識別するIDのリストを作成します。
        ///    スレッド 作成スレッド
        ///    イベント発生スレッド Method取得
        /// </summary>
        /// <param name="deviceSettings">デバイス設定。</param>
        /// <param name="processIF">ユニバーサルドライバのプロセスインターフェース。</param>
        /// <returns>プロパティの値を識別するIDのリスト。</returns>
        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
        {
            IUCProcessIFFormatMethodSettingsXML method = processIF as IUCProcessIFFormatMethodSettingsXML;

            // A process interface that cannot format the method report yields an empty list
            // instead of null.
            if (method == null)
            {
                return new List<string>();
            }
        
            string reportXml = method.FormatMethodSettingsXML();

            List<string> identificationIDs = new List<string>();
            DriverLogger logger = new DriverLogger(this, this._loggerName);

            // ParameterからIDを返す。
            XmlDocument xmldoc = new XmlDocument();
            // With the resolver set to null, loading does not fetch external resources such as a
            // referenced DTD.
            xmldoc.XmlResolver = null;
            using (StringReader reader = new StringReader(reportXml))
            {
                try
                {
                    xmldoc.Load(reader);

                    // GetElementsByTagName finds Parameter elements at any depth, not only the
                    // direct children of the root.
                    XmlNodeList nodeList = xmldoc.GetElementsByTagName("Parameter");

                    foreach (XmlNode parameter in nodeList)
                    {
                        string id = string.Empty; 

                        foreach (XmlNode detail in parameter.ChildNodes)
                        {
                            if (detail.Name == "ID")
                            {
                                // If a Parameter has several ID children, the last one wins. An ID
                                // element with no child node, or whose first child is an element
                                // rather than text, gives an empty or null ID, and the parameter
                                // is skipped below.
                                id = detail.FirstChild != null ? detail.FirstChild.Value : string.Empty;
                            }
                        }

                        // IDがないなら　追加しない。
                        if (string.IsNullOrEmpty(id))
                        {
                                continue;
                        }

                        {
                                identificationIDs.Add(id);
                        }
                    }                    
                    
                }
                catch (XmlException xmlex)
                {
                    // Only XmlException is caught. The failure comes from Load, before any ID is
                    // collected, so the list returned is empty.
                    logger.LogMessage(EAuditLevel.Error, "Report XML Error", xmlex);
                }
            }
          
            return identificationIDs;            
        }        
    }
}
