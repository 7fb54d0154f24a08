/*
 * Turns a result file into one HTML report, using translators matched to its root and child
 * element names. Construction resolves the path, loads the setting file from the assembly folder
 * and gathers the cultures the translators support. Create rereads the file, localizes it, renders
 * it with the system stylesheet, splices each rendered CBMResult into a marker, and then fills the
 * CSS, logo and line-break placeholders. SetCulture affects only later Create calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using Calvetix.SystemCheck.Translator;

namespace Calvetix.SystemCheck.HtmlCreator
{
    public class HtmlFactory: IHtmlFactory
    {
        private HtmlFactory()
        { }

        /// <summary>
        /// Works like the culture-taking constructor, but uses the invariant culture until
        /// SetCulture is called.
        /// </summary>
        public HtmlFactory(string fullPath)
        {
            if (!string.IsNullOrEmpty(fullPath))
            {
                _path = Path.GetFullPath(fullPath);
            }
            _culture = CultureInfo.InvariantCulture;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string dirName = Path.GetDirectoryName(myAssembly.Location);
            string settingFileName = Path.Combine(dirName, "HtmlCreator.Setting.Xml");
            // The setting must be loaded before GetAvailabieCultures runs, because that method
            // reads XMLEncoding to decode the file.
            _setting = Setting.Load(settingFileName);
            _infos = GetAvailabieCultures(_path);
        }

        public  HtmlFactory(string fullPath, CultureInfo culture)
        {
            // A null or empty path leaves _path empty, so File.Exists fails later:
            // AvailableCultures is empty and Create returns an empty string.
            if (!string.IsNullOrEmpty(fullPath))
            {
                _path = Path.GetFullPath(fullPath);
            }
            _culture = culture;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string dirName = Path.GetDirectoryName(myAssembly.Location);
            string settingFileName = Path.Combine(dirName, "HtmlCreator.Setting.Xml");
            _setting = Setting.Load(settingFileName);
            _infos = GetAvailabieCultures(_path);
        }

        /// <summary>
        /// Merges the cultures of the root translator with those of each child translator, skipping
        /// SystemInfo and CheckSummary children. Union keeps a culture shared by several
        /// translators only once. Returns an empty list if the file is missing or no translator
        /// matches the root name.
        /// </summary>
        private List<CultureInfo> GetAvailabieCultures(string _path)
        {
            List<CultureInfo> infos = new List<CultureInfo>();

            if (!File.Exists(_path))
            {
                return infos;
            }

            Encoding encoding = Encoding.GetEncoding(_setting.XMLEncoding);
            XElement doc;
            using (StreamReader streamReader = new StreamReader(_path, encoding))
            {
                doc = XElement.Parse(streamReader.ReadToEnd());
                streamReader.Close();
            }
            if (doc == null)
            {
                return infos;
            }

            // SystemInfo を取得
            var systemInfoTrans = TranslatorFactory.CreateTranslator(doc.Name.LocalName);
            if (systemInfoTrans == null)
            {
                return infos;
            }

            infos = systemInfoTrans.AvailableCultures;
            foreach (var info in doc.Elements())
            {     
                if (info.Name.LocalName == TagName_SystemInfo || info.Name.LocalName == TagName_CheckSummary)
                {
                    continue;
                }

                var trans = TranslatorFactory.CreateTranslator(info.Name.LocalName);
                if (trans != null)
                {
                    infos = infos.Union(trans.AvailableCultures).ToList();
                }
            }
            return infos;
        }

        /// <summary>
        /// 変換を適応させたＨＴＭＬドキュメントを作成
        /// </summary>
        public string Create()
        {
            if (!File.Exists(_path))
            {
                return string.Empty;
            }

            Encoding encoding = Encoding.GetEncoding(_setting.XMLEncoding);
            XElement doc;
            using (StreamReader streamReader = new StreamReader(_path, encoding))
            {
                doc = XElement.Parse(streamReader.ReadToEnd());
                streamReader.Close();
            }
            if (doc == null)
            {
                return string.Empty;
            }

            doc = Localize(doc, _culture);
            return ConvertToHtml(encoding, doc);
        }

        /// <summary>
        /// ファイルロード時にサポートしているカルチャリストを取得する　
        /// </summary>
        public List<CultureInfo> AvailableCultures
        {
            get
            {
                return _infos;
            }
        }

        /// <summary>
        /// カルチャ設定
        /// </summary>
        public void SetCulture(CultureInfo culture)
        {
            _culture = culture;
        }

        /// <summary>
        /// ドキュメント変換
        /// </summary>
        private XElement Localize(XElement doc, CultureInfo culture)
        {
            // SystemInfo
            ISystemCheckResultTranslator trans = TranslatorFactory.CreateTranslator(doc.Name.LocalName);
            if (trans == null)
            { return doc; }

            // The whole document is translated as text with the root's translator (flag false) and
            // then reparsed. If the root name has no translator, the document comes back untouched
            // and no child is translated either.
            doc = XElement.Parse(trans.Translate(doc.ToString(), culture, false));

            string innerXML;
            foreach (var info in doc.Elements())
            {
                if (info.Name.LocalName == TagName_SystemInfo || info.Name.LocalName == TagName_CheckSummary)
                {
                    continue;
                }


                trans = TranslatorFactory.CreateTranslator(info.Name.LocalName);
                if (trans != null)
                {
                    // innerXML を取得
                    innerXML = info.Element(TagName_XML).Value;
                    // Each child carries a complete XML document as escaped text in its XML
                    // element. That text is translated with the child's own translator (flag true)
                    // and written back as text, leaving the rest of the child unchanged.
                    if (!string.IsNullOrEmpty(innerXML))
                    {
                        // Parsing first makes a malformed inner document throw before it reaches
                        // the translator; the parsed result is not kept.
                        XElement.Parse(innerXML);

                        // SR_CATEGORY_SUMMARY
                        innerXML = trans.Translate(innerXML, culture, true);

                        // 翻訳した inner XML を再セット
                        info.Element(TagName_XML).Value = innerXML;
                    }
                }
            }

            return doc;
        }

        /// <summary>
        /// ＨＴＭＬドキュメント変換
        /// </summary>
        private string ConvertToHtml(Encoding encode, XElement doc)
        {
            // 翻訳XMLを作成
            XSLTRepository resource = new XSLTRepository(_setting.SystemStyleSeetFileName, _culture);
            // The system stylesheet is resolved through PathHelper for the current culture. If it
            // is missing or unreadable, Get yields an empty string and the transform below returns
            // empty HTML.
            string xslt = resource.Get();

            // CategorySummary HTML データを作成
            XSLTTranslatedHtmlFactory htmlFactory = new XSLTTranslatedHtmlFactory(encode);
            string html = htmlFactory.Create(doc.CreateNavigator(), xslt);

            foreach (var info in doc.Elements())
            {
                // Check-Summaryは paste で追加
                if (info.Name.LocalName == TagName_CheckSummary  || info.Name.LocalName == TagName_SystemInfo)
                {
                    continue;
                }


                // CBMResult HTML データを作成
                else if (info.Name.LocalName == TagName_CBMResult)
                {
                    string cbmHtml = ConvertToCBMResultHtml(encode, info);
                    // Each CBMResult replaces only the first remaining marker, so several children
                    // fill several markers in document order. If no marker is left, that rendered
                    // section is dropped.
                    if (html.Contains(CBM_RESULT_HTML_KEY))
                    {
                        int keyPosition = html.IndexOf(CBM_RESULT_HTML_KEY);
                        StringBuilder sb = new StringBuilder();
                        // Example: html "A[__CBMResultHtml]B" gives keyPosition 1, so the result
                        // is "A", then the CBM HTML, then "B".
                        sb.Append(html.Substring(0, keyPosition));
                        sb.Append(cbmHtml);
                        sb.Append(html.Substring(keyPosition + CBM_RESULT_HTML_KEY.Length));
                        html = sb.ToString();
                    }
                }
            }

            // replacing key to value
            return this.ReplaceKeys(html);
        }

        /// <summary>
        /// Runs after the CBM sections are spliced in, so placeholders emitted by the CBM
        /// stylesheet are filled too. The CSS and logo markers become paths resolved for the
        /// current culture, and every occurrence of each marker is replaced.
        /// </summary>
        private string ReplaceKeys(string htmlString)
        {
            htmlString = htmlString.Replace(CSS_PATH_KEY, PathHelper.GetLocalizedPath(_setting.CSSPath, _culture));
            htmlString = htmlString.Replace(LOGO_PATH_KEY, PathHelper.GetLocalizedPath(_setting.LogoPath, _culture));
            htmlString = htmlString.Replace(HTML_TAG_BR_KEY, HTML_TAG_BR);
            return htmlString;
        }

        /// <summary>
        /// Renders one CBMResult child on its own: the text of its XML element is parsed as a
        /// separate document and transformed with the CBM stylesheet for the current culture. Empty
        /// text yields an empty string.
        /// </summary>
        private string ConvertToCBMResultHtml(Encoding encode, XElement cbmResultElement)
        {
            string innerXml = cbmResultElement.Element(TagName_XML).Value;

            if (string.IsNullOrEmpty(innerXml))
            {
                return string.Empty;
            }

            XElement cbmDoc = XElement.Parse(innerXml);

            // 翻訳XMLを作成
            XSLTTranslatedHtmlFactory htmlCreator = new XSLTTranslatedHtmlFactory(encode);
            XSLTRepository resource = new XSLTRepository(_setting.CBMStyleSeetFileName, _culture);
            return htmlCreator.Create(cbmDoc.CreateNavigator(), resource.Get());
        }

        #region 定数

        private static readonly string TagName_SystemInfo = "SystemInfo";
        private static readonly string TagName_CheckSummary = "CheckSummary";
        private static readonly string TagName_CBMResult = "CBMResult";
        private static readonly string TagName_XML = "XML";
        /// <summary>
        /// These are markers the stylesheets may emit; ConvertToHtml and ReplaceKeys swap them for
        /// real content after the transform.
        /// </summary>
        private static readonly string HTML_TAG_BR = "<br>";
        private static readonly string HTML_TAG_BR_KEY = "[__HtmlTag_Br]";
        private static readonly string CBM_RESULT_HTML_KEY = "[__CBMResultHtml]";
        private static readonly string LOGO_PATH_KEY = "[__logoPath]";
        private static readonly string CSS_PATH_KEY = "[__cssPath]";

        #endregion

        #region メンバ変数

        private Setting _setting = null;
        private CultureInfo _culture = null;
        private string _path = string.Empty;
        /// <summary>
        /// Computed once in the constructor from the file contents; neither SetCulture nor later
        /// changes to the file update it.
        /// </summary>
        private List<CultureInfo> _infos;

        #endregion
    }
}
