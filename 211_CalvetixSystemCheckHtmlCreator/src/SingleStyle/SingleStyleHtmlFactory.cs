/*
 * Renders a result file with a single stylesheet. SingleStyleTranslator first sets up the CSS and
 * logo paths in the raw file text, then translates it for the current culture. The result is
 * parsed and transformed with the stylesheet named by SingleStyleSeetFileName. Unlike HtmlFactory,
 * it splices no sections, replaces no markers afterwards and reports a fixed culture list instead
 * of asking translators.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using Calvetix.SystemCheck.GCResources;

namespace Calvetix.SystemCheck.HtmlCreator.SingleStyle
{
    public class SingleStyleHtmlFactory : IHtmlFactory
    {
        public SingleStyleHtmlFactory(string fullPath, CultureInfo culture)
        {
            // A null or empty path leaves _path empty, so Create returns an empty string;
            // AbstructHtmlFactory takes this route for an empty path.
            if (!string.IsNullOrEmpty(fullPath))
            {
                _path = Path.GetFullPath(fullPath);
            }
            _culture = culture;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string dirName = Path.GetDirectoryName(myAssembly.Location);
            string settingFileName = Path.Combine(dirName, "HtmlCreator.Setting.Xml");
            _setting = Setting.Load(settingFileName);
        }

        public string Create()
        {
            if (!File.Exists(_path))
            {
                return string.Empty;
            }

            Encoding encode = Encoding.GetEncoding(_setting.XMLEncoding);
            string styleSheetFileName = _setting.SingleStyleSeetFileName;

            string fileContent = null;
            using (StreamReader streamReader = new StreamReader(_path, encode))
            {
                fileContent = streamReader.ReadToEnd();
                streamReader.Close();
            }

            if (string.IsNullOrEmpty(fileContent))
            {
                return string.Empty;
            }

            // The CSS, logo and stylesheet paths are resolved with the invariant culture. Its
            // empty name makes PathHelper resolve to the base path under the assembly folder, so
            // no culture subfolder is used.
            string cssPath = PathHelper.GetLocalizedPath(this._setting.SingleCSSPath, CultureInfo.InvariantCulture);
            string logoPath = PathHelper.GetLocalizedPath(this._setting.LogoPath, CultureInfo.InvariantCulture);
            var ssTranslator = new SingleStyleTranslator();
            var elementReplacedStyleSheet = ssTranslator.SetupCssAndLogoPath(fileContent, cssPath, logoPath);
            // Only this translation step uses _culture, so SetCulture changes the text but not
            // which files are picked.
            var localizedXmlResults = ssTranslator.Translate(elementReplacedStyleSheet, this._culture);
            XElement xdoc = XElement.Parse(localizedXmlResults);
            var stylesheetResource = new XSLTRepository(styleSheetFileName, CultureInfo.InvariantCulture);
            var stylesheet = stylesheetResource.Get();
            var navigator = xdoc.CreateNavigator();
            var translatedHtmlFactory = new XSLTTranslatedHtmlFactory(encode);
            var html = translatedHtmlFactory.Create(navigator, stylesheet);
            return html;
        }

        /// <summary>
        /// ファイルロード時にサポートしているカルチャリストを取得する　
        /// </summary>
        public List<CultureInfo> AvailableCultures
        {
            get
            {
                // Each call returns a new list holding only the neutral Japanese culture, whatever
                // the file holds.
                return new List<CultureInfo>()
                {
                    new CultureInfo("ja")
                };
            }
        }

        /// <summary>
        /// カルチャ設定
        /// </summary>
        public void SetCulture(CultureInfo culture)
        {
            _culture = culture;
        }

        private CultureInfo _culture = null;
        private Setting _setting = null;
        private string _path = string.Empty;
    }
}
