/*
 * Holds the summary of a system check, namely check date, operator, overall result, driver name
 * and version, plus free extra key/value entries, and converts it to and from a CheckSummary
 * element. Create writes the five fixed items first and then the extra entries, all as key/value
 * children of one array element. The XML constructor reads them back by id, sends the fixed ids to
 * their fields and keeps any other non-empty id as an extra entry. ExtSysCheckReport builds one in
 * each of its output methods and reads date, performer and result from a parsed one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReportSummary
    {
       
        #region Public constants

        /// <summary>
        /// 要素名
        /// </summary>
        public static readonly string XML_ID = "CheckSummary";

        #endregion
        #region Private constants
        /// <summary>
        /// 要素名：サマリエントリーコレクション
        /// </summary>
        private const string SUMMARY_ENTRY_ARRAY_ID = "SummaryKeyValueArray";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；要素名
        /// </summary>
        private const string SUMMARY_ENTRY_ID = "SummaryKeyValue";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；実施日時
        /// </summary>
        private const string DATE_CHECKED_ID = "DateChecked";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；実施者
        /// </summary>
        private const string OPERATOR_ID = "Operator";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；結果
        /// </summary>
        private const string OVERALL_RESULT_ID = "OverallResult";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；当時のドライバ名
        /// </summary>
        private const string DRIVER_NAME_ID = "DriverPackageName";

        /// <summary>
        /// 要素値文字形式の項目記述文字列；当時のドライババージョン
        /// </summary>
        private const string DRIVER_VERSION_ID = "DriverVersion";

        #endregion

        #region private fields
        /// <summary>
        /// Stays at the enum default (Passed) when parsed XML has no OverallResult entry.
        /// </summary>
        EExtSysCheckOverallResult _overallResult;
        /// <summary>
        /// Stays at construction time when parsed XML has no DateChecked entry.
        /// </summary>
        DateTime _dateChecked_utc = DateTime.UtcNow;
        string _operator = string.Empty;
        string _driverName = string.Empty;
        string _driverVersion = string.Empty;
        /// <summary>
        /// Extra entries beyond the five fixed items; ids are unique keys here, so a repeated id in
        /// parsed XML throws from Dictionary.Add.
        /// </summary>
        Dictionary<string, string> _additionalEntries = new Dictionary<string,string>();
        bool _isValid = true;
       
        #endregion


        #region Public method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dateChecked_utc">実施日時</param>
        /// <param name="operatorName">実施者</param>
        /// <param name="overallResult">結果</param>
        /// <param name="driverName">当時のドライバ名</param>
        /// <param name="driverVersion">当時のドライババージョン</param>
        public ExtSysCheckReportSummary( DateTime dateChecked_utc, 
                                        string operatorName,
                                        EExtSysCheckOverallResult overallResult,
                                        string driverName,
                                        string driverVersion)
        {

            _dateChecked_utc = dateChecked_utc;
            _operator = operatorName;
            _overallResult = overallResult;
            _driverName = driverName;
            _driverVersion = driverVersion;
            // A summary built from values is always valid; only the XML constructor can set this
            // to false.
            _isValid = true;

        }

        /// <summary>
        /// 追加情報のセット
        /// </summary>
        /// <param name="additionalEntries"></param>
        public void SetAdditionalEntry(Dictionary<string, string> additionalEntries)
        {
            // Existing entries are replaced, not merged; passing an empty dictionary leaves no
            // extra entries.
            _additionalEntries.Clear();
            foreach (KeyValuePair<string, string> pair in additionalEntries)
            {
                // Add cannot meet a duplicate here because the source is itself a dictionary with
                // unique keys.
                _additionalEntries.Add(pair.Key, pair.Value); 
            }

        }

        /// <summary>
        /// XMLによるコンストラクタ
        /// </summary>
        /// <param name="xelement">XML要素</param>
        public ExtSysCheckReportSummary(XElement xelement)
        {
            // A wrong element name or a missing entry array marks the summary invalid, and
            // ExtSysCheckReport then ignores all of its values.
            if (xelement.Name.LocalName != XML_ID) { _isValid = false; return; }
            XElement summaryEntriesElemt = xelement.Element(SUMMARY_ENTRY_ARRAY_ID);

            // An array that is present but empty still counts as valid, leaving every field at its
            // default.
            if (summaryEntriesElemt == null) { _isValid = false; return; }

            _isValid = true;
            _additionalEntries.Clear();
            ExtSysCheckReportKeyValue one;
            DateTime parsedDate;
            
            foreach (XElement summaryEntryElemt in summaryEntriesElemt.Elements())
            {
                // Each child is read as a key/value item, and the chain below dispatches on its
                // id; the first match takes the item and continue skips the rest.
                one = new ExtSysCheckReportKeyValue(summaryEntryElemt);
                if (one.GetID() == DATE_CHECKED_ID)
                {
                    // A date that cannot be parsed falls back to DateTime.Now, which is local time
                    // although the field holds UTC; parsing uses the current culture, just as the
                    // DateTime.ToString call in Create does.
                    _dateChecked_utc = DateTime.TryParse(one.GetValue(), out parsedDate)? parsedDate: DateTime.Now;
                    continue;
                }
                if (one.GetID() == OPERATOR_ID)
                {
                    _operator = one.GetValue();
                    continue;
                }

                if (one.GetID() == OVERALL_RESULT_ID)
                {
                    // Enum.Parse throws for a value that is not an enum member name, so a bad
                    // OverallResult text fails the whole construction instead of marking it
                    // invalid.
                    _overallResult = (EExtSysCheckOverallResult)Enum.Parse(typeof(EExtSysCheckOverallResult), one.GetValue());
                    continue;
                }

                if (one.GetID() == DRIVER_NAME_ID)
                {
                    _driverName = one.GetValue();
                    continue;
                }
                if (one.GetID() == DRIVER_VERSION_ID)
                {
                    _driverVersion = one.GetValue();
                    continue;
                }

                // Entries with an empty id are dropped, and every other id that is not one of the
                // five fixed ones becomes an extra entry.
                if (!String.IsNullOrEmpty(one.GetID()))
                {
                    _additionalEntries.Add(one.GetID(), one.GetValue());
                }

            }
        }

        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {

            // The five fixed items always come first in this order, and each uses SUMMARY_ENTRY_ID
            // as its element name while its id tells them apart.
            List<ExtSysCheckReportKeyValue> entries = new List<ExtSysCheckReportKeyValue>()
            { 
                   new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, DATE_CHECKED_ID, _dateChecked_utc.ToString()),
                   new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, OPERATOR_ID, _operator),
                   new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, OVERALL_RESULT_ID, _overallResult.ToString()),
                   new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, DRIVER_NAME_ID, _driverName),
                   new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, DRIVER_VERSION_ID, _driverVersion)
            };

            // Extra entries follow the fixed ones in the dictionary's enumeration order.
            foreach (KeyValuePair<string, string> pair in _additionalEntries)
            {
                entries.Add(new ExtSysCheckReportKeyValue(SUMMARY_ENTRY_ID, pair.Key, pair.Value));
                
            }

            List<XElement> entryElements = new List<XElement>();
            bool isItemOverallResult = false;
            foreach (ExtSysCheckReportKeyValue entry in entries)
            {
                // Only the OverallResult item passes true to CreateMetaDataAdded; every other item
                // passes false.
                isItemOverallResult = (entry.GetID() == OVERALL_RESULT_ID) ? true : false;
                entryElements.Add(entry.CreateMetaDataAdded(isItemOverallResult));
            }

            // The whole list goes under one SummaryKeyValueArray element, the element the XML
            // constructor requires.
            XElement idCollectionElement = new XElement(SUMMARY_ENTRY_ARRAY_ID, entryElements.ToArray());


            return new XElement(XML_ID, idCollectionElement);

        }

        /// <summary>
        /// 有効性
        /// </summary>
        /// <returns></returns>
        public bool IsValid() { return _isValid; }

        /// <summary>
        /// データ取得：結果
        /// </summary>
        /// <returns></returns>
        public EExtSysCheckOverallResult GetOverallResult() { return _overallResult; }

        /// <summary>
        /// データ取得：実施日時
        /// </summary>
        /// <returns></returns>
        public DateTime GetChekedDateInUTC() { return _dateChecked_utc; }

        /// <summary>
        /// データ取得：実施者
        /// </summary>
        /// <returns></returns>
        public string GetPerformer() { return _operator; }

        #endregion

    }
}
