/*
 * Builds, parses, merges and serialises a system-check report made of an overall result, system
 * information and a list of sections. Reports come either from in-memory results or from a root
 * XML element, and the constructors keep only sections whose IsValid is true. Create writes a root
 * element that the XML constructor can read back, while CreateViewerReadableXML also adds report
 * info, a summary with performer, driver data and extra key/value entries, and returns a complete
 * XML document string. CreateMerged combines two reports by ranking their results, appending their
 * module info and concatenating their sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;


namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReport
    {
        #region Public Constants
        /// <summary>
        /// Root element name, used both when writing and to accept an element in the XML
        /// constructor.
        /// </summary>
        public static readonly string XML_ID = "SystemCheckReport";
        private const string XML_ID_SECTIONS = "SystemCheckSections";
        #endregion

        #region private fields
        /// <summary>
        /// Left at the enum default (Passed) when the XML constructor finds no valid summary.
        /// </summary>
        EExtSysCheckOverallResult _overallResult;
        /// <summary>
        /// Stays null if the XML constructor finds no SystemInfo element or rejects the root name.
        /// </summary>
        ExtSysCheckReportSystemInfo _systemInfo;
        List<ExtSysCheckReportSection> _sectionCollection = new List<ExtSysCheckReportSection>();
        #endregion

        #region Private Static fields
        /// <summary>
        /// Shared filter that keeps only sections whose IsValid is true, used by both in-memory
        /// constructors.
        /// </summary>
        private static Predicate<ExtSysCheckReportSection> _pidIsValid = (ExtSysCheckReportSection one) => { return one.IsValid(); };
        #endregion


        #region Private fields
        /// <summary>
        /// Set to false only when the XML constructor rejects the root element name; every other
        /// path leaves it true.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// Defaults to the construction time; only the XML constructor (from a valid summary) and
        /// CreateViewerReadableXML change it.
        /// </summary>
        private DateTime _checkedDateInUTC = DateTime.UtcNow;
       
        /// <summary>
        /// Extra summary key/value pairs, copied into the summary only by CreateViewerReadableXML.
        /// </summary>
        Dictionary<string, string> _additionalEntries = new Dictionary<string, string>();
        string _performer  = string.Empty;
        #endregion


        #region public method

        public ExtSysCheckReport(EExtSysCheckOverallResult overallResult,
                              List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList,
                              List<ExtSysCheckReportSection> sectionCollection)
        {
            _isValid = true;
            _overallResult = overallResult;
            _systemInfo = new ExtSysCheckReportSystemInfo(moduleInfoList);
            // FindAll returns a new list, so later changes to the caller's list do not reach this
            // report, but the section objects are shared.
            _sectionCollection = sectionCollection.FindAll(_pidIsValid);
        }

        public ExtSysCheckReport( EExtSysCheckOverallResult overallResult,
                                  ExtSysCheckReportSystemInfo systemInfo,
                                  List<ExtSysCheckReportSection> sectionCollection)
        {
            _isValid = true;
            _overallResult = overallResult;
            // Unlike the other in-memory constructor, the given system info object is kept as is
            // instead of being built from module info.
            _systemInfo = systemInfo;
            _sectionCollection = sectionCollection.FindAll(_pidIsValid);
        }

        /// <summary>
        /// XMLによるコンストラクタ
        /// </summary>
        /// <param name="xelement"></param>
        public ExtSysCheckReport(XElement xelement)
        {
            // A wrong root name leaves the report invalid with no system info and no sections.
            if (xelement.Name.LocalName != XML_ID) 
            { 
                _isValid = false; 
                return; 
            }

            XElement summaryElement = xelement.Element(ExtSysCheckReportSummary.XML_ID);
            ExtSysCheckReportSummary parsedSummary;
            if (summaryElement != null)
            {
                
                parsedSummary = new ExtSysCheckReportSummary(summaryElement);
                // An invalid summary is skipped, so the date stays at construction time, the
                // performer stays empty and the result keeps its default.
                if (parsedSummary.IsValid())
                {
                    _checkedDateInUTC = parsedSummary.GetChekedDateInUTC();
                    _performer = parsedSummary.GetPerformer();
                    _overallResult = parsedSummary.GetOverallResult();
                }
            }

            XElement sysInfoElement = xelement.Element(ExtSysCheckReportSystemInfo.XML_ID);
            if (sysInfoElement != null)
            {
                // Built even if the element fails its own checks; that object's IsValid then
                // reports false.
                _systemInfo = new ExtSysCheckReportSystemInfo(sysInfoElement);

            }
            



            XElement secitonCollection =  xelement.Element(XML_ID_SECTIONS);
            // A report without a sections element keeps an empty section list but remains valid.
            if (secitonCollection == null) { return; }
            ExtSysCheckReportSection parsedSection;
            foreach (XElement sectionElement in secitonCollection.Elements())
            {
                parsedSection = new ExtSysCheckReportSection(sectionElement);
                // Sections without a name are skipped, so one bad section does not reject the
                // whole report.
                if (!parsedSection.IsValid()) { continue; }
                _sectionCollection.Add(new ExtSysCheckReportSection(sectionElement));
            }
        }

        /// <summary>
        /// 追加エントリの追加
        /// </summary>
        /// <param name="id">エントリID</param>
        /// <param name="value">エントリ値</param>
        public void AddAdditionalSummaryEntry(string id, string value) 
        {
            // A repeated id replaces the earlier value instead of throwing, so the last call for
            // an id wins.
            if(_additionalEntries.ContainsKey(id))
            {
                _additionalEntries[id] = value;
                return;
            }
            _additionalEntries.Add(id, value); 
        }

        /// <summary>
        /// 追加エントリのクリア
        /// </summary>
        public void ClearAdditionalSummaryEntry()
        {
            _additionalEntries.Clear();
        }

        /// <summary>
        /// Viewer向け文字列の作成
        /// </summary>
        /// <param name="reportInfo">報告書タイトルなど</param>
        /// <param name="checkedDate">実施日時</param>
        /// <param name="performer">実施者</param>
        /// <param name="driverName">ドライバ名</param>
        /// <param name="driverVersion">ドライババージョン</param>
        /// <param name="pressureUnit">GC装置のPressure単位系を記述した文字列XElement</param>
        /// <returns></returns>
        public String CreateViewerReadableXML(ExtSysCheckReportInfo reportInfo,
            DateTime checkedDate, string performer, string driverName, string driverVersion, string pressureUnit)
        {
            


            // Report info is written first so it leads the root element, ahead of the summary,
            // system info and sections.
            XElement reportInfoElement = reportInfo.Create();

            _checkedDateInUTC = checkedDate;
            _performer = performer;



            // The summary receives the check date converted to UTC, and the performer and driver
            // fields come from the arguments rather than from values parsed earlier.
            ExtSysCheckReportSummary summary = new ExtSysCheckReportSummary(checkedDate.ToUniversalTime(), performer, _overallResult, driverName, driverVersion);
            // The current additional entries are copied into the summary at this moment; entries
            // added afterwards do not appear unless this method is called again.
            summary.SetAdditionalEntry(_additionalEntries);
            XElement summaryElement = summary.Create();

            

            // pressureUnit is written as the text of the system info's PressureUnit element.
            XElement uiInfoElement = _systemInfo.CreateForViewer(pressureUnit);


            List<XElement> sectionElements = new List<XElement>();
            // Sections are written in list order, each in its metadata-added form, and an empty
            // list still produces an empty sections element.
            _sectionCollection.ForEach(delegate(ExtSysCheckReportSection one)
            {
                sectionElements.Add(one.CreateMetaDataAdded());

            });

            XElement sectionCollectionElement = new XElement(XML_ID_SECTIONS, sectionElements.ToList());

            XElement root = new XElement(XML_ID, reportInfoElement, summaryElement, uiInfoElement, sectionCollectionElement);

            XDeclaration declaration = new XDeclaration("1.0", "utf-8", "true");
            
                
            XDocument doc = new XDocument(declaration, root);
            
            // The string comes from doc.ToString(), so it is the indented XML of the whole
            // document.
            return doc.ToString();
        }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {
            // Throws if _systemInfo is null, which happens for a report parsed from an element
            // with no SystemInfo child.
            XElement uiInfoElement = _systemInfo.Create();

            // This summary carries the current UTC time, empty performer and driver fields, and no
            // additional entries; only the overall result is copied from the report, so a read
            // back keeps the result but not the original date or performer.
            ExtSysCheckReportSummary summary = new ExtSysCheckReportSummary(DateTime.UtcNow, string.Empty, _overallResult, string.Empty, string.Empty);
            XElement summaryElement = summary.Create();

            List<XElement> sectionElements = new List<XElement>();
            _sectionCollection.ForEach(delegate(ExtSysCheckReportSection one)
            {
                sectionElements.Add(one.CreateMetaDataAdded());

            });

            XElement sectionCollectionElement = new XElement(XML_ID_SECTIONS, sectionElements.ToList());

            // Summary comes first, then system info and sections, matching the element names the
            // XML constructor looks for.
            return new XElement(XML_ID, summaryElement, uiInfoElement, sectionCollectionElement);
        }


        /// <summary>
        /// データ取得：結果
        /// </summary>
        /// <returns></returns>
        public EExtSysCheckOverallResult GetOverallResult() { return _overallResult; }

        /// <summary>
        /// 有効性
        /// </summary>
        /// <returns></returns>
        public bool IsValid() { return _isValid; }


        /// <summary>
        /// モジュール情報の取得
        /// </summary>
        /// <returns></returns>
        public ExtSysCheckReportSystemInfo GetSystemInfo()
        {
            return (_systemInfo);
        }

        /// <summary>
        /// 節のコレクションの参照
        /// </summary>
        /// <returns></returns>
        public List<ExtSysCheckReportSection> GetSectionCollection()
        {
            // Returns a new list holding the same section objects, so adding or removing items
            // does not change this report, but editing a section does.
            List<ExtSysCheckReportSection> newSections = new List<ExtSysCheckReportSection>();
            _sectionCollection.ForEach(delegate(ExtSysCheckReportSection one ) { newSections.Add(one); });
            return newSections;
        }


        /// <summary>
        /// このレポートと新たなレポートを合わせて新たなレポートを作る
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public ExtSysCheckReport CreateMerged(ExtSysCheckReport other)
        {
            // The two results are ranked as described on MergeResult, and the other report's
            // result acts as the second operand.
            EExtSysCheckOverallResult mergedResult = MergeResult(other);

            // The merged system info keeps this report's pressure unit tables and appends the
            // other report's module info after this one's.
            ExtSysCheckReportSystemInfo another = _systemInfo.CreateMerged(other.GetSystemInfo());

            List<ExtSysCheckReportSection> collection = new List<ExtSysCheckReportSection>();
            collection.AddRange(_sectionCollection);
            collection.AddRange(other.GetSectionCollection());

            // Sections are concatenated, this report's first, then passed through the constructor,
            // which again keeps only the valid ones.
            return new ExtSysCheckReport(mergedResult, another, collection);
        }



        /// <summary>
        /// Ranks results Passed &lt; NoCheck &lt; Impossible &lt; Failed and returns the higher of
        /// the two. Traces: Passed with Failed gives Failed, NoCheck with Passed gives NoCheck,
        /// Impossible with NoCheck gives Impossible, Impossible with Failed gives Failed.
        /// </summary>
        private EExtSysCheckOverallResult MergeResult(ExtSysCheckReport other)
        {
            if (_overallResult == EExtSysCheckOverallResult.Passed)
            {
                return other.GetOverallResult();
            }

            // NoCheck only gives way to a worse result; a Passed other report cannot lower it back
            // to Passed.
            if (_overallResult == EExtSysCheckOverallResult.NoCheck)
            {
                EExtSysCheckOverallResult otherResult = other.GetOverallResult();
                if (otherResult != EExtSysCheckOverallResult.Passed)
                {
                    return otherResult;
                }

                return EExtSysCheckOverallResult.NoCheck;
            }

            if (_overallResult == EExtSysCheckOverallResult.Impossible)
            {
                EExtSysCheckOverallResult otherResult = other.GetOverallResult();

                switch (otherResult)
                {
                    case EExtSysCheckOverallResult.Passed:
                    case EExtSysCheckOverallResult.NoCheck:
                        return EExtSysCheckOverallResult.Impossible;

                    default:
                        return otherResult;

                }


            }

            // Only Failed reaches this line, and nothing ranks above it, so the other report's
            // result is not read.
            return EExtSysCheckOverallResult.Failed;

        }

        /// <summary>
        /// 診断実施日時（ローカル時間に変換）
        /// </summary>
        /// <returns></returns>
        public DateTime GetLastStartDateInLocal() { return _checkedDateInUTC.ToLocalTime(); }

        /// <summary>
        /// 診断実施者
        /// </summary>
        /// <returns></returns>
        public string GetPerformer() { return _performer; }

        #endregion
       


    }
    
}
