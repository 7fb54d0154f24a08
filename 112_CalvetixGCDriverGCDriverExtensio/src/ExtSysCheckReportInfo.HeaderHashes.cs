/*
 * Holds four report header values (a database folder, header and footer hash strings and a logo
 * file path) and writes them as child elements of one ReportInfo element. The values are set once
 * in the constructor, and Create is the only way to read them out; ExtSysCheckReport places this
 * element first in the viewer XML.
 */
using System.Xml.Linq;
namespace Calvetix.GCDriver.GCDriverExtension
{
    public class ExtSysCheckReportInfo
    {

        /// <summary>
        /// 要素名：Report情報群
        /// </summary>
        private const string XML_ID_REPORT_INFO = "ReportInfo";

        /// <summary>
        /// 要素名：データベースフォルダ
        /// </summary>
        private const string XML_ID_DATA_BASE_FOLDER = "DatabaseFolder";

        /// <summary>
        /// 要素名：レポートヘッダハッシング
        /// </summary>
        private const string XML_ID_HEADER_HASH = "RreportHeaderHash";

        /// <summary>
        /// 要素名：レポートフッタハッシング
        /// </summary>
        private const string XML_ID_FOOTER_HASH = "ReportFooterHash";

        /// <summary>
        /// 要素名：ロゴ画像ファイルパス
        /// </summary>
        private const string XML_ID_LOGO_FILE_PATH = "ReportLogoFilePath";

        /// <summary>
        /// データベースフォルダ名（拡張子なし、空文字列はデフォルト）
        /// </summary>
        private string _databaseFolder = string.Empty;
        /// <summary>
        /// レポートヘッダの整合性ハッシング
        /// </summary>
        private string _headerXmlHash = string.Empty;

        /// <summary>
        /// レポートフッタの整合性ハッシング
        /// </summary>
        private string _footerXmlHash = string.Empty;

        /// <summary>
        /// ロゴ画像ファイルパス
        /// </summary>
        private string _logoFilePath = string.Empty;



        /// <summary>
        /// All four strings are stored without checks, so empty strings become empty elements in
        /// Create.
        /// </summary>
        public ExtSysCheckReportInfo(string databaseFolder,
                                  string headerHash,
                                  string footerHash,
                                  string logoFilePath)
        {

            _databaseFolder = databaseFolder;
            _headerXmlHash = headerHash;
            _footerXmlHash = footerHash;
            _logoFilePath = logoFilePath;
        }



        /// <summary>
        /// XML要素の作成
        /// </summary>
        /// <returns></returns>
        public XElement Create()
        {
            // Child order is fixed: database folder, header hash, footer hash, then logo path;
            // readers that depend on position rely on this order.
            return new XElement(XML_ID_REPORT_INFO,
                new XElement(XML_ID_DATA_BASE_FOLDER, _databaseFolder),
                new XElement(XML_ID_HEADER_HASH, _headerXmlHash),
                new XElement(XML_ID_FOOTER_HASH, _footerXmlHash),
                new XElement(XML_ID_LOGO_FILE_PATH, _logoFilePath)
                );
            
        }

    }
}
