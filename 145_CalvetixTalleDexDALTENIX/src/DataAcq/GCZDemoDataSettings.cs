/*
 * Holds the settings for producing demo acquisition data and stores them as XML. The settings are
 * a choice between building data from peak-info settings or reading it from text files, a
 * peak-info settings object, and two text-file paths. Save writes the whole object with
 * XmlSerializer to a fixed file name in the directory of the assembly that contains this code.
 * Load reads that file back, and falls back to a default instance when the file is absent or any
 * step throws. The two path properties fill themselves with a default file name in that same
 * directory the first time they are read while empty, and keep that value from then on.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    /// <summary>
    /// データ収集設定
    /// </summary>
    [Serializable]
    public class GCZDemoDataSettings
    {
        /// <summary>
        /// Save and Load both combine this name with GetCurrentDir, so renaming it leaves any file
        /// saved under the old name unread.
        /// </summary>
        private const string SETTINGS_FILE_NAME = "GCZDemoDataSettings.xml";

        /// <summary>
        /// XmlSerializer builds the object with the parameterless constructor and then sets only
        /// the elements present in the file, so a file without this element loads as PeakInfo.
        /// </summary>
        private eDataCreateType _dataCreateType = eDataCreateType.PeakInfo;

        /// <summary>
        /// データ作成タイプ
        /// </summary>
        [Serializable]
        public enum eDataCreateType
        {
            /// <summary>ピーク情報の設定から作成</summary>
            PeakInfo,
            /// <summary>ファイルから読み込んで作成</summary>
            TextFile,
        }

        /// <summary>
        /// データ作成タイプ
        /// </summary>
        public eDataCreateType DataCreateType
        {
            get
            {
                return this._dataCreateType;
            }
            set
            {
                this._dataCreateType = value;
            }
        }

        /// <summary>
        /// Filled from GCZDemoDataPeakInfoTypeSettings.GetDefault at construction, so a
        /// deserialized file that lacks this element keeps that value.
        /// </summary>
        private GCZDemoDataPeakInfoTypeSettings _peakInfoTypeSettings = GCZDemoDataPeakInfoTypeSettings.GetDefault();
        
        /// <summary>
        /// ピーク情報タイプ
        /// </summary>
        public GCZDemoDataPeakInfoTypeSettings PeakInfoTypeSettings
        {
            get
            {
                return this._peakInfoTypeSettings;
            }
            set
            {
                this._peakInfoTypeSettings = value;
            }
        }

        private string _chromFilePath = string.Empty;

        /// <summary>
        /// Chrom0.txtのファイルパス
        /// </summary>
        public string ChromFilePath
        {
            get
            {
                // Both null and an empty string count as unset, so assigning "" and then reading
                // gives the DLL directory combined with Chrom0.txt.
                if( string.IsNullOrEmpty(this._chromFilePath) )
                {
                    string strDir = GetCurrentDir();
                    // The default is written back into the field, so Save stores the full path
                    // once the property has been read, and later reads return it unchanged.
                    this._chromFilePath = Path.Combine(strDir, "Chrom0.txt");
                }
                return this._chromFilePath;
            }
            set
            {
                this._chromFilePath = value;
            }
        }

        private string _monitFilePath = string.Empty;

        /// <summary>
        /// Monit0.txtのファイルパス
        /// </summary>
        public string MonitFilePath
        {
            get
            {
                // Same lazy default as ChromFilePath; a null or empty value becomes the DLL
                // directory combined with Monit0.txt on the next read.
                if( string.IsNullOrEmpty(this._monitFilePath) )
                {
                    string strDir = GetCurrentDir();
                    this._monitFilePath = Path.Combine(strDir, "Monit0.txt");
                }
                return this._monitFilePath;
            }
            set
            {
                this._monitFilePath = value;
            }
        }

        /// <summary>
        /// 初期状態のGCZDemoDataSettingsインスタンスを取得する
        /// </summary>
        public static GCZDemoDataSettings GetDefault()
        {
            // Only the field initializers apply: PeakInfo, the default peak-info settings, and
            // empty paths that resolve lazily on first read.
            GCZDemoDataSettings settings = new GCZDemoDataSettings();
            return settings;
        }

        /// <summary>
        /// GCZDemoDataSettings.xmlのある場所を取得する
        /// </summary>
        public static string GetCurrentDir()
        {
            // このDLLのある場所をカレントディレクトリとして返す
            string strPath = Assembly.GetExecutingAssembly().Location;
            // The directory comes from the location of the assembly holding this code, so it does
            // not change with Environment.CurrentDirectory.
            string strDir = Path.GetDirectoryName(strPath);
            return strDir;
        }

        /// <summary>
        /// xmlファイルを保存する
        /// </summary>
        public static void Save( GCZDemoDataSettings settings )
        {
            // Every exception, such as a directory without write access or a serialization error,
            // is swallowed, so a caller cannot tell that nothing was written.
            try
            {
                string strDir = GetCurrentDir();
                string strPath = Path.Combine(strDir, SETTINGS_FILE_NAME);

                // Opening the writer on the path creates or overwrites the file, and the using
                // block closes it even when Serialize throws.
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(strPath, System.Text.Encoding.UTF8))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(GCZDemoDataSettings));
                    xmlSerializer.Serialize(xmlTextWriter, settings);
                }
            }
            catch (System.Exception)
            {
                // nop.
            }
        }

        /// <summary>
        /// xmlファイルから読み込む
        /// ※読み込みに失敗した際は初期状態のインスタンスを返します
        /// </summary>
        public static GCZDemoDataSettings Load()
        {
            GCZDemoDataSettings settings = null;

            try
            {
                string strDir = GetCurrentDir();
                string strPath = Path.Combine(strDir, SETTINGS_FILE_NAME);

                // A missing file is not an error and yields the same object as GetDefault.
                if (File.Exists(strPath) == true)
                {
                    using (XmlTextReader xmlTextReader = new XmlTextReader(strPath))
                    {
                        // With DTD processing prohibited, a file that contains a DOCTYPE throws
                        // while being read and so ends in the catch below.
                        xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
                        xmlTextReader.XmlResolver = null;
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(GCZDemoDataSettings));
                        settings = (GCZDemoDataSettings)xmlSerializer.Deserialize(xmlTextReader);
                    }
                }
                else //ファイルが存在しない場合は、Defaultを返す
                {
                    settings = GetDefault();
                }
            }
            catch (System.Exception)
            {
                // Any read or parse failure gives a fresh instance with the same values as
                // GetDefault, so Load never returns null and never throws.
                settings = new GCZDemoDataSettings();
            }

            return settings;
        }
    }
}
