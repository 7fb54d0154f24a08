using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper.ReportParameterFormat;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// Section of report data.
  /// </summary>
  [XmlRoot("Section")]
  public class SectionData : ReportBase
  {
    // List
    [XmlElement]
    public List<SectionData> Section { get; set; }
    /// <summary>
    /// The child lists stay null until the first Add. Every reader below checks for null before
    /// using them.
    /// </summary>
    [XmlElement]
    public List<ParameterData> Parameter { get; set; }
    [XmlElement]
    public List<TableData> Table { get; set; }

    // Text report field
    private TextReportIndent _indent;
    protected IReportAttribute _attribute;
    /// <summary>
    /// Together with _offsetForSetup, this is set by the SetHide methods. Those methods must be
    /// called before SetUp, because the offset is read when the parent calls SetIndentIndex.
    /// </summary>
    private bool _hideSectionName;
    private int _offsetForSetup;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SectionData() { }

    /// <summary>
    /// Adding sub-section.
    /// </summary>
    /// <param name="section"></param>
    public void Add(SectionData section)
    {
      // Null children are ignored, so callers can pass an optional result straight in.
      if (null == section)
      {
        // Do nothing.
        return;
      }

      if (null == Section)
      {
        Section = new List<SectionData>();
      }
      Section.Add(section);
    }

    /// <summary>
    /// Adding parameter.
    /// </summary>
    /// <param name="parameter"></param>
    public void Add(ParameterData parameter)
    {
      if (null == parameter)
      {
        return;
      }
      if (null == Parameter)
      {
        Parameter = new List<ParameterData>();
      }
      Parameter.Add(parameter);
    }

    public void Insert(string id_after, ParameterData parameter)
    {
      if (null == parameter)
      {
        return;
      }
      if (null == Parameter)
      {
        Parameter = new List<ParameterData>();
      }

      // If id_after is not found, the parameter is appended. If the ID occurs more than once, the
      // insert goes after the last match.
      if(!Parameter.Exists((one_parameter)=>one_parameter.ID == id_after))
      {
        Parameter.Add(parameter);
      }
      else
      {
        int index = Parameter.FindLastIndex((one_parameter) => one_parameter.ID == id_after);
        Parameter.Insert(index + 1, parameter);
      }
    }

    /// <summary>
    /// Adding table.
    /// </summary>
    /// <param name="table"></param>
    public void Add(TableData table)
    {
      if (null == table)
      {
        return;
      }

      if (null == Table)
      {
        Table = new List<TableData>();
      }
      Table.Add(table);
    }

    #region Text report function.

    /// <summary>
    /// Set indent to this section.
    /// </summary>
    /// <param name="indent">Instance shared by all data.</param>
    public void SetIndentIndex(TextReportIndent indent)
    {
      _indent = indent;
    }

    /// <summary>
    /// Set indent to this section.
    /// Offset is applied for this section.
    /// </summary>
    /// <param name="indent">Instance shared by all data.</param>
    /// <param name="offset">Offset this indent of this section.</param>
    public void SetIndentIndex(TextReportIndent indent, int offset)
    {
      // The child indent is built from the parent's indent plus the offset. A hidden name or
      // hidden parameter name pulls this section one level left. For example, a parent at 2 with
      // an offset of 1 and a hidden name gives 2.
      _indent = indent.CreateIndent(offset + _offsetForSetup);
    }

    /// <summary>
    /// Hide parameter name.
    /// </summary>
    public void SetHideParameterName()
    {
      if (null != Parameter)
      {
        foreach (ParameterData one_parameter in Parameter)
        {
          one_parameter.SetReportParameterFormat(new HideNameParameterFormat());
        }
      }

      // Hidden names take one indent step out. This only takes effect if it is set before the
      // parent's SetUp passes the indent down.
      _offsetForSetup = -1;
    }

    /// <summary>
    /// Hide section name.
    /// </summary>
    public void SetHideSectionName()
    {
      _hideSectionName = true;
      _offsetForSetup = -1;
    }

    /// <summary>
    /// Get text report string in this section.
    /// </summary>
    /// <returns>Report text.</returns>
    public string GetTextReportString()
    {
      StringBuilder result = new StringBuilder();

      // _attribute and _indent are only assigned by SetUp and SetIndentIndex. Calling this before
      // SetUp throws NullReferenceException.
      if (_attribute.IsSectionItemVisible(this) && !_hideSectionName)
      {
        result.Append(_indent.GetIndentText());
        result.Append("<");
        result.Append(Name);
        result.Append(">");
        result.AppendLine();
      }

      if (null != Parameter)
      {
        foreach (ParameterData one_parameter in Parameter)
        {
          string one_parameter_line = one_parameter.GetReportLine(_indent, _attribute.IsSectionItemVisible(this));
          result.Append(one_parameter_line);
        }
      }

      return result.ToString();
    }

    /// <summary>
    /// Get text report string in the parameters in this section and sub-sections.
    /// </summary>
    /// <returns>Report text.</returns>
    public string GetTextReportsUnderSection()
    {
      StringBuilder result = new StringBuilder();

      result.Append(GetTextReportString());

      if (null != Table)
      {
        foreach (TableData one_table in Table)
        {
          result.Append(one_table.GetTextReportString());
        }
      }

      if (null != Section)
      {
        foreach (SectionData one_section in Section)
        {
          result.Append(one_section.GetTextReportsUnderSection());
        }
      }

      return result.ToString();
    }

    /// <summary>
    /// Circle sections.
    /// </summary>
    public void SetUp(IReportAttribute attribute)
    {
      _attribute = attribute;

      // Only the root ReportData starts a fresh indent at level 0. Every other section takes its
      // indent from its parent before SetUp recurses into it.
      if (this is ReportData)
      {
        SetIndentIndex(new TextReportIndent(0));
      }

      if (null != Section)
      {
        // Empty children are removed before the indents are handed out. That way they add no
        // header lines and receive no setup.
        Section.RemoveAll((one_section) => one_section.IsEmpty());

        foreach (SectionData one_section in Section)
        {
          // The indent has to be set before the recursive SetUp, because that call passes this
          // child's _indent down to the grandchildren.
          one_section.SetIndentIndex(_indent, _attribute.GetSectionIndentOffset(this));
          one_section.SetUp(attribute);
        }
      }

      if (null != Table)
      {
        Table.RemoveAll((one_table) => one_table.IsEmpty());

        foreach (TableData one_table in Table)
        {
          one_table.SetAttribute(attribute);
          one_table.SetIndentIndex(_indent, _attribute.GetTableIndentOffset(this));
        }
      }
    }

    /// <summary>
    /// Check if this section is empty.
    /// Empty table and section are skipped in circle process.
    /// </summary>
    /// <returns>True = no child section, no parameter and no table with rows.</returns>
    public bool IsEmpty()
    {
      // Section and parameters are empty
      bool isSectionEmpty = ((null == Section) || (0 == Section.Count)) &&
                            ((null == Parameter) || (0 == Parameter.Count));
      // A section with child sections or parameters counts as non-empty; tables count only
      // when one of them has rows.
      if (!isSectionEmpty)
      {
        return false;
      }

      bool isTablesEmpty = true;
      if (null != Table)
      {
        isTablesEmpty = !Table.Exists((one_table) => !one_table.IsEmpty());
      }
      return isSectionEmpty && isTablesEmpty;
    }

    /// <summary>
    /// Merge top section and element.
    /// </summary>
    /// <param name="section"></param>
    public void MergeTop(SectionData section)
    {
      // The children are appended by reference and are not copied. The merged section and this one
      // then share those objects. Null children are skipped by Add.
      if (null != section.Section)
      {
        section.Section.ForEach((oneSection) => { Add(oneSection); });
      }

      if (null != section.Table)
      {
        section.Table.ForEach((oneTable) => { Add(oneTable); });
      }

      if (null != section.Parameter)
      {
        section.Parameter.ForEach((oneParameter) => { Add(oneParameter); });
      }
    }
    #endregion
  }
}
