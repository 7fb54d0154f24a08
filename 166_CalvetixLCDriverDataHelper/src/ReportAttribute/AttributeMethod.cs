/*
 * Gives a method report its layout: the header gains one model line, the report root stays at
 * indent zero with its item hidden, every other section is indented one level and shown, and
 * tables are never offset.
 */
using System.Text;
using Calvetix.LCDriver.DataHelper.Resources;

namespace Calvetix.LCDriver.DataHelper.ReportAttribute
{
    /// <summary>
    /// Method情報のAttribute定義
    /// </summary>
    public class AttributeMethod : IReportAttribute
    {
        public string GetHeaderAdditionalString(ReportData reportData)
        {
            var stringBuilder = new StringBuilder();

            //Model column
            var indent = new TextReportIndent(0);
            // The model label and the report's module display name are laid out through
            // AppendToRightMargin on an indent of level 0; this is the only text added to the
            // header.
            var modelLine = indent.AppendToRightMargin(MethodReportStrings.Report_Model, reportData.ModuleDisplayName);
            stringBuilder.Append(modelLine);

            return stringBuilder.ToString();
        }

        public int GetSectionIndentOffset(SectionData sectionData)
        {
            if (sectionData is ReportData)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        public int GetTableIndentOffset(SectionData sectionData)
        {
            return 0;
        }

        public bool IsSectionItemVisible(SectionData sectionData)
        {
            return !(sectionData is ReportData);
        }
    }
}
