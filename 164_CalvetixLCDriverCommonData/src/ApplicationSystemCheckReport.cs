using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// システムチェックデータを表します。
    /// </summary>
    [System.Serializable()]
    [XmlRoot("ApplicationSystemCheckReport")]
    public class ApplicationSystemCheckReport
    {
        /// <summary>
        /// システム情報を取得または設定します。
        /// </summary>
        public SystemInfo SystemInfo { get; set; }

        /// <summary>
        /// システムチェック結果を取得または設定します。
        /// </summary>
        public ApplicationSystemCheckSummary CheckSummary { get; set; }

        /// <summary>
        /// CBMで作成されたシステムチェック結果を取得または設定します。
        /// </summary>
        public CBMResult CBMResult { get; set; }
    }

    /// <summary>
    /// システム情報を表します。
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// コンピュータの名前を取得または設定します。
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// 装置名を取得または設定します。
        /// </summary>
        public string InstrumentName { get; set; }

        /// <summary>
        /// 実施者を取得または設定します。
        /// </summary>
        public string Performer { get; set; }

        /// <summary>
        /// アプリケーション名を取得または設定します。
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// アプリケーションバージョンを取得または設定します。
        /// </summary>
        public string ApplicationVersion { get; set; }

        /// <summary>
        /// ドライバ名を取得または設定します。
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// ドライババージョンを取得または設定します。
        /// </summary>
        public string DriverVersion { get; set; }
    }

    /// <summary>
    /// CBMで作成されたシステムチェック結果を表します。
    /// </summary>
    public class CBMResult
    {
        /// <summary>
        /// システムチェック結果を文字列化したXMLを取得または設定します。
        /// </summary>
        public string XML { get; set; }
    }

    /// <summary>
    /// システムチェック結果を表します。
    /// </summary>
    public class ApplicationSystemCheckSummary
    {
        /// <summary>
        /// システムチェック実施日時を取得または設定します。
        /// </summary>
        public string DateChecked { get; set; }

        /// <summary>
        /// システムチェック結果を取得または設定します。
        /// </summary>
        public string Result { get; set; }
    }
}
