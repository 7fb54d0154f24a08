/*
 * Rewrites a report XML string so that its ID texts become localized display strings. Translate
 * parses the XML once and reads the pressure unit. It then collects four Key/Value lookup tables
 * from anywhere in the document into the shared ResourceStringProvider. Next it edits the report
 * info, summary and result sections in place and serializes the tree again. The preserve flag
 * chosen at construction limits the rewrite: keys, section and table names, captions and the
 * checked date stay as stored, and pressure values are not converted, while flagged values, module
 * types and row values are still translated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Calvetix.SystemCheck.GCResources
{
    public class SingleStyleTranslator
    {
        /// <summary>
        /// default culture
        /// </summary>
        private readonly List<CultureInfo> AVAILABLE_CULTURES = new List<CultureInfo>
        {
            new CultureInfo("ja"),
            CultureInfo.InvariantCulture,
            new CultureInfo("zh-CN")
        };

        /// <summary>
        /// ValueID → Localed文字列へのクラス
        /// </summary>
        private ResourceStringProvider _resourceStrings = new ResourceStringProvider();

        /// <summary>
        /// instance gen only, preserve original value
        /// </summary>
        private bool _preserveForInstance = false;

        public SingleStyleTranslator() : this(false)
        {
        }

        public SingleStyleTranslator(bool preserve)
        {
            _preserveForInstance = preserve;
        }

        /// <summary>
        /// Runs independently of Translate. Each path is written only if its element already exists
        /// under ReportInfo, and the XML is returned reserialized even when neither element is
        /// present.
        /// </summary>
        public string SetupCssAndLogoPath(string reportXML, string cssPath, string logoPath)
        {
            var targetXml = new XElementRepository(reportXML);
            var cssPathElement = targetXml.Get("ReportInfo.CSSPath");
            if (cssPathElement != null)
            {
                cssPathElement.Value = cssPath;
            }
            var logoPathElement = targetXml.Get("ReportInfo.LogoPath");
            if (logoPathElement != null)
            {
                logoPathElement.Value = logoPath;
            }
            return targetXml.CreateXML();
        }

        /// <summary>
        /// 検査結果出力時に、ValueIDの値を再変換する
        /// </summary>
        /// <param name="reportXML"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public string Translate(string reportXML, CultureInfo culture)
        {
            // Example: "ja-JP" is kept because its parent "ja" is listed, while "en-US" becomes
            // the invariant culture.
            CultureInfo targetCulture = IsAvailableCulture(culture) ? culture : CultureInfo.InvariantCulture;
            XElementRepository targetXML = new XElementRepository(reportXML);

            // Must run before any row conversion, because GetPressureUnitConvertedValue reads the
            // unit set here. Without this element, the unit from an earlier call, or "Kpa", stays
            // in effect.
            var unitElement = targetXML.Get("GCSystemInfo.PressureUnit");
            if (unitElement != null)
            {
                var unitString = unitElement.Value;
                //値の単位を指定
                _resourceStrings.SetUnit(unitString);
            }

            // DB値逆変換テーブル・DB値アクセスクラスの構築
            Dictionary<string, string> deviceIDNametable = CreateIDNameTable(targetXML, "DevIDNameKeyValue");
            _resourceStrings.SetDeviceIDNameTable(deviceIDNametable);

            Dictionary<string, string> detAPCtable = CreateIDNameTable(targetXML, "DetAPCKeyValue");
            _resourceStrings.SetDetAPCTable(detAPCtable);

            Dictionary<string, string> detDualTable = CreateIDNameTable(targetXML, "DetDualKeyValue");
            _resourceStrings.SetDetDualTable(detDualTable);

            Dictionary<string, string> injDualTable = CreateIDNameTable(targetXML, "InjDualKeyValue");
            _resourceStrings.SetInjDualTable(injDualTable);

            // The three passes edit the same tree and depend on the tables installed above.
            TranslateReportInfo(targetCulture, targetXML);
            TranslateCheckSummary(targetCulture, targetXML);
            TranslateCheckResult(targetCulture, targetXML);

            return targetXML.CreateXML();
        }

        /// <summary>
        /// Ignores null elements, so callers can pass a possibly missing child directly. The
        /// provider falls back to the ID itself, so text with no match is written back unchanged.
        /// </summary>
        private void ConvertIDToName(XElement idElement, CultureInfo culture)
        {
            if (idElement == null)
            {
                return;
            }
            var idString = idElement.Value;
            var buffer = _resourceStrings.GetString(idString, culture);
            if (buffer != null)
            {
                idElement.Value = buffer;
            }
        }

        /// <summary>
        /// Keys are translated only outside preserve mode. A Value is translated only when its
        /// TranslateValue text is exactly "true" or "True".
        /// </summary>
        private void TranslateReportKeyValues(List<XElement> elementCollection, CultureInfo culture)
        {
            foreach (var one in elementCollection)
            {
                var keyElement = one.Element("Key");
                if (!_preserveForInstance)
                {
                    ConvertIDToName(keyElement, culture);
                }

                var translateValueElement = one.Element("TranslateValue");
                bool translateNeed = translateValueElement.Value == "true" || translateValueElement.Value == "True";
                if (translateNeed)
                {
                    var valueElement = one.Element("Value");
                    ConvertIDToName(valueElement, culture);
                }
            }
        }

        private void TranslateReportInfo(CultureInfo culture, XElementRepository repository)
        {
            var reportNameElement = repository.Get("ReportInfo.ReportName");
            ConvertIDToName(reportNameElement, culture);
        }

        private void TranslateCheckSummary(CultureInfo culture, XElementRepository repository)
        {
            var summaryElements = repository.GetElements("CheckSummary.SummaryKeyValueArray", "SummaryKeyValue");
            // Matches on the Key text "DateChecked" among the direct SummaryKeyValue children.
            var dateCheckedElement = summaryElements.FirstOrDefault(one => one.Element("Key").Value == "DateChecked");

            if (dateCheckedElement != null && !_preserveForInstance)
            {
                var valueElement = dateCheckedElement.Element("Value");
                if (valueElement != null)
                {
                    var dateStr = valueElement.Value;
                    DateTime date;
                    // Parses and reformats with the current culture. ToLocalTime treats a time
                    // without zone information as UTC, and unparseable text stays as it is.
                    if (DateTime.TryParse(dateStr, out date))
                    {
                        var localTime = date.ToLocalTime();
                        valueElement.Value = localTime.ToString();
                    }
                }
            }

            //instance only, remove overall result key
            if (_preserveForInstance)
            {
                // Filters only the list: OverallResult entries stay in the XML but skip the key
                // and value translation below.
                summaryElements.RemoveAll(one => one.Element("Key") != null && one.Element("Key").Value == "OverallResult");
            }

            TranslateReportKeyValues(summaryElements, culture);

            //Module
            var moduleTypeElements = repository.FindElements("ModuleType");
            moduleTypeElements.ForEach(one =>
            {
                ConvertIDToName(one, culture);
            });
            var moduleKeyValueElements = repository.FindElements("ModuleKeyValue");
            TranslateReportKeyValues(moduleKeyValueElements, culture);
        }

        /// <summary>
        /// Converts only the first table whose TableName text is exactly "PrimePressure". Its
        /// parent is wrapped in a new repository, so the edits land in the same tree. Each row
        /// whose Key is RowCurrent or RowThreshold gets its Value converted to the current unit.
        /// </summary>
        private void TranslatePrimPressure(CultureInfo culture, List<XElement> tableNames)
        {
            var primePressureTable = tableNames.FirstOrDefault(one => one.Value == "PrimePressure");
            if (primePressureTable == null)
            {
                return;
            }
            var primePressureRow = primePressureTable.Parent;
            if (primePressureRow == null)
            {
                return;
            }
            var repo = new XElementRepository(primePressureRow);
            var rowKeyValues = repo.FindElements("RowKeyValue");

            var primePressureValues = rowKeyValues.FindAll(one =>
                one.Element("Key").Value == "RowCurrent" || one.Element("Key").Value == "RowThreshold");

            foreach (var one in primePressureValues)
            {
                var valueElement = one.Element("Value").Value;
                var newValue = _resourceStrings.GetPressureUnitConvertedValue(valueElement);
                one.Element("Value").Value = newValue;
            }
        }

        private void TranslateCheckResult(CultureInfo culture, XElementRepository repository)
        {
            if (!_preserveForInstance)
            {
                var sectionElements = repository.FindElements("SectionName");
                sectionElements.ForEach(one =>
                {
                    ConvertIDToName(one, culture);
                });

                var tableNames = repository.FindElements("TableName");
                // Runs before the table names are translated, because it matches the untranslated
                // "PrimePressure" text.
                TranslatePrimPressure(culture, tableNames);
                tableNames.ForEach(one =>
                {
                    ConvertIDToName(one, culture);
                });

                var tableCaptionElements = repository.FindElements("TableCaptionKeyValue");
                tableCaptionElements.ForEach(one =>
                {
                    ConvertIDToName(one.Element("Value"), culture);
                });
            }

            //コンポーネント項目名の翻訳
            var rowKeyValueElements = repository.FindElements("RowKeyValue");
            // Row values are translated even in preserve mode. A value with no matching resource
            // comes back unchanged.
            rowKeyValueElements.ForEach(one =>
            {
                ConvertIDToName(one.Element("Value"), culture);
            });
        }

        /// <summary>
        /// Searches the whole document for elements of the given name and maps each Key text to its
        /// Value text. Entries missing either child are skipped, and a repeated key keeps its first
        /// value. When nothing matches, the table is empty.
        /// </summary>
        private Dictionary<string, string> CreateIDNameTable(XElementRepository repository, string elementName)
        {
            var ret = new Dictionary<string, string>();
            var collection = repository.FindElements(elementName);
            foreach (var one in collection)
            {
                var key = one.Element("Key");
                var value = one.Element("Value");
                if (key != null && value != null)
                {
                    var buffer1 = key.Value;
                    var buffer2 = value.Value;
                    if (buffer1 != null && !ret.ContainsKey(buffer1))
                    {
                        ret.Add(buffer1, buffer2);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 対応する言語なのかを判定する
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public bool IsAvailableCulture(CultureInfo culture)
        {
            if (culture.IsNeutralCulture)
            {
                return AVAILABLE_CULTURES.Any(info => info.Name == culture.Name);
            }
            else
            {
                if (AVAILABLE_CULTURES.Any(info => info.Name == culture.Name || info.Name == culture.Parent.Name))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
