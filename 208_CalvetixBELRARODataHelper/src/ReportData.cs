/*
 * Represents the root of a report tree and renders it as text or as XML. As a SectionData, its
 * text comes from the section tree below it, preceded by a module-type title and an underline. A
 * static constructor builds one serializer and one schema version string that every instance
 * shares, and each constructor stamps that version onto the object. SetUp must run before
 * GetAllReportString, because SetUp supplies the attribute and indent that the text output reads.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper.Serializers.ReportData;

namespace Calvetix.BELRARO.DataHelper
{
  [Serializable]
  [XmlRoot("ReportType")]
  public class ReportData : SectionData, ISerializableData
  {
    #region Public field.
    [XmlAttribute("schemaVersion")]
    public string SchemaVersion { get; set; }
    
    public string ModuleDisplayName { get; set; }
    public string ModuleType { get; set; }
    #endregion

    #region Private field
    /// <summary>
    /// Created once in the static constructor, and returned by both the Serializer property and
    /// GetSerializer.
    /// </summary>
    private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
    private static readonly string FixedSchemaVersion;
    #endregion

    #region Accessor
    public static System.Xml.Serialization.XmlSerializer Serializer
    {
      get
      {
        return _xmlSerializer;
      }
    }
    #endregion

    // Static constructor
    static ReportData()
    {
      FixedSchemaVersion = "1.0.0.0";
      _xmlSerializer = new ReportDataSerializer();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public ReportData()
    {
      ModuleDisplayName = "";
      ModuleType = "";

      SchemaVersion = FixedSchemaVersion;
    }

    /// <summary>
    /// Constructor with minimum requirement elements.
    /// </summary>
    /// <param name="reportID"></param>
    /// <param name="moduleType"></param>
    /// <param name="displayModuleName"></param>
    public ReportData(string reportID, string moduleType, string displayModuleName)
    {
      ID = reportID;
      ModuleType = moduleType;
      ModuleDisplayName = displayModuleName;

      // Name is the section heading printed as "<Name>", so the module type doubles as the top
      // heading.
      Name = moduleType;

      SchemaVersion = FixedSchemaVersion;
    }

    /// <summary>
    /// Get strings from head to tail.
    /// </summary>
    /// <returns></returns>
    public string GetAllReportString()
    {
      StringBuilder result = new StringBuilder();
      
      result.Append(ModuleType);
      result.AppendLine();
      StringOperationService strOperationSvice = new StringOperationService();
      // The underline length follows the byte length that GetByteLength reports rather than the
      // character count; if it reports 4 for "Pump", four '=' follow.
      for( int i = 0; i < strOperationSvice.GetByteLength(ModuleType); i++ )
      { result.Append("="); }
      result.AppendLine();

      result.Append(_attribute.GetHeaderAdditionalString(this));

      result.Append(GetTextReportsUnderSection());
      result.AppendLine();

      return result.ToString();
    }

    /// <summary>
    /// Get xml seializeation.
    /// </summary>
    /// <returns>XmlSerializer instance.</returns>
    public XmlSerializer GetSerializer()
    {
      return _xmlSerializer;
    }
  }
}
