/*
 * Holds the input for merging several system check reports: a list of report XML strings, the
 * performer, the check date, a store flag and a pressure unit fixed at construction. CreateMerged
 * parses each non-empty report, folds them into one report and renders it as viewer-readable XML
 * stamped with the local check time, performer, driver name, driver version and pressure unit.
 * CreateChanged produces updated copies that keep the same pressure unit.
 */
using System;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// システムチェックレポートマージ引数
    /// </summary>
    public class SystemCheckMergeReportArg : StructDataBase<SystemCheckMergeReportArg>
    {
        /// <summary>
        /// レポート
        /// </summary>
        public CollectionData<StringData> Reports { get; private set; }
        /// <summary>
        /// 操作者
        /// </summary>
        public StringData Performer { get; private set; }
        /// <summary>
        /// 実施日時
        /// </summary>
        public UTCDateTimeData CheckedDate { get; private set; }
        /// <summary>
        /// データを保存する
        /// </summary>
        public BoolData Store { get; private set; }
        /// <summary>
        /// 圧力単位
        /// </summary>
        private string _pressureUnit = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckMergeReportArg(string pressureUnit) : base("SystemCheckMergeReport", "SystemCheckMergeReport", true, false)
        {
            // Initialize must run before the item properties are used, since they are null until
            // it assigns them.
            Initialize();
            _pressureUnit = pressureUnit;
        }

        /// <summary>
        /// 圧力単位
        /// </summary>
        public string PressureUnit
        {
            get { return _pressureUnit; }
        }

        /// <summary>
        /// 値を変更した型を作る
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>変更された型</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            //nullの時は元と同じ状態を作る
            if (value == null)
            {
                // A null value gives a fresh object with default items, not a copy of this one's
                // current values.
                return new SystemCheckMergeReportArg(_pressureUnit);
            }
            //クローン作る
            SystemCheckMergeReportArg newData = new SystemCheckMergeReportArg(_pressureUnit);
            //更新に成功しなかったら元の変数を返す
            EUpdateResult result = newData.Update(value);
            if (result != EUpdateResult.Success)
            {
                // A failed update returns this same instance rather than a new copy.
                return this;
            }
            //変化したクローンを返す
            return newData;
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            Reports = new CollectionData<StringData>("ReportList", "ReportList", new StringData("Report", "Report", string.Empty, true, false), true, false);
            Performer = new StringData("Performer", "Performer", string.Empty, true, false);
            // The default date comes from DateTime.Now at construction, so objects built at
            // different times start with different dates.
            CheckedDate = new UTCDateTimeData("CheckedDate", "CheckedDate", DateTime.Now, true, false);
            Store = new BoolData("Store", "Store", false, true, false);            
        }

        /// <summary>
        /// レポートをマージして作る
        /// </summary>
        /// <returns>XML文字列</returns>
        public string CreateMerged()
        {
            ExtSysCheckReport merged = null;
            foreach (StringData data in this.Reports.OfType<StringData>())
            {
                string xmlValue = data.GetStringValue();
                if (!string.IsNullOrEmpty(xmlValue))
                {
                    try
                    {
                        // Entries that fail to parse, to build a report or to merge are skipped
                        // silently, so one bad entry does not stop the others.
                        XElement element = XElement.Parse(xmlValue);
                        ExtSysCheckReport report = new ExtSysCheckReport(element);
                        // The first report that parses becomes the base and each later one is
                        // merged into the running result; with entries empty, A and B the result
                        // is A merged with B.
                        merged = merged == null ? report : merged.CreateMerged(report);
                    }
                    catch
                    { }
                }
            }

            if (merged == null)
            {
                // No usable report at all gives an empty string rather than XML.
                return string.Empty;
            }

            GC2030OptionalSettings option = new GC2030OptionalSettings();
            // Driver name and version come from a new GC2030OptionalSettings, and the stored check
            // date is shown in local time.
            string xml = merged.CreateViewerReadableXML(new ExtSysCheckReportInfo(), CheckedDate.GetUTCValue().ToLocalTime(), Performer.GetStringValue(), option.DriverName, option.Version, _pressureUnit);
            return xml;
        }
    }
}
