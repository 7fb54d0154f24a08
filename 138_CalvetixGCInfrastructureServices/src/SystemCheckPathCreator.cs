namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// システムチェック用のパスの作成クラス
    /// </summary>
    public class SystemCheckPathCreator
    {
        /// <summary>
        /// システムチェック用フォルダ名
        /// </summary>
        string _folderName = @"Calvetix\GCDriver\SystemCheck";

        /// <summary>
        ///  サブフォルダ
        /// </summary>
        string _subFolderName = "Default";

        /// <summary>
        /// 最新結果ファイル名
        /// </summary>
        string _latestFileName = "SystemCheck";

        /// <summary>
        /// 拡張子
        /// </summary>
        string _fileExtension = ".gscx";

        /// <summary>
        /// システムチェック結果のタイトルのフォーマット
        /// </summary>
        string _systemCheckTitelFormat = "yyyy_MM_dd_HH_mm_ss";

        /// <summary>
        /// システムチェック結果の設定ファイル名
        /// </summary>
        string _systemCheckSettingsFileName = "Setting.xml";

        readonly string VIEWER_DIR = "CalvetixGC";
        readonly string VIEWER_NAME = "SCRViewer.exe";
        /// <summary>
        /// The leading space matters: appended to a file name it gives "SystemCheck.gscx p", a path
        /// followed by an argument rather than one file name.
        /// </summary>
        readonly string VIEWER_OPTION_PRINT = " p";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckPathCreator()
        {
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        //　Public関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region publicメソッド

        /// <summary>
        ///  コンストラクタ（引数無しは分かりにくいのでコンストラクタを定義）
        /// </summary>
        /// <param name="folderName">システムチェック用フォルダ名</param>
        /// <param name="subFolderName">サブフォルダ名</param>
        /// <param name="latestFileName">最新結果ファイル名</param>
        /// <param name="fileExtension">拡張子</param>
        /// <param name="systemCheckTitelFormat">システムチェック結果のタイトルのフォーマット</param>
        /// <param name="systemCheckSettingsFileName">システムチェック結果の設定ファイル名</param>
        public SystemCheckPathCreator(
            string folderName,
            string subFolderName,
            string latestFileName,
            string fileExtension,
            string systemCheckTitelFormat,
            string systemCheckSettingsFileName)
        {
            // Values are stored unchecked, and a null one makes the later Path.Combine calls throw
            // ArgumentNullException. The field defaults apply only to the parameterless
            // constructor.
            _folderName = folderName;
            _subFolderName = subFolderName;
            _latestFileName = latestFileName;
            _fileExtension = fileExtension;
            _systemCheckTitelFormat = systemCheckTitelFormat;
            _systemCheckSettingsFileName = systemCheckSettingsFileName;
        }

        /// <summary>
        ///  システムチェック結果処理サブルーチン
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>作成したパス</returns>
        private string CreateResultPath(string fileName,string dstFolderName)
        {
            // 取得したパスの切り出しを行いフォルダをビルドする >>> 
            // プログラムデータフォルダの取得（共通）
            string CommonApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // If _folderName is rooted, Path.Combine drops the common data folder and uses
            // _folderName alone.
            string folderPath = Path.Combine(CommonApplicationDataFolder, this._folderName);

            // フォルダがなければ作成
            if (!Directory.Exists(folderPath))
            {
                // Folders are created even when no file is written afterwards, so every
                // result-path call needs write access to the common data folder.
                Directory.CreateDirectory(folderPath);
            }

            // フォルダがなければ作成
            string detailFolderPath = Path.Combine(folderPath, dstFolderName);
            if (!Directory.Exists(detailFolderPath))
            {
                Directory.CreateDirectory(detailFolderPath);
            }

            // ファイル名
            string path = Path.Combine(detailFolderPath, fileName);
            // 取得したパスの切り出しを行いフォルダをビルドする <<< 

            return path;
        }

        /// <summary>
        /// システムチェック最新結果のパスを作成する
        /// </summary>
        /// <returns>作成済みのパス</returns>
        public string CreateLatestResultFilePath()
        {
            // With the defaults this is <common
            // data>\Calvetix\GCDriver\SystemCheck\Default\SystemCheck.gscx.
            return this.CreateResultPath(_latestFileName + _fileExtension, _subFolderName);
        }

        /// <summary>
        /// システムチェック最新結果のパスを作成する (印刷付き)
        /// </summary>
        /// <returns>作成済みのパス</returns>
        public string CreateLatestResultFilePathWithPrint()
        {
            // The returned string ends in " p", so it must not be opened or checked as a file
            // path.
            return this.CreateResultPath(_latestFileName + _fileExtension + VIEWER_OPTION_PRINT, _subFolderName);
        }

        /// <summary>
        ///  システムチェック結果パスを作成する
        /// </summary>
        /// <returns>作成済みのパス</returns>
        public string CreateResultFilePath()
        {
            // システムチェックのファイル名作成（タイトルフォーマットは、設定ファイルから取得する)
            string systemChecktitle = DateTime.Now.ToString(_systemCheckTitelFormat);
            
            // サブルーチンを使用しパスビルド
            return this.CreateResultPath(systemChecktitle + _fileExtension, _subFolderName);
        }

        /// <summary>
        ///  設定ファイルパスを作成する
        /// </summary>
        /// <returns>作成済みのパス</returns>
        public string CreateSettingsFilePath()
        {
            // プログラムデータフォルダの取得（共通）
            string CommonApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // フォルダ作成
            string folderPath
                = Path.Combine(CommonApplicationDataFolder, this._folderName);
            // Unlike the result paths, no folder is created here. The settings file shares the
            // Default subfolder with the results, so it may not exist before a result path is
            // built.
            string detailFolderPath
                = Path.Combine(folderPath, this._subFolderName);

            // ファイルパスを作成し、現在のパスの結合を行い返却する
            string path
                = Path.Combine(detailFolderPath, this._systemCheckSettingsFileName);

            // With the defaults this is <common
            // data>\Calvetix\GCDriver\SystemCheck\Default\Setting.xml.
            return path;
        }

        /// <summary>
        ///  VireweのPathを作成する
        /// </summary>
        /// <returns>作成済みのパス</returns>
        public string CreateViewerPath()
        {
            // アセンブリ名を作成
            Assembly asm = Assembly.GetExecutingAssembly();
            // CodeBase is a file URI, not a plain path, so its directory goes through Uri to get a
            // local path back. The viewer is expected in CalvetixGC beside this library, and its
            // existence is not checked.
            string dllPath = Path.GetDirectoryName(asm.CodeBase);
            Uri dllUri = new Uri(dllPath);

            // 各DLLと同じフォルダでなければ表示不可能とする
            string viewerFolderPath = Path.Combine(dllUri.LocalPath, this.VIEWER_DIR);

            // 取得したパスの切り出しを行いフォルダをビルドする >>> 
            // ファイル名
            string path = Path.Combine(viewerFolderPath, this.VIEWER_NAME);
            // 取得したパスの切り出しを行いフォルダをビルドする <<< 

            return path;
            #endregion
        }
    }
}
