/*
 * Gives a configuration report its layout: the report root and the section with ID "General" stay
 * at indent zero with their item hidden, every other section is indented one level and shown,
 * tables follow the section offset, and headers get no extra text.
 */
namespace Calvetix.LCDriver.DataHelper.ReportAttribute
{
    /// <summary>
    /// Config情報のAttribute定義
    /// </summary>
    public class AttributeConfig : IReportAttribute
    {
        public string GetHeaderAdditionalString(ReportData reportData)
        {
            return string.Empty;
        }

        public int GetSectionIndentOffset(SectionData sectionData)
        {
            if (sectionData.ID != "General" && !(sectionData is ReportData))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public int GetTableIndentOffset(SectionData sectionData)
        {
            // Tables share the section offset, so a table lines up with the section it sits in.
            return GetSectionIndentOffset(sectionData);
        }

        public bool IsSectionItemVisible(SectionData sectionData)
        {
            return (sectionData.ID != "General" && !(sectionData is ReportData));
        }
    }
}
