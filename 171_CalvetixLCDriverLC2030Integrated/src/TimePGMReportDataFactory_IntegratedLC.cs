/*
 * Turns a list of time-program events into a report section whose table has one row per event,
 * holding time, command, an optional value and a comment. Create first rebuilds the shared
 * _timeProgram list through ConvertTimeProgramData, which asks the module command object for each
 * event's command entry and wraps it with Time and Comment values. CreateOneRow then reads those
 * entries back by ID and emits ParameterData items. An empty converted list gives a null section.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.ReportTableFormat;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBase.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public class TimePGMReportDataFactory_IntegratedLC
    {
        private IModuleCommand _moduleCommand;
        /// <summary>
        /// タイムプログラムデータのリスト
        /// </summary>
        List<TimeProgramData> _timeProgramList = new List<TimeProgramData>();

        /// <summary>
        /// KeyValueコレクションでのタイムプログラムのリスト
        /// </summary>
        List<IUCKeyValueCollection> _timeProgram = new List<IUCKeyValueCollection>();

        /// <summary>
        /// The list reference is kept, not copied, so events the caller adds to it before Create
        /// appear in the report.
        /// </summary>
        public TimePGMReportDataFactory_IntegratedLC(List<TimeProgramData> timeProgramList, IModuleCommand moduleCommand)
        {
            _timeProgramList = timeProgramList;
            _moduleCommand = moduleCommand;
        }

        /// <summary>
        /// Keeps only non-null collections whose Entries is non-null, and replaces _timeProgram
        /// wholesale, so repeated calls do not accumulate rows.
        /// </summary>
        public void ConvertTimeProgramData()
        {
            List<IUCKeyValueCollection> timeProgram = new List<IUCKeyValueCollection>();
            foreach (TimeProgramData timeProgramData in _timeProgramList)
            {
                IUCKeyValueCollection timeProgramDataValue = GetTimeProgramDataValue(timeProgramData);
                if (timeProgramDataValue != null && timeProgramDataValue.Entries != null)
                {
                    timeProgram.Add(timeProgramDataValue);
                }
            }
            _timeProgram = timeProgram;
        }

        public IUCKeyValueCollection GetTimeProgramDataValue(TimeProgramData src)
        {
            IUCKeyValueCollection timeProgramData = new KeyValueCollection();

            // When the command lookup gives null, the returned collection stays empty and gets no
            // ID; Time and Comment are added only together with a command.
            IUCKeyValue command = _moduleCommand.GetTimeProgramCommandValue(src.Command);
            if (command != null)
            {

                IUCKeyValue time = new KeyValueDouble_Identification("Time", 0.0,
                                                                                  MethodReportStrings.Time);
                IUCKeyValue comment = new KeyValueString_Identification("Comment", string.Empty,
                                                                                  MethodReportStrings.Comment);
                ((IUCKeyValueDouble)time).Value = src.Time;
                ((IUCKeyValueString)comment).Value = src.Comment;

                timeProgramData.ID = "TimeProgramData";
                timeProgramData.Add(time);
                timeProgramData.Add(comment);
                timeProgramData.Add(command);
            }
            return timeProgramData;
        }

        /// <summary>
        /// TimeProgram
        /// </summary>
        public SectionData Create()
        {
            ConvertTimeProgramData();
            // When no events survive, callers receive null rather than an empty table.
            if (_timeProgram.Count == 0) return null;

            SectionData sectionData = new SectionData();
            sectionData.ID = "TimeProgram";
            sectionData.Name = MethodReportStrings.TimeProgram;

            TableData timeProgram = new TableData();
            timeProgram.ID = sectionData.ID;
            timeProgram.Name = sectionData.Name;

            // The row index follows position in the converted list, so filtered events leave no
            // gaps: with three events and the middle one dropped, the rows get indexes 0 and 1.
            for (int eventIndex = 0; eventIndex < _timeProgram.Count; eventIndex++)
            {
                RowData oneRow = CreateOneRow(eventIndex, _timeProgram[eventIndex]);
                timeProgram.Add(oneRow);
            }

            timeProgram.SetTabelFormat(new TableTimeProgram());
            sectionData.Add(timeProgram);
            return sectionData;
        }

        /// <summary>
        /// 1行分のRowDataを作成
        /// </summary>
        /// <param name="index"></param>
        /// <param name="timeProgramStruct"></param>
        /// <returns></returns>
        public RowData CreateOneRow(int index, IUCKeyValueCollection timeProgramStruct)
        {
            RowData reportRowData = new RowData();
            reportRowData.RowIndex = index;

            //時間
            IUCKeyValueDouble time = GetValueEntry(timeProgramStruct, "Time") as IUCKeyValueDouble;
            // A missing Time or command entry ends the row early and returns null.
            if (time == null) return null;
            ParameterData oneTime = CreateReportDataOfTime(time.Value);
            reportRowData.Add(oneTime);


            // Command、及び、値
            IUCKeyValue command = GetCommandEntry(timeProgramStruct);
            if (command == null) return null;
            // The command entry is cast directly to KeyValueString_Identification for its Name and
            // to IUCKeyValueString for its Value, so an entry of any other type throws
            // InvalidCastException.
            List<ParameterData> oneDataList = CreateReportDataOfCommand(((KeyValueString_Identification)command).Name, ((IUCKeyValueString)command).Value);
            oneDataList.ForEach(oneData => reportRowData.Add(oneData));


            // コメント
            IUCKeyValueString comment = GetValueEntry(timeProgramStruct, "Comment") as IUCKeyValueString;
            // A missing comment becomes an empty string, so every finished row ends with a Comment
            // item.
            string commentStr = comment != null ? comment.Value : string.Empty;
            ParameterData oneComment = CreateReportDataOfComment(commentStr);
            reportRowData.Add(oneComment);

            return reportRowData;
        }

        // timeProgramStruct から ID=id の Entry を返す
        // 見つからなかったら、null が帰る。
        public IUCKeyValue GetValueEntry(IUCKeyValueCollection timeProgramStruct, string id)
        {
            // Returns the first entry whose ID matches exactly, or null; when IDs are duplicated,
            // the earliest entry wins.
            return timeProgramStruct.Entries.ToList().FirstOrDefault(oneEntry => oneEntry.ID == id);
        }

        public ParameterData CreateReportDataOfTime(double time)
        {
            ParameterData oneTime = new ParameterData();
            oneTime.ID = "Time";
            oneTime.Name = MethodReportStrings.Time;
            oneTime.Unit = UnitString.Unit_Minute;
            // double.ToString() uses the current culture, so 1.5 can appear as 1,5 where the
            // decimal separator is a comma.
            oneTime.Value = time.ToString();

            return oneTime;
        }

        public IUCKeyValue GetCommandEntry(IUCKeyValueCollection timeProgramStruct)
        {
            // The command sits one level down: the first entry that is itself a collection is
            // taken as the root, and that root's first entry is the command. The method returns
            // null if either is absent.
            var commandRoot = timeProgramStruct.Entries.FirstOrDefault(
                plow => plow is IUCKeyValueCollection) as IUCKeyValueCollection;
            if (commandRoot == null) return null;
            return commandRoot.Entries.FirstOrDefault();
        }

        // コマンド、及び、数値をリストにして返す
        public List<ParameterData> CreateReportDataOfCommand(string commandName, string value)
        {
            List<ParameterData> reportDataList = new List<ParameterData>();

            ParameterData oneCommand = new ParameterData();
            oneCommand.ID = "Command";
            oneCommand.Name = MethodReportStrings.Command;
            oneCommand.Value = commandName;
            oneCommand.Unit = string.Empty;
            reportDataList.Add(oneCommand);

            // A null value yields only the Command item, while any string, even an empty one, adds
            // a Value item, so the list holds one or two entries.
            if (value != null)
            {
                ParameterData oneValue = new ParameterData();
                oneValue.ID = "Value";
                oneValue.Name = MethodReportStrings.Value;
                oneValue.Value = value;
                reportDataList.Add(oneValue);
            }

            return reportDataList;
        }

        // コメントを返す
        public ParameterData CreateReportDataOfComment(string comment)
        {
            ParameterData oneComment = new ParameterData();
            oneComment.ID = "Comment";
            oneComment.Name = MethodReportStrings.Comment;
            oneComment.Value = comment;

            return oneComment;
        }
    }
}
