/*
 * Collects its settings and collaborators through setters, then runs a verification and saves the
 * result. Verify runs VerifyCue over the answer repository's data, appends the separately
 * registered tool result, and has the factory build a report that is kept in _resultReport. Export
 * writes that report twice: once to a numbered file built from the folder, base name and report
 * ID, and once to a fixed-name file. The setters must be called before Verify, and Verify must run
 * before GetCurrentResult or Export, since both read the stored report.
 */
using System.Collections.Generic;
using System.Text;
using VerifyTool.DomainLayer;

namespace VerifyTool.ApplicationLayer
{
    /// <summary>
    /// 照合処理を行うクラス。
    /// </summary>  
    public class VerifyApplication
    {
        /// <summary>
        /// 保存先フォルダパス。
        /// </summary>
        private string _exportFolder;

        /// <summary>
        /// 保存時ファイル名フォーマット。
        /// </summary>
        private string _exportFileBaseName;

        /// <summary>
        /// リザルトレポートファクトリ。
        /// </summary>
        private ResultReportFactory _resultReportFactory;

        /// <summary>
        /// 正解データリポジトリ。
        /// </summary>
        private AnswerDataRepository _answerDataRepository;

        /// <summary>
        /// リザルトレポート。
        /// </summary>
        /// <remarks>照合結果・ユーザ情報等のリザルト情報からまとめられたクラス。</remarks>
        private ResultReport _resultReport;

        /// <summary>
        /// 直近の保存パスを格納する。
        /// </summary>
        private string _previousExportPath;

        /// <summary>
        /// 同名ファイルを保存した場合のファイル名につける番号を格納する。
        /// </summary>
        private int _exportNumber;

        /// <summary>
        /// VerifyTool結果。
        /// </summary>
        private FileResults _resultsVerifyTool;

        /// <summary>
        /// Registers the result that Verify appends after all CUE results.
        /// </summary>
        public void SetResultsVerifyTool(FileResults resultsVerifyTool)
        {
            _resultsVerifyTool = resultsVerifyTool;
        }

        /// <summary>
        /// 保存先フォルダパスを登録する。
        /// </summary>
        /// <param name="exportFolder">保存先フォルダパス。</param>
        public void SetExportFolder(string exportFolder)
        {
            _exportFolder = exportFolder;
        }

        /// <summary>
        /// ファイルベース名を登録する。
        /// </summary>
        /// <param name="exportFileBaseName">ファイルベース名。</param>
        public void SetExportFileBaseName(string exportFileBaseName)
        {
            _exportFileBaseName = exportFileBaseName;
        }

        /// <summary>
        /// リザルトレポートファクトリを登録する。
        /// </summary>
        /// <param name="factory">リザルトレポートファクトリ。</param>
        public void SetResultReportFactory(ResultReportFactory factory)
        {
            _resultReportFactory = factory;
        }

        /// <summary>
        /// 正解データリポジトリを登録する。
        /// </summary>
        /// <param name="answerDataRepository">正解データリポジトリ。</param>
        public void SetAnswerDataRepository(AnswerDataRepository answerDataRepository)
        {
            _answerDataRepository = answerDataRepository;
        }

        /// <summary>
        /// CUE照合を行い、リザルトレポートを作成し格納する。
        /// </summary>
        public void Verify()
        {
            var verifyCUE = new VerifyCue(_answerDataRepository.GetDataList());

            List<FileResults> resultCollectionOfCUE = verifyCUE.Execute();
            List<FileResults> allResultsWithVerifyTool = new List<FileResults>();
            // The CUE results are copied into a new list so the tool result can be added at the
            // end without changing the list VerifyCue returned.
            resultCollectionOfCUE.ForEach( one_resultCollection =>
                {
                    allResultsWithVerifyTool.Add(one_resultCollection);
                }
            );
            allResultsWithVerifyTool.Add(_resultsVerifyTool);

            // リザルトレポートの作成
            _resultReport = _resultReportFactory.CreateResultReport(allResultsWithVerifyTool);
        }

        /// <summary>
        /// カレント情報を取得する。
        /// </summary>
        /// <returns>カレント情報。</returns>
        public ResultReport GetCurrentResult()
        {
            return _resultReport;
        }

        /// <summary>
        /// 結果内容を保存する。
        /// </summary>
        public string Export()
        {
            var textExport = new TextExport();
            // CreateFilePath is called once per Export, so repeated exports with the same report
            // ID advance the file number.
            textExport.Execute(_resultReport.GetReportEntries(), CreateFilePath());

            // 最新の結果を追加で保存
            string latestFilePath = CreateRecentFilePath();
            textExport.Execute(_resultReport.GetReportEntries(), latestFilePath);

            // The fixed-name path is returned, not the numbered one.
            return latestFilePath;
        }

        /// <summary>
        /// 保存ファイルパスを生成する。
        /// </summary>
        /// <returns>保存ファイルパス。</returns>
        private string CreateFilePath()
        {
            var builder = new StringBuilder(_exportFolder);
            // A separator is added only when the folder lacks a trailing backslash; the folder
            // must be non-empty, because Substring on an empty string throws.
            if (_exportFolder.Substring(_exportFolder.Length - 1, 1) != @"\")
            {
                builder.Append(@"\");
            }
            builder.Append(_exportFileBaseName);
            builder.Append(_resultReport.GetVerifyID());

            // The comparison uses the path without the extension or number. For example, folder
            // C:\out, base Result_ and ID 42 give C:\out\Result_42.txt on the first export, then
            // Result_42_[1].txt and Result_42_[2].txt on the next ones. A different ID resets the
            // number to 0.
            if (_previousExportPath == builder.ToString())

            {
                _exportNumber++;
                builder.Append("_[");
                builder.Append(_exportNumber.ToString());
                builder.Append("]");
            }
            else
            {
                // Stored only in this branch, so the remembered path stays the unnumbered base
                // while the number keeps rising.
                _previousExportPath = builder.ToString();
                _exportNumber = 0;
            }

            // The extension is appended after the comparison, so _previousExportPath never
            // includes it.
            builder.Append(".txt");

            return builder.ToString();
        }

        /// <summary>
        /// 直近の保存ファイルパスを生成する。
        /// </summary>
        /// <returns>直近の保存ファイルパス。</returns>
        private string CreateRecentFilePath() // recent -> ファイル名が固定のため
        {
            var builder = new StringBuilder(_exportFolder);
            if (_exportFolder.Substring(_exportFolder.Length - 1, 1) != @"\")
            {
                builder.Append(@"\");
            }
            // The name is fixed, so every Export writes this same path in the export folder.
            builder.Append("LatestResult.txt");

            return builder.ToString();

        }
    }
}
