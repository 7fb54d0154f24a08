/*
 * Base for the named report nodes: holds a Name and an ID, both set to empty strings by the
 * constructor so they start non-null.
 */
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LCDriver.DataHelper
{
    #region SectionNameManager
    /// <summary>
    /// Section名を集中管理するクラス
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1609:PropertyDocumentationMustHaveValue", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed.")]
    public class ReportBase
    {
        public string Name { set; get; }
        public string ID { set; get; }
        public ReportBase()
        {
            // Empty rather than null, so checks such as TableData's comparison of ID with
            // "General" work on nodes that were never named.
            ID = "";
            Name = "";
        }
    }
    #endregion
}
