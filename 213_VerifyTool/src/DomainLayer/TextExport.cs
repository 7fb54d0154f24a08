/*
 * Writes a list of ReportEntry sections as a plain-text report, either to a file or to a string,
 * through an ILineWriter. ExecuteExprot walks the entries in order: verification info and the
 * overall result become key/value lines. Each ProductInformation entry sets the current product
 * and recomputes column widths. The following ProductResult entry prints that product's summary,
 * then a table of its file results grouped by folder and sorted by file name. A fixed signature
 * block follows, so the layout depends on the entry order that ResultReport.GetReportEntries
 * produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VerifyTool.InfrastructureLayer;
using System.IO;
using VerifyTool.Resource;

namespace VerifyTool.DomainLayer
{
    public class TextExport
    {
        /// <summary>
        /// Lines of the signature block printed after the report; the empty strings become blank
        /// lines.
        /// </summary>
        private List<string> _signetureList = new List<string>();
        /// <summary>
        /// Upper bound for a computed column width; values longer than this are not cut, so they
        /// run past the column.
        /// </summary>
        private readonly int MAX_ENTRY_LENGTH = 50;

        public TextExport()
        {
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_ResultMessage);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_ResultEntry);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_PerformerMessage);
            _signetureList.Add(MessageResources.Export_Signeture_PerformerMessage2);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_PerformerEntry);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_ReviewerMessage);
            _signetureList.Add(MessageResources.Export_Signeture_ReviewerMessage2);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Signeture_ReviewerEntry);
            _signetureList.Add(string.Empty);
            _signetureList.Add(MessageResources.Export_Delimitor);
        }

        /// <summary>
        /// Copies entryString one character at a time and fills with spaces up to length; e.g.
        /// length 5 and ab give 'ab   '. Longer input would be cut, but AdjustEntryString calls
        /// this only for shorter strings.
        /// </summary>
        private string PaddingString(int length, string entryString)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < length; i++)
            {
                string paddingString = (i < entryString.Length) ? entryString.Substring(i, 1) : " ";
                stringBuilder.Append(paddingString);
            }

            return stringBuilder.ToString();
        }

        private string AdjustEntryString(int length,string entryString)
        {
            // Strings already at or beyond the width are returned unchanged, so columns line up
            // only while values fit.
            if (entryString.Length >= length)
            {
                return entryString;
            }
            return PaddingString(length , entryString);
        }

        private List<ReportEntry> GetTargetFileResults(List<ReportEntry> entries , string productName)
        {
            // Keeps only FileResult entries whose ProductName value equals productName; entries
            // with no ProductName item are dropped.
            return entries.FindAll(ent => ent.GetDataType() == ReportEntry.DataType.FileResult).FindAll(ent =>
            {
                ReportValue value = ent.GetValue(ReportValueID.ProductName);
                if (value == null)
                {
                    return false;
                }
                return (value.Value == productName);
            });
        }

        /// <summary>
        /// Returns the length of the longest value-with-unit text for entryName among the product's
        /// file entries. It returns 0 when there are none and MAX_ENTRY_LENGTH as soon as any value
        /// is longer than that. Each such entry must carry entryName, because GetValue returns null
        /// otherwise.
        /// </summary>
        private int GetEntryMaxLength(List<ReportEntry> entries,
            string productName, string entryName)
        {
            int length = 0;
            List<ReportEntry> targetEntries = GetTargetFileResults(entries, productName);
            

            foreach (ReportEntry entry in targetEntries)
            {
                if (entry.GetDataType() == ReportEntry.DataType.FileResult)
                {
                    if (entry.GetValue(entryName).ToValueUnitString().Length > MAX_ENTRY_LENGTH)
                    {
                        return MAX_ENTRY_LENGTH;
                    }
                    if (length < entry.GetValue(entryName).ToValueUnitString().Length)
                    {
                        length = entry.GetValue(entryName).ToValueUnitString().Length;
                    }
                }
            }

            return length;
        }
        
        /// <summary>
        /// Adds the header row: file name and check result first, then the remaining keys in the
        /// first entry's key order, skipping the folder, product name and last-update keys. Each
        /// label is padded to its column width but not cut.
        /// </summary>
        private void CreateLablels(List<List<string>> fileResultExportEntries,
            List<string> resultKeys, Dictionary<string, int> keyLengthDict)
        {
            fileResultExportEntries.Add(new List<string>());
            fileResultExportEntries.Last().Add(AdjustEntryString(keyLengthDict[ReportValueID.FileResult_FileName]
                 , ReportValueID.FileResult_FileName));
            fileResultExportEntries.Last().Add(AdjustEntryString(keyLengthDict[ReportValueID.FileResult_CheckResult]
                , ReportValueID.FileResult_CheckResult));


            foreach ( string key in resultKeys)
            {
                if (key != ReportValueID.FileResult_CheckResult
                    && key != ReportValueID.FileResult_FileName
                    && key != ReportValueID.FileResult_FolderPath
                    && key != ReportValueID.ProductName
                    && key != ReportValueID.FileResult_LastUpdate)//ファイル日時バージョンはここでは不要
                {
                    // keyLengthDict must hold a width for every key that reaches here, or the
                    // indexer throws KeyNotFoundException; SetupKeyLengthDictionary supplies file
                    // name, size, version, check result and last update.
                    fileResultExportEntries.Last().Add(AdjustEntryString(keyLengthDict[key], key));
                }
            }
        }

        /// <summary>
        /// Returns length spaces; 0 gives an empty string.
        /// </summary>
        private string GetEmptyString(int length)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                stringBuilder.Append(" ");
            }
            return stringBuilder.ToString();
        }

        private void CreateAndAddExportEntry(List<List<string>> fileResultExportEntries, ReportEntry entry,
            Dictionary<string, int> keyLengthDict)
        {
            List<string> dataKeys = entry.GetDataKeys();
            // paragraph holds one column per shown key, and each column is a list of cells: the
            // padded value, then a blank of the column width.
            List<List<string>> paragraph = new List<List<string>>();

            List<string> fileNameParagraph = new List<string>();
            fileNameParagraph.Add(AdjustEntryString(keyLengthDict[ReportValueID.FileResult_FileName], entry.GetValue(ReportValueID.FileResult_FileName).ToValueUnitString()));
            fileNameParagraph.Add(GetEmptyString(keyLengthDict[ReportValueID.FileResult_FileName]));
            List<string> checkResultParagraph = new List<string>();
            // The check result is wrapped in brackets without padding; its column width already
            // includes the two bracket characters.
            checkResultParagraph.Add("[" + entry.GetValue(ReportValueID.FileResult_CheckResult).ToValueUnitString() + "]");
            checkResultParagraph.Add(GetEmptyString(keyLengthDict[ReportValueID.FileResult_CheckResult]));

            paragraph.Add(fileNameParagraph);
            paragraph.Add(checkResultParagraph);
            foreach (string key in dataKeys)
            {
                if (key != ReportValueID.FileResult_CheckResult
                    && key != ReportValueID.FileResult_FileName
                    && key != ReportValueID.FileResult_FolderPath
                    && key != ReportValueID.ProductName
                    && key != ReportValueID.FileResult_LastUpdate
                    )//ファイル日時バージョンはここでは不要
                {
                    string valueString = entry.GetValue(key).ToValueUnitString();

                    List<string> rowParagraph = new List<string>();
                    rowParagraph.Add(AdjustEntryString(keyLengthDict[key], valueString));
                    rowParagraph.Add(GetEmptyString(keyLengthDict[key]));
                    paragraph.Add(rowParagraph);
                }
            }


            int maxLine = 0;
            foreach (List<string> stringList in paragraph)
            {
                // maxLine is the longest column's cell count minus one; with two cells in every
                // column as built above it is 1, so one row of values is emitted.
                maxLine = (maxLine < (stringList.Count - 1)) ? (stringList.Count - 1) : maxLine;
            }

            for (int i = 0; i < maxLine; i++)
            {
                fileResultExportEntries.Add(new List<string>());

                foreach (List<string> stringList in paragraph)
                {
                    if (i < (stringList.Count))
                    {
                        fileResultExportEntries.Last().Add(stringList[i]);
                    }
                    else
                    {
                        // A shorter column repeats its last cell, a blank, so every row keeps the
                        // same number of columns.
                        fileResultExportEntries.Last().Add(stringList.Last());
                    }
                }
            }

        }

        private List<List<string>> GetFileResultExportEntries(List<ReportEntry> entries,
            string productName, Dictionary<string, int> keyLengthDict)
        {
            List<ReportEntry> targetEntries = GetTargetFileResults(entries, productName);

            // Groups the product's file entries by folder path so each folder gets its own heading
            // and header row.
            Dictionary<string, List<ReportEntry>> pathCategorizedDict = new Dictionary<string, List<ReportEntry>>();
            foreach ( ReportEntry entry in targetEntries)
            {
                string folderPath = entry.GetValue(ReportValueID.FileResult_FolderPath).Value;
                if (pathCategorizedDict.ContainsKey(folderPath) == false)
                {
                    pathCategorizedDict.Add(folderPath, new List<ReportEntry>());
                    pathCategorizedDict.Last().Value.Add(entry);
                }
                else
                {
                    pathCategorizedDict[folderPath].Add(entry);
                }
            }

            List<List<string>> fileResultExportEntries = new List<List<string>>();
            foreach (KeyValuePair<string, List<ReportEntry>> dir_data in pathCategorizedDict)
            {
                // Sorts within a folder by file name with string.Compare, which is
                // culture-sensitive.
                dir_data.Value.Sort((entry1,entry2) => 
                    {return string.Compare(entry1.GetValue(ReportValueID.FileResult_FileName).Value,
                        entry2.GetValue(ReportValueID.FileResult_FileName).Value);});

                fileResultExportEntries.Add(new List<string>());
                // Each folder starts with a directory heading line.
                fileResultExportEntries.Last().Add(MessageResources.Export_Directory + " " + dir_data.Key);

                // The header row takes its column order from the first entry after sorting.
                CreateLablels(fileResultExportEntries, dir_data.Value.First().GetDataKeys(),keyLengthDict);
                dir_data.Value.ForEach(entry =>
                    CreateAndAddExportEntry(fileResultExportEntries, entry, keyLengthDict));
            }

            return fileResultExportEntries;
        }

        /// <summary>
        /// Widths are recomputed for each product; Clear drops the previous product's widths so the
        /// Add calls below do not collide.
        /// </summary>
        private void SetupKeyLengthDictionary(string productName, List<ReportEntry> entries , Dictionary<string, int> keyLengthDict)
        {
            keyLengthDict.Clear();

            int fileNameMaxLength = GetEntryMaxLength(entries, productName, ReportValueID.FileResult_FileName);
            keyLengthDict.Add(ReportValueID.FileResult_FileName, fileNameMaxLength);
            int sizeMaxLength = GetEntryMaxLength(entries, productName, ReportValueID.FileResult_FileSize);
            keyLengthDict.Add(ReportValueID.FileResult_FileSize, sizeMaxLength);
            int verMaxLength = GetEntryMaxLength(entries, productName, ReportValueID.FileResult_FileVer);
            keyLengthDict.Add(ReportValueID.FileResult_FileVer, verMaxLength);
            int checkResultMaxLength = GetEntryMaxLength(entries, productName,
                ReportValueID.FileResult_CheckResult) + 2;
            keyLengthDict.Add(ReportValueID.FileResult_CheckResult, checkResultMaxLength);
            int lastUpdateMaxLength = GetEntryMaxLength(entries, productName, ReportValueID.FileResult_LastUpdate);
            keyLengthDict.Add(ReportValueID.FileResult_LastUpdate, lastUpdateMaxLength);
        }

        /// <summary>
        /// FileResult entries are not printed by this switch. They are looked up by product name in
        /// the whole list when the ProductResult entry is reached. The ProductInformation entry
        /// that sets productName and the widths must therefore come first.
        /// </summary>
        private void ExecuteExprot(List<ReportEntry> entries, ILineWriter lineAndNoWriter)
        {

            lineAndNoWriter.Write(MessageResources.Export_Title);
            lineAndNoWriter.WriteEmpty();
            Dictionary<string, int> keyLengthDict = new Dictionary<string, int>();
            string productName = string.Empty;

            foreach (ReportEntry entry in entries)
            {
                switch (entry.GetDataType())
                {
                    case ReportEntry.DataType.VerifyInformation:
                        lineAndNoWriter.Write(MessageResources.Export_Delimitor);
                        lineAndNoWriter.Write(ReportItem.Overallresult_Title);
                        lineAndNoWriter.WriteEmpty();

                        // Each item prints as a two-part line: the key with a colon, then the
                        // value with its unit.
                        foreach ( string key in entry.GetDataKeys())
                        {
                            List<string> paragraph = new List<string>();
                            paragraph.Add(key + ":");
                            paragraph.Add(entry.GetValue(key).ToValueUnitString());
                            lineAndNoWriter.Write(paragraph);
                        }
                        break;
                    case ReportEntry.DataType.OverallResult:
                        List<string> overallParagraph = new List<string>();
                        overallParagraph.Add(entry.GetFirstKey() + ":");
                        // Only the first item of the overall-result entry is printed, in brackets.
                        overallParagraph.Add("[" + entry.GetFirstValue().Value + "]");
                        lineAndNoWriter.Write(overallParagraph);

                        lineAndNoWriter.Write(MessageResources.Export_Delimitor);
                        lineAndNoWriter.WriteEmpty();
                        break;
                    case ReportEntry.DataType.ProductInformation:

                        foreach (string key in entry.GetDataKeys())
                        {
                            List<string> paragraph = new List<string>();
                            paragraph.Add(key + ":");
                            paragraph.Add(entry.GetValue(key).ToValueUnitString());
                            lineAndNoWriter.Write(paragraph);
                        }
                        // The ProductInformation entry must have a ProductName item; it selects
                        // which file entries appear in the table that follows.
                        productName = entry.GetValue(ReportValueID.ProductName).Value;
                        SetupKeyLengthDictionary(productName, entries, keyLengthDict);

                        break;
                    case ReportEntry.DataType.ProductResult:
                        foreach (string key in entry.GetDataKeys())
                        {
                            List<string> paragraph = new List<string>();
                            if (key == ReportValueID.ProductResult_Result)
                            {
                                paragraph.Add(key + ":");
                                paragraph.Add("[" + entry.GetValue(key).ToValueUnitString() + "]");
                            }
                            else if (key.Contains(ReportValueID.ProductResult_FailedFileName))
                            {
                                paragraph.Add("---" + entry.GetValue(key).ToValueUnitString());
                            }
                            else
                            {
                                paragraph.Add(key + ":");
                                paragraph.Add(entry.GetValue(key).ToValueUnitString());
                            }
                            lineAndNoWriter.Write(paragraph);
                        }

                        // A blank line separates the product summary from its file table.
                        lineAndNoWriter.Write(string.Empty);

                        foreach (List<string> paragraph in GetFileResultExportEntries(entries, productName, keyLengthDict))
                        {
                            lineAndNoWriter.Write(paragraph);
                        }
       
                        lineAndNoWriter.Write(MessageResources.Export_Delimitor);
                        break;
                    default:
                        break;
                }
            }

            // The signature block is written after all entries.
            foreach (string oneSignetureEntry in _signetureList)
            {
                lineAndNoWriter.Write(oneSignetureEntry);
            }
        }

        public void Execute(List<ReportEntry> entries, string path)
        {
            // GetFullPath is outside the try, so an invalid path surfaces as the framework's own
            // exception.
            string exportPath = Path.GetFullPath(path);
            try
            {
                // FileMode.Create overwrites any existing file. Failures while opening, exporting
                // or closing all end as one FailedToExport ErrorException, because the outer catch
                // replaces the inner rethrow.
                StreamWriter sw = new StreamWriter(new FileStream(exportPath, FileMode.Create));
                FileWriter printWriter = new FileWriter(sw);
                try
                {
                    ExecuteExprot(entries, printWriter);

                }
                catch
                {
                    throw new ErrorException(MessageResources.ErrorMsg_FailedToExport);
                }
                finally
                {
                    sw.Close();
                }
            }
            catch
            {
                throw new ErrorException(MessageResources.ErrorMsg_FailedToExport);
            }
        }

        /// <summary>
        /// Produces the same text as Execute, collected in memory through TextStringWriter.
        /// </summary>
        public String GetStringReport(List<ReportEntry> entries)
        {
            StringBuilder builder = new StringBuilder();
            TextStringWriter printWriter = new TextStringWriter(builder);
            ExecuteExprot(entries, printWriter);
            return builder.ToString();
        }
    }
}
