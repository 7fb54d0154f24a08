/*
 * Builds the time-program section of a method report from a key-value tree. The constructor keeps
 * each nested collection under the given value as one program line, in entry order. Create then
 * turns every line into a row through the key-identification repository: a time cell, the
 * command's cells and a comment cell. The rows go into a single table inside a section. The
 * repository passed to the constructor is used for every cell, so Create depends on it.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.LCBase
{
	public class TimePGMReportDataFactory
	{
		/// <summary>
		/// Program lines in entry order. The list stays empty when the input is not a collection or
		/// has no entries.
		/// </summary>
		private List<IUCKeyValueCollection> _timeProgramLineCollection = new List<IUCKeyValueCollection>();
		private TimePGMKeyIdentificationRepository _timePGMKeyIDRepository;

		/// <summary>
		/// The repository is stored before the early return, so it is set even when no lines are
		/// found. Entries that are not collections are dropped silently.
		/// </summary>
		public TimePGMReportDataFactory(IUCKeyValue timePGM, TimePGMKeyIdentificationRepository keyIdRepository)
		{
		    _timePGMKeyIDRepository = keyIdRepository;
			IUCKeyValueCollection timeProgram = timePGM as IUCKeyValueCollection;
			if (timeProgram == null || timeProgram.Entries == null)
			{
				return;
			}

			foreach (var oneEntry in timeProgram.Entries)
			{
				IUCKeyValueCollection timePGMParameterLine = oneEntry as IUCKeyValueCollection;
				if (timePGMParameterLine != null)
				{
					this._timeProgramLineCollection.Add(timePGMParameterLine);
				}
			}
		}

		/// <summary>
		/// Returns null when no lines were collected. Otherwise it returns one section holding one
		/// table that shares the section's ID and name.
		/// </summary>
		public SectionData Create()
		{
		    if (this._timeProgramLineCollection == null || this._timeProgramLineCollection.Count == 0)
		    {
		        return null;
		    }

            SectionData sectionData = new SectionData();
            sectionData.ID = "TimeProgram";
            sectionData.Name = global::Calvetix.LCDriver.LCBase.Resources.MethodReportStrings.TimeProgram;

            TableData timeProgramTable = new TableData();
            timeProgramTable.ID = sectionData.ID;
            timeProgramTable.Name = sectionData.Name;
            // count is a line's position among the collected lines, not among the original
            // entries. With entries [string, line, line], the rows get indices 0 and 1.
            for (int count = 0; count < _timeProgramLineCollection.Count; count++)
            {
                // CreateOneRow returns null for a line without a time or a command; the table skips
                // that null, so such a line gives no row and later rows keep their line index.
                RowData oneRow = CreateOneRow(count, this._timeProgramLineCollection[count]);
                timeProgramTable.Add(oneRow);
            }
            timeProgramTable.SetTabelFormat(new Calvetix.LCDriver.DataHelper.ReportTableFormat.TableTimeProgram());
            sectionData.Add(timeProgramTable);
            return sectionData;
		}

		/// <summary>
		/// Cells go in a fixed order: time, then the command's cells, then the comment. The time
		/// cell is added before the command check, but the whole row is discarded if the command is
		/// missing.
		/// </summary>
		private RowData CreateOneRow(int index, IUCKeyValueCollection timeProgramStruct)
		{
		    RowData reportRowData = new RowData();
		    reportRowData.RowIndex = index;
            IUCKeyValueDouble timeValueEntry = GetValueEntry(timeProgramStruct, "Time") as IUCKeyValueDouble;
            if (timeValueEntry == null)
            {
                return null;
            }
            ParameterData time = this._timePGMKeyIDRepository.CreateReportDataOfTime(timeValueEntry.Value);
            reportRowData.Add(time);

            // The command is the first entry of the line's first nested collection.
            IUCKeyValue timePGMCommand = GetCommandEntry(timeProgramStruct);
            if (timePGMCommand == null)
		    {
		        return null;
            }
            this._timePGMKeyIDRepository.CreateReportDataOfCommand(timePGMCommand.ID, GetValuefromIRCKeyValue(timePGMCommand)).ForEach(oneData =>
            {
                reportRowData.Add(oneData);
            });

            IUCKeyValueString timeComment = GetValueEntry(timeProgramStruct, "Comment") as IUCKeyValueString;
		    // A missing comment, or one without a value, becomes an empty string, so every complete
		    // row ends with a comment cell.
		    string commentValue = timeComment != null && timeComment.Value != null ? timeComment.Value : string.Empty;
            ParameterData comment = this._timePGMKeyIDRepository.CreateReportDataOfComment(commentValue);
            reportRowData.Add(comment);
		    return reportRowData;
		}

        /// <summary>
        /// Matches IDs exactly. If several entries share an ID, the first one wins; if none
        /// matches, the result is null.
        /// </summary>
        private IUCKeyValue GetValueEntry(IUCKeyValueCollection timeProgramStruct, string id)
        {
            return timeProgramStruct.Entries.ToList().FirstOrDefault(oneEntry =>
            {
                return oneEntry.ID == id;
            });
        }

        private IUCKeyValue GetCommandEntry(IUCKeyValueCollection timeProgramStruct)
        {
            IUCKeyValueCollection timePGMCommand = timeProgramStruct.Entries.FirstOrDefault(oneEntry =>
                                       {
                                           return oneEntry is IUCKeyValueCollection;
                                       }) as IUCKeyValueCollection;
            // A line with no nested collection, or one whose nested collection is empty, yields
            // null here. That null drops the row.
            if (timePGMCommand == null)
            {
                return null;
            }
            return timePGMCommand.Entries.FirstOrDefault();
        }

	    /// <summary>
	    /// Tries int, double, string and bool in that order and returns the first match boxed, so
	    /// an int entry of 5 gives 5. Any other kind of entry returns null, which is still passed
	    /// to the repository.
	    /// </summary>
	    private object GetValuefromIRCKeyValue(IUCKeyValue value)
	    {
	        IUCKeyValueInt intValue = value as IUCKeyValueInt;
	        if (intValue != null)
	        {
	            return intValue.Value;
	        }

	        IUCKeyValueDouble doubleValue = value as IUCKeyValueDouble;
            if (doubleValue != null)
            {
                return doubleValue.Value;
            }

            IUCKeyValueString strValue = value as IUCKeyValueString;
            if (strValue != null)
            {
                return strValue.Value;
            }

            IUCKeyValueBool boolValue = value as IUCKeyValueBool;
            if (boolValue != null)
            {
                return boolValue.Value;
            }
	        return null;
	    }
    }
}
