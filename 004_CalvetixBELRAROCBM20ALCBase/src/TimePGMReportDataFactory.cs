/*
 * Turns a time program, given as a nested key-value collection, into a report section holding one
 * table. The constructor keeps only those top-level entries that are themselves collections, each
 * being one program line. Create then makes one table row per kept line. Each row is built from
 * the line's "Time" entry, its first nested collection (the command) and an optional "Comment"
 * entry, with the repository turning each part into report cells.
 */
using System.Linq;
using System.Collections.Generic;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    //-----------------------
    //  タイムプログラムレポート
    //-----------------------
    public class TimePGMReportDataFactory
    {
        private TimePGMKeyIdentificationRepository _timePGMKeyIDRepository;
        /// <summary>
        /// Initialized here so it is never null; it stays empty when the input is not a collection.
        /// </summary>
        private List<IUCKeyValueCollection> _timeProgramLineCollection = new List<IUCKeyValueCollection>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="timePGM"></param>
        /// <param name="keyIdRepository"></param>
        public TimePGMReportDataFactory(IUCKeyValue timePGM, TimePGMKeyIdentificationRepository keyIdRepository)
        {
            _timePGMKeyIDRepository = keyIdRepository;
            var tpCollection = timePGM as IUCKeyValueCollection;

            // An input that is not a collection, or has no entries, leaves no lines, so Create
            // later returns null.
            if (tpCollection == null || tpCollection.Entries == null) return;
            foreach (var oneTimeline in tpCollection.Entries)
            {
                var timeline = oneTimeline as IUCKeyValueCollection;
                // Entries that are not collections are dropped without notice.
                if (timeline != null) _timeProgramLineCollection.Add(timeline);
            }
        }

        /// <summary>
        /// 作成
        /// </summary>
        /// <returns></returns>
        public SectionData Create()
        {
            // With no lines there is no section at all, rather than an empty table.
            if (_timeProgramLineCollection == null || _timeProgramLineCollection.Count == 0) return null;

            SectionData sectionData = new SectionData();
            sectionData.ID = "TimeProgram";
            sectionData.Name = Resources.MethodReportStrings.TimeProgram;
            TableData tableData = new TableData();
            tableData.ID = sectionData.ID;
            tableData.Name = sectionData.Name;
            // Row indexes are zero-based positions among the kept lines: with three entries where
            // the second is not a collection, the rows get 0 and 1.
            for (int oneIndex = 0; oneIndex < _timeProgramLineCollection.Count; oneIndex++)
            {
                RowData rowData = CreateOneRow(oneIndex, _timeProgramLineCollection[oneIndex]);
                tableData.Add(rowData);
            }
            tableData.SetTabelFormat(new DataHelper.ReportTableFormat.TableTimeProgram());
            sectionData.Add(tableData);

            return sectionData;
        }

        /// <summary>
        /// 1行分の作成
        /// </summary>
        /// <param name="index"></param>
        /// <param name="timeProgramStruct"></param>
        /// <returns></returns>
        private RowData CreateOneRow(int index, IUCKeyValueCollection timeProgramStruct)
        {
            RowData reportRowData = new RowData();
            // 行番号
            reportRowData.RowIndex = index;

            // 時間
            var timeValue = GetValueEntry(timeProgramStruct, "Time") as IUCKeyValueDouble;
            // The time must be a double entry; otherwise the whole row is given up and null is
            // returned.
            if (timeValue == null) return null;
            var valueOfTime = _timePGMKeyIDRepository.CreateReportDataOfTime(timeValue.Value);
            reportRowData.Add(valueOfTime);

            // コマンド
            var commandEntry = GetCommandEntry(timeProgramStruct);
            // A command is required as well, so a line with no nested collection, or with an empty
            // one, returns null.
            if (commandEntry == null) return null;

            // The command is passed as its ID plus its raw value; for example, a nested entry with
            // ID "X" and int 3 passes "X" and a boxed 3.
            var valueOfCommand = _timePGMKeyIDRepository.CreateReportDataOfCommand(commandEntry.ID, GetValuefromIRCKeyValue(commandEntry));
            // One command can give several cells, and they go after the time cell and before the
            // comment cell.
            valueOfCommand.ForEach(oneData => { reportRowData.Add(oneData); });

            // コメント
            var commentValueEntry = GetValueEntry(timeProgramStruct, "Comment") as IUCKeyValueString;
            // The comment is optional: when it is missing or not a string it becomes an empty
            // string, and a comment cell is still added.
            string comment = commentValueEntry != null ? commentValueEntry.Value : string.Empty;
            var valueOfComment = _timePGMKeyIDRepository.CreateReportDataOfComment(comment);
            reportRowData.Add(valueOfComment);

            return reportRowData;
        }

        private IUCKeyValue GetValueEntry(IUCKeyValueCollection timeProgramStruct, string id)
        {
            List<IUCKeyValue> timeProgramEntryLine = timeProgramStruct.Entries.ToList();
            // When IDs are duplicated, the first entry with that ID wins.
            return timeProgramEntryLine.FirstOrDefault(oneEntry => oneEntry.ID == id);
        }

        private IUCKeyValue GetCommandEntry(IUCKeyValueCollection timeProgramStruct)
        {
            // The first collection-typed entry in the line is taken as the command wrapper, and
            // only its first entry is used.
            var commandEntryStruct = timeProgramStruct.Entries.FirstOrDefault(oneEntry => oneEntry is IUCKeyValueCollection) as IUCKeyValueCollection;
            if (commandEntryStruct == null) return null;
            return commandEntryStruct.Entries.FirstOrDefault();
        }


        private object GetValuefromIRCKeyValue(IUCKeyValue value)
        {
            // Types are checked in the order int, double, string, bool, and the value is returned
            // boxed as object; any other entry type gives null.
            var intValue = value as IUCKeyValueInt;
            if (intValue != null) return intValue.Value;

            var doubleValue = value as IUCKeyValueDouble;
            if (doubleValue != null) return doubleValue.Value;

            var stringValue = value as IUCKeyValueString;
            if (stringValue != null) return stringValue.Value;

            var boolValue = value as IUCKeyValueBool;
            if (boolValue != null) return boolValue.Value;

            return null;
        }
    }
}
