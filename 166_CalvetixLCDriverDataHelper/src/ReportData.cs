/*
 * Root of a serialisable test report: it carries the schema version and module names, renders the
 * whole report as text, and exposes one shared XmlSerializer. GetAllReportString prints the module
 * type, an underline of equals signs, the header text from the section attribute, and then the
 * text of the sections beneath.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper.Serializers.ReportData;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// テストレポートデータの親クラス
    /// </summary>
    [Serializable]
    [XmlRoot("ReportType")]
    public class ReportData : SectionData
    {
        #region Fields

        private static readonly string FixedSchemaVersion;
        private static XmlSerializer _xmlSerializer;

        #endregion

        #region Properties

        [XmlAttribute("schemaVersion")]
        public string SchemaVersion
        {
            get;
            set;
        }

        public string ModuleDisplayName { get; set; }

        public string ModuleType { get; set; }
        #endregion

        public ReportData()
        {
            // The static constructor runs before any instance constructor, so FixedSchemaVersion
            // is already set here.
            this.SchemaVersion = FixedSchemaVersion;
            ModuleDisplayName = "";
            ModuleType = "";
        }

        public ReportData(
            string reportID,
            string moduleType,
            string displayModuleName)
        {
            ID = reportID;
            // Name is set from moduleType, not from displayModuleName; the display name goes only
            // to ModuleDisplayName.
            Name = moduleType;
            this.SchemaVersion = FixedSchemaVersion;
            this.ModuleDisplayName = displayModuleName;
            this.ModuleType = moduleType;
        }


        #region Methods
        /// <summary>
        /// レポート用文字列生成（レポートの各部位の属性も取得）
        /// </summary>
        /// <returns>属性情報付きの文字列</returns>
        public string GetAllReportString()
        {
            var sb = new StringBuilder();

            sb.Append(ModuleType);
            sb.AppendLine();

            var ss = new StringOperationService();
            // The underline length comes from GetByteLength for ModuleType rather than from
            // ModuleType.Length.
            int sb_cnt = ss.GetByteLength(ModuleType);

            for (int i = 0; i < sb_cnt; i++)
            {
                sb.Append("=");
            }
            sb.AppendLine();

            //計測情報
            sb.Append(this._attribute.GetHeaderAdditionalString(this));

            //レポートデータ
            sb.Append(this.GetTextReportsUnderSection());

            sb.AppendLine();

            return sb.ToString();
        }
        #endregion

        #region シリアライズ関連
        public static XmlSerializer Serializer { get { return _xmlSerializer; } }

        static ReportData()
        {
            FixedSchemaVersion = "1.0.0.0";

            // Built once, when the type is first used, and shared by every caller through
            // Serializer.
            _xmlSerializer = new ReportDataSerializer();
        }

        #endregion
    }
}
